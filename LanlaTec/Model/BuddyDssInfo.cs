namespace LanlaTec.Model
{
    /// <summary>
    /// A contact's speed-dial settings as saved in dss.json.
    /// </summary>
    public class BuddyDssInfo
    {
        /// <summary>
        /// Extension number, or the group name for a group entry
        /// </summary>
        public string Contact { get; set; }

        public string Name { get; set; }

        public string Department { get; set; }

        public bool DTMF { get; set; }

        /// <summary>
        /// True when DSS is unticked; the entry is kept so its settings survive.
        /// </summary>
        public bool hideDss { get; set; }

        /// <summary>
        /// Name of the group this contact belongs to, or empty
        /// </summary>
        public string DSSGroup { get; set; }

        /// <summary>
        /// "Phone" or "Group"
        /// </summary>
        public string ExtensionType { get; set; }
    }
}
