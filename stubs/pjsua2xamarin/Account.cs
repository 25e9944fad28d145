// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// The account: its identity, and its registration (REGISTER with digest, refreshed until shut down).
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace pjsua2xamarin.pjsua2
{
    /// <summary>
    /// Registers the account with its registrar. Every REGISTER reuses one Call-ID and From tag
    /// with a rising CSeq, and a single 401 or 407 challenge is answered with digest credentials.
    /// Only the latest request's final response or timeout changes the state, and onRegState is
    /// called once the lock is released.
    /// </summary>
    public class Account : IDisposable
    {
        private readonly Notifier events = new Notifier();
        private readonly string callId = Sip.NewId(24), fromTag = Sip.NewId(8);
        private AccountConfig config;
        private int cseq;
        private SipMessage regRequest;   // the REGISTER whose outcome counts
        private int regExpires;          // the Expires it asks for
        private bool regPending, authTried, registered;
        private Timer refreshTimer;

        internal string IdUri
        {
            get { lock (SipStack.Lock) return config.idUri; }
        }

        internal string User => Sip.UserOf(IdUri);

        /// <summary>Registers when regConfig.registrarUri is set.</summary>
        public void create(AccountConfig cfg)
        {
            modify(cfg);
        }

        /// <summary>Takes the new config and registers with its registrar (when one is set).</summary>
        public void modify(AccountConfig cfg)
        {
            SipStack.EnsureOpen();
            lock (SipStack.Lock)
            {
                config = cfg;
            }
            // Registers on create whenever a registrar is set, unlike pjsua2, which skips this
            // when regConfig.registerOnAdd is false.
            if (!string.IsNullOrEmpty(cfg.regConfig.registrarUri))
            {
                setRegistration(true);
            }
        }

        /// <summary>true: sends a fresh REGISTER now; false: un-REGISTERs (Expires: 0).</summary>
        public void setRegistration(bool renew)
        {
            lock (SipStack.Lock)
            {
                if (string.IsNullOrEmpty(config?.regConfig.registrarUri))
                {
                    throw new InvalidOperationException("the account has no registrar");
                }
                regExpires = renew ? (int)config.regConfig.timeoutSec : 0;
                authTried = false;
                refreshTimer?.Dispose();
                refreshTimer = null;
                SendRegister(null, null);
            }
        }

        /// <summary>Un-REGISTERs if registered (or registering) and stops refreshing.</summary>
        public void shutdown()
        {
            bool unregister;
            lock (SipStack.Lock)
            {
                refreshTimer?.Dispose();
                refreshTimer = null;
                unregister = registered || (regPending && regExpires > 0);
            }
            if (unregister)
            {
                setRegistration(false);
            }
        }

        public virtual void onRegState(OnRegStateParam prm)
        {
        }

        public void Dispose()
        {
            shutdown();
        }

        // With the stack lock held.
        private void SendRegister(string authHeader, string authValue)
        {
            string registrar = config.regConfig.registrarUri;
            IPEndPoint dst = Sip.EndPointOf(registrar);
            string id = "<" + config.idUri + ">";
            SipMessage request = SipStack.NewRequest("REGISTER", registrar, dst, id + ";tag=" + fromTag, id, callId, ++cseq)
                .Add("Contact", SipStack.ContactFor(Sip.UserOf(config.idUri), dst))
                .Add("Expires", regExpires.ToString());
            if (authHeader != null)
            {
                request.Add(authHeader, authValue);
            }
            regRequest = request;
            regPending = true;
            SipStack.StartTransaction(request, dst, response => OnResponse(request, response), () => OnTimeout(request));
        }

        private void OnResponse(SipMessage request, SipMessage response)
        {
            lock (SipStack.Lock)
            {
                if (request != regRequest || response.Status < 200)
                {
                    return;
                }
                regPending = false;
                if ((response.Status == 401 || response.Status == 407) && !authTried)
                {
                    bool proxy = response.Status == 407;
                    string answer = response.GetAll(proxy ? "Proxy-Authenticate" : "WWW-Authenticate")
                        .Select(c => Sip.DigestAnswer(c, config.sipConfig.authCreds, "REGISTER", request.Uri))
                        .FirstOrDefault(a => a != null);
                    if (answer != null)
                    {
                        authTried = true;
                        SendRegister(proxy ? "Proxy-Authorization" : "Authorization", answer);
                        return;
                    }
                }
                int expiration = response.Status < 300 && regExpires > 0 ? GrantedExpiry(request, response) : 0;
                registered = response.Status < 300 && expiration > 0;
                if (registered)
                {
                    // Refreshes at 90% of the granted expiry (at least one second), unlike pjsua2,
                    // which refreshes delayBeforeRefreshSec before expiry.
                    refreshTimer = SipStack.After(Math.Max(1000, expiration * 900), () => setRegistration(true)); // at 90%
                }
                Report(response.Status, response.Reason, expiration);
            }
            events.Drain();
        }

        private void OnTimeout(SipMessage request)
        {
            lock (SipStack.Lock)
            {
                if (request != regRequest)
                {
                    return;
                }
                // A timeout or failure is never retried here, unlike pjsua2, which retries after
                // retryIntervalSec.
                regPending = false;
                registered = false;
                Report(408, "Request Timeout", 0);
            }
            events.Drain();
        }

        private void Report(int code, string reason, int expiration)
        {
            var prm = new OnRegStateParam { code = (pjsip_status_code)code, reason = reason, expiration = expiration };
            events.Post(null, () => onRegState(prm));
        }

        /// <summary>The expires of our binding in the 200's Contact, else its Expires header, else what was asked.</summary>
        private int GrantedExpiry(SipMessage request, SipMessage response)
        {
            string mine = Sip.UriOf(request.Get("Contact"));
            foreach (string contact in response.GetAll("Contact").SelectMany(Sip.SplitList))
            {
                if (string.Equals(Sip.UriOf(contact).Split(';')[0], mine, StringComparison.OrdinalIgnoreCase)
                    && int.TryParse(Sip.Param(contact, "expires"), out int expires))
                {
                    return expires;
                }
            }
            return int.TryParse(response.Get("Expires"), out int header) ? header : regExpires;
        }
    }
}
