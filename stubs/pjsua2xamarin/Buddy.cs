// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// A buddy: a presence subscription (SUBSCRIBE, refreshed) and the PIDF of the NOTIFYs it brings.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace pjsua2xamarin.pjsua2
{
    public class Buddy : IDisposable
    {
        private const int SubscribeExpires = 600;

        private readonly Notifier events = new Notifier();
        private Account account;
        private BuddyConfig config;
        private string callId, localFrom, remoteTo, remoteTarget;
        private int cseq;
        private bool active;                 // refreshing, until terminated, failed or disposed
        private Timer refreshTimer;
        private string statusText = "Unknown";
        private string shownText = "Unknown"; // what getInfo shows: updated as each onBuddyState is delivered

        /// <summary>With cfg.subscribe, subscribes to the buddy's presence.</summary>
        public void create(Account acc, BuddyConfig cfg)
        {
            SipStack.EnsureOpen();
            lock (SipStack.Lock)
            {
                account = acc;
                config = cfg;
                if (!cfg.subscribe)
                {
                    return;
                }
                callId = Sip.NewId(24);
                localFrom = "<" + acc.IdUri + ">;tag=" + Sip.NewId(8);
                remoteTo = "<" + cfg.uri + ">";
                remoteTarget = cfg.uri;
                active = true;
                SipStack.Buddies[callId] = this;
                Subscribe();
            }
        }

        public BuddyInfo getInfo()
        {
            lock (SipStack.Lock)
            {
                // Only uri and presStatus.statusText are filled; contact, subState,
                // presStatus.status, activity, note and the other fields keep their defaults,
                // where pjsua2 fills them.
                return new BuddyInfo { uri = config?.uri, presStatus = new PresenceStatus { statusText = shownText } };
            }
        }

        public virtual void onBuddyState()
        {
        }

        /// <summary>
        /// Refreshing only stops here and no SUBSCRIBE with Expires 0 goes out, whereas pjsua2
        /// unsubscribes when a subscribed buddy is deleted.
        /// </summary>
        public void Dispose()
        {
            lock (SipStack.Lock)
            {
                Stop();
                if (callId != null)
                {
                    SipStack.Buddies.Remove(callId);
                }
            }
        }

        internal void OnNotify(SipMessage request)
        {
            SipStack.Respond(request, 200, "OK");
            lock (SipStack.Lock)
            {
                if (Sip.Param(remoteTo, "tag") == null)
                {
                    remoteTo = request.Get("From"); // a NOTIFY ahead of the SUBSCRIBE's 200 sets up the dialog
                }
                if (request.Get("Contact") != null)
                {
                    remoteTarget = Sip.UriOf(request.Get("Contact"));
                }
                if ((request.Get("Subscription-State") ?? "").Trim().StartsWith("terminated", StringComparison.OrdinalIgnoreCase))
                {
                    Stop();
                }
                statusText = PresenceText(request.Body) ?? statusText;
                string text = statusText;
                events.Post(() => shownText = text, onBuddyState);
            }
            events.Drain();
        }

        // With the stack lock held.
        private void Subscribe()
        {
            if (!active)
            {
                return;
            }
            IPEndPoint dst = Sip.EndPointOf(remoteTarget);
            SipMessage request = SipStack.NewRequest("SUBSCRIBE", remoteTarget, dst, localFrom, remoteTo, callId, ++cseq)
                .Add("Contact", SipStack.ContactFor(account.User, dst))
                .Add("Event", "presence")
                .Add("Accept", "application/pidf+xml")
                .Add("Expires", SubscribeExpires.ToString());
            SipStack.StartTransaction(request, dst, OnResponse, () => { lock (SipStack.Lock) Stop(); });
        }

        private void OnResponse(SipMessage response)
        {
            lock (SipStack.Lock)
            {
                if (!active || response.Status < 200)
                {
                    return;
                }
                // A 401 or 407 challenge also ends the subscription here, whereas pjsua2 retries
                // with the account's credentials.
                if (response.Status >= 300)
                {
                    Stop();
                    return;
                }
                if (Sip.Param(remoteTo, "tag") == null)
                {
                    remoteTo = response.Get("To");
                }
                if (response.Get("Contact") != null)
                {
                    remoteTarget = Sip.UriOf(response.Get("Contact"));
                }
                int expires = int.TryParse(response.Get("Expires"), out int granted) ? granted : SubscribeExpires;
                refreshTimer?.Dispose();
                refreshTimer = expires > 0 ? SipStack.After(Math.Max(1000, expires * 900), () => { lock (SipStack.Lock) Subscribe(); }) : null; // at 90%
            }
        }

        // With the stack lock held.
        private void Stop()
        {
            active = false;
            refreshTimer?.Dispose();
            refreshTimer = null;
        }

        /// <summary>The PIDF's &lt;note&gt; text, else "Online"/"Offline" from &lt;basic&gt;, else null.</summary>
        private static string PresenceText(string pidf)
        {
            Match note = Regex.Match(pidf, @"<(?:[\w.-]+:)?note\b[^>]*>(.*?)</(?:[\w.-]+:)?note\s*>", RegexOptions.Singleline);
            if (note.Success)
            {
                return WebUtility.HtmlDecode(note.Groups[1].Value.Trim());
            }
            Match basic = Regex.Match(pidf, @"<(?:[\w.-]+:)?basic\b[^>]*>\s*(\w+)\s*<", RegexOptions.Singleline);
            if (basic.Success)
            {
                return basic.Groups[1].Value.Equals("open", StringComparison.OrdinalIgnoreCase) ? "Online" : "Offline";
            }
            return null;
        }
    }
}
