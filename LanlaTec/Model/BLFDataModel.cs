namespace LanlaTec.Model
{
    /// <summary>
    /// One entry of the PBX's getBLF answer: a number and its current state.
    /// </summary>
    public class BLFDataModel
    {
        public string number { get; set; }

        public string status { get; set; }
    }
}
