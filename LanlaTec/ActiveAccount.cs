using System;
using log4net;
using pjsua2xamarin.pjsua2;

namespace LanlaTec
{
    /// <summary>
    /// The logged-in extension's SIP account.
    /// </summary>
    public class ActiveAccount : Account
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ActiveAccount));

        /// <summary>
        /// Hands each registration result to the dashboard on its UI thread. A success also resets
        /// the registration epoch and starts the host name polling.
        /// </summary>
        public override void onRegState(OnRegStateParam prm)
        {
            string code = prm.code.ToString();
            log.Info($"Registration result {(int)prm.code} {prm.reason}, expires {prm.expiration}");
            if (prm.code == pjsip_status_code.PJSIP_SC_OK)
            {
                TelephonyApplication.registrationSuccessUpdate.UpdateEpoch();
                HostnameBackgroundService.Instance.TriggerOnRegistration();
            }
            DashBoard dashBoard = TelephonyApplication.dashBoard;
            dashBoard.BeginInvoke(new Action(() => dashBoard.registrationStatus(code)));
        }
    }
}
