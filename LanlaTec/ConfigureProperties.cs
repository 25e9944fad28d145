using System.Configuration;

namespace LanlaTec
{
    /// <summary>
    /// Settings read once from the appSettings of App.config under the same key names. A missing
    /// key takes the default given here, which points at this machine.
    /// </summary>
    public static class ConfigureProperties
    {
        public static string appName = Read("appName", "LanlaTec");
        public static string domain = Read("domain", "127.0.0.1");
        public static string registrarPrimaryIp = Read("registrarPrimaryIp", "127.0.0.1");
        public static string registrarSecondaryIp = Read("registrarSecondaryIp", "");
        /// <summary>
        /// The registrar in use; it starts as the primary and is switched by
        /// TelephonyApplication.SwitchPrimarySecondaryRegistrar.
        /// </summary>
        public static string activeRegistrarIp = registrarPrimaryIp;
        /// <summary>
        /// Local UDP port of the program's own SIP transport; it must differ from the PBX's 5060.
        /// </summary>
        public static int localSipPort = int.Parse(Read("localSipPort", "5070"));
        /// <summary>
        /// Seconds between the network monitor's checks.
        /// </summary>
        public static string keepalivetimer = Read("keepalivetimer", "5");
        public static int HOSTNAME_POLL_SECONDS = int.Parse(Read("HOSTNAME_POLL_SECONDS", "30"));
        /// <summary>
        /// Written by HostnameBackgroundService from the PBX's answer.
        /// </summary>
        public static string serverHostName = "";
        /// <summary>
        /// Comma-separated numbers that CallMonitorService keeps dialled; empty turns it off.
        /// </summary>
        public static string dailinglist = Read("dailinglist", "");
        public static bool DSS_API = bool.Parse(Read("DSS_API", "true"));
        public static bool DSS_BLF = bool.Parse(Read("DSS_BLF", "true"));
        public static string dssWidth = Read("dssWidth", "");
        public static string dssHeight = Read("dssHeight", "");
        /// <summary>
        /// "rbtondial" or "rbtonidle"; any other value plays no ringback.
        /// </summary>
        public static string playRBT = Read("playRBT", "rbtondial");
        public static string showContactRegistrationStatus = Read("showContactRegistrationStatus", "true");
        public static string showContactSpeaker = Read("showContactSpeaker", "true");
        public static string showContactArrow = Read("showContactArrow", "true");
        public static string showContactTower = Read("showContactTower", "true");
        public static string TONES_RINGING_OUTGOING = Read("TONES_RINGING_OUTGOING", "tones/ringback.wav");
        public static string TONES_REGISTRATION_FAILURE = Read("TONES_REGISTRATION_FAILURE", "tones/registration_failure.wav");

        private static string Read(string key, string fallback)
        {
            return ConfigurationManager.AppSettings[key] ?? fallback;
        }
    }
}
