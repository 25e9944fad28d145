namespace LanlaTec.Model
{
    /// <summary>
    /// A speed-dial group as saved in dss-group.json.
    /// </summary>
    public class DSSGroup
    {
        public string Group { get; set; }
    }
}
