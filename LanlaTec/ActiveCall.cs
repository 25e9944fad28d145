using System;
using pjsua2xamarin.pjsua2;

namespace LanlaTec
{
    /// <summary>
    /// One outgoing call, shown in one row (channel) of the call grid.
    /// </summary>
    public class ActiveCall : Call
    {
        public int channel;
        public string number;
        public string name;

        public ActiveCall(Account acc, int channel, string number, string name) : base(acc)
        {
            this.channel = channel;
            this.number = number;
            this.name = name;
        }

        /// <summary>
        /// Passes each state to the dashboard, which queues it for its UI thread, and frees the
        /// channel once the call is disconnected.
        /// </summary>
        public override void onCallState(OnCallStateParam prm)
        {
            CallInfo info = getInfo();
            TelephonyApplication.dashBoard.updateCallState(channel, info.callIdString, number, info.stateText, (int)info.state,
                name, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), (int)info.lastStatusCode);
            if (info.state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
            {
                TelephonyApplication.ReleaseCall(this);
            }
            info.Dispose();
        }
    }
}
