// Stands in for the PBX the dispatcher program talks to: the SIP side over UDP (REGISTER with digest
// authentication, INVITE/ACK/CANCEL/BYE to directory phones, presence SUBSCRIBE/NOTIFY).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Pbx
{
    public sealed partial class PbxServer
    {
        private const int MediaPort = 40000;

        private string LocalHostPort => options.Bind + ":" + options.SipPort;

        private void SipLoop()
        {
            while (true)
            {
                var peer = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = sip.Receive(ref peer);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string text = Encoding.UTF8.GetString(data);
                SipMessage message = SipMessage.Parse(text);
                if (message == null)
                {
                    if (text.Trim().Length > 0)
                    {
                        Log("SIP < malformed packet of {0} bytes from {1}, dropped", data.Length, peer);
                    }
                    continue;
                }
                Log("SIP < {0} from {1}", message.StartLine, peer);
                if (message.IsResponse)
                {
                    continue;
                }
                try
                {
                    lock (gate)
                    {
                        Handle(message, peer);
                    }
                }
                catch (Exception e)
                {
                    Log("SIP error handling {0}: {1}", message.Method, e.Message);
                }
            }
        }

        private void Handle(SipMessage request, IPEndPoint peer)
        {
            switch (request.Method)
            {
                case "REGISTER": OnRegister(request, peer); break;
                case "INVITE": OnInvite(request, peer); break;
                case "ACK": break;
                case "CANCEL": OnCancel(request, peer); break;
                case "BYE": OnBye(request, peer); break;
                case "SUBSCRIBE": OnSubscribe(request, peer); break;
                default: Reply(request, peer, "501 Not Implemented", null); break;
            }
        }

        private void OnRegister(SipMessage request, IPEndPoint peer)
        {
            string number = SipMessage.UserOf(request.Get("To"));
            Extension extension = directory.Find(number);
            string authorization = request.Get("Authorization");
            if (extension == null)
            {
                Reply(request, peer, "404 Not Found", null);
            }
            else if (authorization == null)
            {
                Reply(request, peer, "401 Unauthorized", null, "",
                    "WWW-Authenticate: Digest realm=\"" + directory.Hostname + "\", nonce=\"" + NewToken(32) + "\", algorithm=MD5, qop=\"auth\"");
            }
            else if (!DigestMatches(authorization, request.Method, extension))
            {
                Reply(request, peer, "403 Forbidden", null);
            }
            else
            {
                int expires = Math.Min(RequestedExpires(request, 300), 3600);
                string contact = SipMessage.UriOf(request.Get("Contact"));
                if (expires == 0)
                {
                    registrations.Remove(number);
                }
                else
                {
                    registrations[number] = new Registration { Contact = contact, Source = peer, Expiry = DateTime.UtcNow.AddSeconds(expires) };
                }
                string contactLine = contact.Length > 0 && contact != "*" ? "Contact: <" + contact + ">;expires=" + expires : null;
                Reply(request, peer, "200 OK", null, "", contactLine, "Expires: " + expires);
            }
        }

        private bool DigestMatches(string authorization, string method, Extension extension)
        {
            Dictionary<string, string> digest = SipMessage.DigestParams(authorization);
            string Value(string key) => digest.TryGetValue(key, out string value) ? value : "";
            if (Value("username") != extension.Number)
            {
                return false;
            }
            string ha1 = Md5(extension.Number + ":" + directory.Hostname + ":" + extension.Password);
            string ha2 = Md5(method + ":" + Value("uri"));
            string expected = Value("qop").Length == 0
                ? Md5(ha1 + ":" + Value("nonce") + ":" + ha2)
                : Md5(ha1 + ":" + Value("nonce") + ":" + Value("nc") + ":" + Value("cnonce") + ":" + Value("qop") + ":" + ha2);
            return string.Equals(expected, Value("response"), StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>The Expires header, else the Contact's expires parameter, else the default.</summary>
        private static int RequestedExpires(SipMessage request, int fallback)
        {
            string value = request.Get("Expires") ?? SipMessage.Param(request.Get("Contact"), "expires");
            return int.TryParse(value, out int expires) && expires >= 0 ? expires : fallback;
        }

        private void OnInvite(SipMessage request, IPEndPoint peer)
        {
            string key = request.CallId + " " + request.Get("CSeq");
            if (inviteReplies.TryGetValue(key, out string last))
            {
                Send(last, peer);
                return;
            }
            string callee = SipMessage.UserOf(request.Uri);
            Extension extension = directory.Find(callee);
            string toTag = NewToken(10);
            string rejection = extension == null ? "404 Not Found"
                : extension.Unregistered ? "480 Temporarily Unavailable"
                : InCall(callee) ? "486 Busy Here"
                : null;
            if (rejection != null)
            {
                inviteReplies[key] = BuildReply(request, peer, rejection, toTag);
                Send(inviteReplies[key], peer);
                return;
            }
            Reply(request, peer, "100 Trying", null);
            var call = new Call
            {
                CallId = request.CallId,
                Caller = SipMessage.UserOf(request.Get("From")),
                Callee = callee,
                State = CallState.Ringing,
                Peer = peer,
                Invite = request,
                InviteKey = key,
                ToTag = toTag,
            };
            calls[call.CallId] = call;
            ReplyToInvite(call, "180 Ringing", "");
            // A real PBX would pass the INVITE on to the called phone and answer only when someone
            // picks up; this stub answers by itself once options.RingMs has passed, through Answer
            // on a timer thread.
            call.Timer = new Timer(_ => Answer(call), null, options.RingMs, Timeout.Infinite);
            PublishPresence();
        }

        private void Answer(Call call)
        {
            lock (gate)
            {
                if (!calls.TryGetValue(call.CallId, out Call current) || current != call || call.State != CallState.Ringing)
                {
                    return;
                }
                call.State = CallState.Talking;
                ReplyToInvite(call, "200 OK", SdpAnswer(call.Invite.Body), "Content-Type: application/sdp");
                PublishPresence();
            }
        }

        /// <summary>Answers with the first audio format of the offer (PCMU when there is no offer).</summary>
        private string SdpAnswer(string offer)
        {
            Match media = Regex.Match(offer, @"^m=audio \d+ \S+ (\d+)", RegexOptions.Multiline);
            string format = media.Success ? media.Groups[1].Value : "0";
            Match rtpmap = Regex.Match(offer, @"^a=rtpmap:" + format + @" \S+", RegexOptions.Multiline);
            return "v=0\r\n"
                + "o=pbx 1 1 IN IP4 " + options.Bind + "\r\n"
                + "s=pbx\r\n"
                + "c=IN IP4 " + options.Bind + "\r\n"
                + "t=0 0\r\n"
                + "m=audio " + MediaPort + " RTP/AVP " + format + "\r\n"
                + (rtpmap.Success ? rtpmap.Value + "\r\n" : format == "0" ? "a=rtpmap:0 PCMU/8000\r\n" : "")
                + "a=sendrecv\r\n";
        }

        private void ReplyToInvite(Call call, string status, string body, params string[] extra)
        {
            var headers = new List<string>(extra) { "Contact: <sip:" + call.Callee + "@" + LocalHostPort + ">" };
            string reply = BuildReply(call.Invite, call.Peer, status, call.ToTag, body, headers.ToArray());
            inviteReplies[call.InviteKey] = reply;
            Send(reply, call.Peer);
        }

        private void OnCancel(SipMessage request, IPEndPoint peer)
        {
            if (calls.TryGetValue(request.CallId, out Call call) && call.State == CallState.Ringing)
            {
                Reply(request, peer, "200 OK", call.ToTag);
                ReplyToInvite(call, "487 Request Terminated", "");
                EndCall(call);
            }
            else
            {
                Reply(request, peer, "481 Call/Transaction Does Not Exist", null);
            }
        }

        private void OnBye(SipMessage request, IPEndPoint peer)
        {
            if (calls.TryGetValue(request.CallId, out Call call))
            {
                Reply(request, peer, "200 OK", null);
                EndCall(call);
            }
            else
            {
                Reply(request, peer, "481 Call/Transaction Does Not Exist", null);
            }
        }

        private void OnSubscribe(SipMessage request, IPEndPoint peer)
        {
            string eventName = (request.Get("Event") ?? "").Split(';')[0].Trim();
            if (!eventName.Equals("presence", StringComparison.OrdinalIgnoreCase))
            {
                Reply(request, peer, "489 Bad Event", NewToken(10));
                return;
            }
            if (!subscriptions.TryGetValue(request.CallId, out Subscription subscription))
            {
                string number = SipMessage.UserOf(request.Uri);
                if (directory.Find(number) == null)
                {
                    Reply(request, peer, "404 Not Found", NewToken(10));
                    return;
                }
                subscription = new Subscription
                {
                    CallId = request.CallId,
                    Extension = number,
                    Entity = "sip:" + number + "@" + SipMessage.HostOf(request.Uri),
                    Local = request.Get("To"),
                    Remote = request.Get("From"),
                    ToTag = NewToken(10),
                };
            }
            int expires = RequestedExpires(request, 600);
            string contact = SipMessage.UriOf(request.Get("Contact"));
            subscription.Target = contact.Length > 0 ? contact : SipMessage.UriOf(request.Get("From"));
            subscription.Peer = peer;
            subscription.Expiry = DateTime.UtcNow.AddSeconds(expires);
            Reply(request, peer, "200 OK", subscription.ToTag, "",
                "Contact: <sip:" + subscription.Extension + "@" + LocalHostPort + ">", "Expires: " + expires);
            if (expires == 0)
            {
                subscriptions.Remove(subscription.CallId);
            }
            else
            {
                subscriptions[subscription.CallId] = subscription;
            }
            SendNotify(subscription, expires == 0);
        }

        private void SendNotify(Subscription subscription, bool terminated)
        {
            string text = PresenceText(subscription.Extension);
            subscription.LastText = text;
            subscription.CSeq++;
            int remaining = Math.Max(0, (int)Math.Ceiling((subscription.Expiry - DateTime.UtcNow).TotalSeconds));
            string body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
                + "<presence xmlns=\"urn:ietf:params:xml:ns:pidf\" entity=\"" + subscription.Entity + "\">"
                + "<tuple id=\"t1\"><status><basic>" + (text == "Unregister" ? "closed" : "open") + "</basic></status>"
                + "<note>" + text + "</note></tuple></presence>\r\n";
            var message = new StringBuilder()
                .Append("NOTIFY ").Append(subscription.Target).Append(" SIP/2.0\r\n")
                .Append("Via: SIP/2.0/UDP ").Append(LocalHostPort).Append(";branch=z9hG4bK").Append(NewToken(16)).Append(";rport\r\n")
                .Append("Max-Forwards: 70\r\n")
                .Append("From: ").Append(subscription.Local).Append(";tag=").Append(subscription.ToTag).Append("\r\n")
                .Append("To: ").Append(subscription.Remote).Append("\r\n")
                .Append("Call-ID: ").Append(subscription.CallId).Append("\r\n")
                .Append("CSeq: ").Append(subscription.CSeq).Append(" NOTIFY\r\n")
                .Append("Contact: <sip:").Append(subscription.Extension).Append("@").Append(LocalHostPort).Append(">\r\n")
                .Append("Event: presence\r\n")
                .Append("Subscription-State: ").Append(terminated ? "terminated" : "active;expires=" + remaining).Append("\r\n")
                .Append("Content-Type: application/pidf+xml\r\n");
            Send(WithBody(message, body), subscription.Peer);
        }

        private void Reply(SipMessage request, IPEndPoint peer, string status, string toTag, string body = "", params string[] extra)
        {
            Send(BuildReply(request, peer, status, toTag, body, extra), peer);
        }

        /// <summary>A response copying Via/From/To/Call-ID/CSeq; the top Via's empty rport gets the source port.</summary>
        private static string BuildReply(SipMessage request, IPEndPoint peer, string status, string toTag, string body = "", params string[] extra)
        {
            var message = new StringBuilder().Append("SIP/2.0 ").Append(status).Append("\r\n");
            bool top = true;
            foreach (string via in request.GetAll("Via"))
            {
                string value = top ? new Regex(@";\s*rport(?=[;,\s]|$)").Replace(via, ";rport=" + peer.Port + ";received=" + peer.Address, 1) : via;
                message.Append("Via: ").Append(value).Append("\r\n");
                top = false;
            }
            string to = request.Get("To");
            if (toTag != null && SipMessage.Param(to, "tag") == null)
            {
                to += ";tag=" + toTag;
            }
            message.Append("From: ").Append(request.Get("From")).Append("\r\n")
                .Append("To: ").Append(to).Append("\r\n")
                .Append("Call-ID: ").Append(request.CallId).Append("\r\n")
                .Append("CSeq: ").Append(request.Get("CSeq")).Append("\r\n");
            foreach (string header in extra)
            {
                if (header != null)
                {
                    message.Append(header).Append("\r\n");
                }
            }
            return WithBody(message, body);
        }

        private static string WithBody(StringBuilder headers, string body)
        {
            return headers.Append("Content-Length: ").Append(Encoding.UTF8.GetByteCount(body)).Append("\r\n\r\n").Append(body).ToString();
        }

        private void Send(string message, IPEndPoint peer)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            sip.Send(data, data.Length, peer);
            Log("SIP > {0} to {1}", message.Substring(0, message.IndexOf("\r\n", StringComparison.Ordinal)), peer);
        }
    }
}
