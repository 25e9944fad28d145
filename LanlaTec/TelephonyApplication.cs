using System;
using System.Linq;
using log4net;
using pjsua2xamarin.pjsua2;

namespace LanlaTec
{
    /// <summary>
    /// The SIP side of the program: it owns the endpoint, the UDP transport, the account of the
    /// logged-in extension and the calls, one per row (channel) of the dashboard's call grid.
    /// </summary>
    public static class TelephonyApplication
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TelephonyApplication));
        /// <summary>
        /// Number of channels, and so of rows in the call grid.
        /// </summary>
        public static int maxCalls = 8;
        public static ActiveAccount acc;
        public static ActiveBuddyList activeBuddy = new ActiveBuddyList();
        public static string lastdialed;
        public static DashBoard dashBoard;
        /// <summary>
        /// Time of the last successful registration.
        /// </summary>
        public static EpochUpdate registrationSuccessUpdate = new EpochUpdate();
        private static Endpoint ep;
        /// <summary>
        /// Index-aligned with the grid rows; a free channel holds null.
        /// </summary>
        private static readonly ActiveCall[] calls = new ActiveCall[maxCalls];

        /// <summary>
        /// Starts the SIP stack for the logged-in extension and registers it; the network monitor
        /// and, when dailinglist names numbers, the call monitor start with it.
        /// </summary>
        public static void Start(DashBoard board)
        {
            dashBoard = board;
            dashBoard.updateCallList(calls.ToList());
            ep = new Endpoint();
            ep.libCreate();
            ep.libInit(new EpConfig());
            ep.transportCreate(pjsip_transport_type_e.PJSIP_TRANSPORT_UDP, new TransportConfig { port = (uint)ConfigureProperties.localSipPort });
            ep.libStart();
            registrationSuccessUpdate.UpdateEpoch();
            acc = new ActiveAccount();
            acc.create(CreateAccountConfig());
            NetworkMonitor.Instance.Start();
            if (!string.IsNullOrWhiteSpace(ConfigureProperties.dailinglist))
            {
                CallMonitorService.GetInstance(board).Start();
            }
        }

        /// <summary>
        /// The account registers at the active registrar, else at the domain, with the
        /// credentials given at login.
        /// </summary>
        private static AccountConfig CreateAccountConfig()
        {
            string registrar = string.IsNullOrWhiteSpace(ConfigureProperties.activeRegistrarIp) ? ConfigureProperties.domain : ConfigureProperties.activeRegistrarIp;
            AccountConfig cfg = new AccountConfig();
            cfg.idUri = "sip:" + Login.loginExtension + "@" + ConfigureProperties.domain;
            cfg.regConfig.registrarUri = "sip:" + registrar;
            cfg.sipConfig.authCreds.Add(new AuthCredInfo("digest", "*", Login.loginExtension, 0, Login.loginPassword));
            return cfg;
        }

        /// <summary>
        /// Calls sip:number@domain on the first free channel; nothing happens when all channels
        /// are busy. The grid shows name, or the DSS name of that number, or the number itself.
        /// The second argument is taken for the callers that pass it and not used.
        /// </summary>
        public static void MakeCall(string number, string second = "", string name = null)
        {
            lastdialed = number;
            ActiveCall call;
            lock (calls)
            {
                int channel = Array.IndexOf(calls, null);
                if (channel < 0)
                {
                    log.Warn("No free channel for a call to " + number);
                    return;
                }
                name = name ?? activeBuddy.Find(buddy => buddy.buddyNumber == number)?.buddyName ?? number;
                call = new ActiveCall(acc, channel, number, name);
                calls[channel] = call;
            }
            dashBoard.updateCallList(calls.ToList());
            log.Info($"Calling {number} on channel {call.channel}");
            try
            {
                call.makeCall("sip:" + number + "@" + ConfigureProperties.domain, new CallOpParam(true));
            }
            catch (Exception)
            {
                ReleaseCall(call);
                throw;
            }
        }

        /// <summary>
        /// Frees the channel of a call that has ended.
        /// </summary>
        public static void ReleaseCall(ActiveCall call)
        {
            lock (calls)
            {
                if (calls[call.channel] == call)
                {
                    calls[call.channel] = null;
                }
            }
            dashBoard.updateCallList(calls.ToList());
            call.Dispose();
        }

        private static ActiveCall FindCall(string uuid)
        {
            lock (calls)
            {
                return calls.FirstOrDefault(call => call != null && call.getInfo().callIdString == uuid);
            }
        }

        public static void RequestDisconnect(string uuid)
        {
            FindCall(uuid)?.hangup(new CallOpParam(true));
        }

        /// <summary>
        /// Silences what the call sends to the other party.
        /// </summary>
        public static void RequestMute(string uuid)
        {
            FindCall(uuid)?.getAudioMedia(-1).adjustTxLevel(0f);
        }

        public static void RequestUnmute(string uuid)
        {
            FindCall(uuid)?.getAudioMedia(-1).adjustTxLevel(1f);
        }

        public static void HangupAllCalls()
        {
            ep.hangupAllCalls();
        }

        public static void ForceRegistration()
        {
            acc.setRegistration(true);
        }

        /// <summary>
        /// Makes the other configured registrar the active one and registers there.
        /// </summary>
        public static void SwitchPrimarySecondaryRegistrar(string reason)
        {
            ConfigureProperties.activeRegistrarIp = ConfigureProperties.activeRegistrarIp == ConfigureProperties.registrarPrimaryIp
                ? ConfigureProperties.registrarSecondaryIp
                : ConfigureProperties.registrarPrimaryIp;
            log.Info($"Switching registrar to {ConfigureProperties.activeRegistrarIp} ({reason})");
            acc.modify(CreateAccountConfig());
        }

        /// <summary>
        /// Ends the calls, unregisters and closes the dashboard, which ends the program.
        /// </summary>
        public static void closeDashboard()
        {
            HangupAllCalls();
            acc.shutdown();
            dashBoard.Close();
        }
    }
}
