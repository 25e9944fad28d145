// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// Enums, configuration and information classes.
using System;
using System.Collections.Generic;

namespace pjsua2xamarin.pjsua2
{
    public enum pjsip_transport_type_e { PJSIP_TRANSPORT_UNSPECIFIED, PJSIP_TRANSPORT_UDP }

    public enum pjsip_status_code
    {
        PJSIP_SC_TRYING = 100, PJSIP_SC_RINGING = 180, PJSIP_SC_PROGRESS = 183, PJSIP_SC_OK = 200,
        PJSIP_SC_UNAUTHORIZED = 401, PJSIP_SC_FORBIDDEN = 403, PJSIP_SC_NOT_FOUND = 404,
        PJSIP_SC_PROXY_AUTHENTICATION_REQUIRED = 407, PJSIP_SC_REQUEST_TIMEOUT = 408,
        PJSIP_SC_TEMPORARILY_UNAVAILABLE = 480, PJSIP_SC_CALL_TSX_DOES_NOT_EXIST = 481, PJSIP_SC_BUSY_HERE = 486,
        PJSIP_SC_REQUEST_TERMINATED = 487, PJSIP_SC_INTERNAL_SERVER_ERROR = 500, PJSIP_SC_NOT_IMPLEMENTED = 501,
        PJSIP_SC_SERVICE_UNAVAILABLE = 503, PJSIP_SC_DECLINE = 603,
    }

    public enum pjsip_inv_state
    {
        PJSIP_INV_STATE_NULL, PJSIP_INV_STATE_CALLING, PJSIP_INV_STATE_INCOMING, PJSIP_INV_STATE_EARLY,
        PJSIP_INV_STATE_CONNECTING, PJSIP_INV_STATE_CONFIRMED, PJSIP_INV_STATE_DISCONNECTED,
    }

    public class EpConfig { }

    public class TransportConfig
    {
        public uint port;
    }

    public class AuthCredInfo
    {
        internal readonly string scheme, realm, username, data;

        /// <summary>
        /// dataType is ignored in this stub; pjsua2 keeps it in a dataType field.
        /// </summary>
        public AuthCredInfo(string scheme, string realm, string username, int dataType, string data)
        {
            this.scheme = scheme;
            this.realm = realm;
            this.username = username;
            this.data = data;
        }
    }

    public class AuthCredInfoVector : List<AuthCredInfo> { }

    public class AccountRegConfig
    {
        public string registrarUri;
        public uint timeoutSec = 300;
    }

    public class AccountSipConfig
    {
        public AuthCredInfoVector authCreds = new AuthCredInfoVector();
    }

    public class AccountConfig
    {
        public string idUri;
        public AccountRegConfig regConfig = new AccountRegConfig();
        public AccountSipConfig sipConfig = new AccountSipConfig();
    }

    public class OnRegStateParam
    {
        public pjsip_status_code code;
        public string reason;
        public int expiration;
    }

    public class CallOpParam
    {
        public pjsip_status_code statusCode;

        /// <summary>
        /// The flag is ignored here; in pjsua2, true fills in the default call settings.
        /// </summary>
        public CallOpParam(bool useDefaultCallSetting = false) { }
    }

    public class OnCallStateParam { }

    public class CallInfo : IDisposable
    {
        public string callIdString;
        public pjsip_inv_state state;
        public string stateText;
        public pjsip_status_code lastStatusCode;

        public void Dispose() { }
    }

    /// <summary>The call's audio port. There is no audio: it only keeps the adjusted levels.</summary>
    public class AudioMedia
    {
        private float txLevel = 1.0f;

        public void adjustTxLevel(float level) { txLevel = level; }
        /// <summary>
        /// Returns the last adjustTxLevel value times 255 (1.0 gives 255, 0 gives 0), where pjsua2
        /// returns the measured transmit signal level.
        /// </summary>
        public uint getTxLevel() { return (uint)(txLevel * 255); }
    }

    public class PresenceStatus
    {
        public string statusText;
    }

    public class BuddyConfig
    {
        public string uri;
        public bool subscribe;
    }

    public class BuddyInfo : IDisposable
    {
        public string uri;
        public PresenceStatus presStatus;

        public void Dispose() { }
    }
}
