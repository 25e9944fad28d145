using System.Windows.Forms;

namespace LanlaTec
{
    /// <summary>
    /// A speed-dial button. Its text shows the contact's name and type, number, status and the
    /// party it talks to, and follows every change of them.
    /// </summary>
    public class DSS : Button
    {
        private string dssType, dssName, dssNumber, dssStatus, dssTalkingTo;

        public string DSSType { get { return dssType; } set { dssType = value; ShowText(); } }
        public string DSSName { get { return dssName; } set { dssName = value; ShowText(); } }
        public string DSSNumber { get { return dssNumber; } set { dssNumber = value; ShowText(); } }
        public string DSSStatus { get { return dssStatus; } set { dssStatus = value; ShowText(); } }
        public string DSSTalkingTo { get { return dssTalkingTo; } set { dssTalkingTo = value; ShowText(); } }

        private void ShowText()
        {
            Text = $"{dssName} ({dssType})\n{dssNumber}\n{dssStatus}\n{dssTalkingTo}";
        }
    }
}
