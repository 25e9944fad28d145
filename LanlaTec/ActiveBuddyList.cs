using System;
using System.Collections.Generic;
using System.Linq;
using LanlaTec.Model;

namespace LanlaTec
{
    /// <summary>
    /// The speed-dial contacts that have a DSS button.
    /// </summary>
    public class ActiveBuddyList : List<ActiveBuddy>
    {
        /// <summary>
        /// The numbers joined by commas, as the BLF API takes them in blfList.
        /// </summary>
        public string getBuddies()
        {
            return string.Join(",", this.Select(buddy => buddy.buddyNumber));
        }

        /// <summary>
        /// Shows the state that the BLF API reported for a number on that number's DSS button.
        /// Called from the BLF polling thread, so the button is set on the UI thread.
        /// </summary>
        public void updateStatus(BLFDataModel data)
        {
            ActiveBuddy buddy = Find(b => b.buddyNumber == data.number);
            if (buddy != null)
            {
                buddy.buddyDSS.BeginInvoke(new Action(() => buddy.buddyDSS.DSSStatus = data.status));
            }
        }
    }
}
