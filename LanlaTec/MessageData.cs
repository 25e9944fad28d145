/// <summary>
/// Pairs an event type name with an untyped payload object.
/// </summary>
public class MessageData
{
    public string EventType { get; set; }
    public object Data { get; set; }
}
