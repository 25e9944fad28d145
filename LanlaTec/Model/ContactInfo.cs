namespace LanlaTec.Model
{
    /// <summary>
    /// One contact of the PBX's contact list (getstatuslist API).
    /// </summary>
    public class ContactInfo
    {
        /// <summary>
        /// Extension number
        /// </summary>
        public string Contact { get; set; }

        public string Name { get; set; }

        public string Department { get; set; }
    }
}
