using System;
using pjsua2xamarin.pjsua2;

namespace LanlaTec
{
    /// <summary>
    /// A speed-dial contact with its DSS button. With DSS_BLF it is subscribed to the contact's
    /// presence, and each change recolours the button on the UI thread.
    /// </summary>
    public class ActiveBuddy : Buddy
    {
        public string buddyNumber;
        public string buddyName;
        public string buddyType;
        public DSS buddyDSS;

        public override void onBuddyState()
        {
            BuddyInfo info = getInfo();
            DashBoard dashBoard = TelephonyApplication.dashBoard;
            dashBoard.BeginInvoke(new Action(() => dashBoard.UpdateButtonColor(info)));
        }
    }
}
