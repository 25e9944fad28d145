// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// A SIP message (parse and build) and the small helpers for URIs, header parameters and digest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace pjsua2xamarin.pjsua2
{
    internal sealed class SipMessage
    {
        private static readonly Dictionary<string, string> compactNames = new Dictionary<string, string>
        {
            ["v"] = "Via", ["f"] = "From", ["t"] = "To", ["i"] = "Call-ID", ["m"] = "Contact",
            ["l"] = "Content-Length", ["c"] = "Content-Type", ["o"] = "Event",
        };

        internal string Method, Uri;          // requests
        internal int Status;                  // responses
        internal string Reason;
        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        internal string Body = "";
        internal IPEndPoint Source;

        internal bool IsRequest => Method != null;
        internal string CallId => Get("Call-ID");
        internal string Branch => Sip.Param(Get("Via")?.Split(',')[0], "branch");
        internal int CSeqNumber => int.Parse(Get("CSeq").Trim().Split(' ')[0]);
        internal string CSeqMethod => Get("CSeq").Trim().Split(' ').Last();

        internal static SipMessage Request(string method, string uri)
        {
            return new SipMessage { Method = method, Uri = uri };
        }

        internal SipMessage Add(string name, string value)
        {
            Headers.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        internal string Get(string name)
        {
            return GetAll(name).FirstOrDefault();
        }

        internal IEnumerable<string> GetAll(string name)
        {
            return Headers.Where(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value);
        }

        internal byte[] ToBytes()
        {
            var sb = new StringBuilder();
            sb.Append(IsRequest ? Method + " " + Uri + " SIP/2.0" : "SIP/2.0 " + Status + " " + Reason).Append("\r\n");
            foreach (var h in Headers.Where(h => !h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)))
            {
                sb.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            }
            byte[] body = Encoding.UTF8.GetBytes(Body);
            sb.Append("Content-Length: ").Append(body.Length).Append("\r\n\r\n");
            return Encoding.UTF8.GetBytes(sb.ToString()).Concat(body).ToArray();
        }

        /// <summary>Parses a datagram; returns null when it is not a usable SIP message.</summary>
        internal static SipMessage Parse(byte[] data, int length, IPEndPoint source)
        {
            string text = Encoding.UTF8.GetString(data, 0, length);
            int split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string head = split < 0 ? text : text.Substring(0, split);
            string[] lines = head.Replace("\r\n", "\n").Split('\n');
            string[] start = lines[0].Split(new[] { ' ' }, 3);
            if (start.Length < 2)
            {
                return null;
            }
            var msg = new SipMessage { Source = source };
            if (start[0] == "SIP/2.0")
            {
                if (!int.TryParse(start[1], out msg.Status))
                {
                    return null;
                }
                msg.Reason = start.Length > 2 ? start[2] : "";
            }
            else
            {
                msg.Method = start[0];
                msg.Uri = start[1];
            }
            foreach (string line in lines.Skip(1))
            {
                if ((line.StartsWith(" ") || line.StartsWith("\t")) && msg.Headers.Count > 0)
                {
                    var last = msg.Headers[msg.Headers.Count - 1];
                    msg.Headers[msg.Headers.Count - 1] = new KeyValuePair<string, string>(last.Key, last.Value + " " + line.Trim());
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }
                string name = line.Substring(0, colon).Trim();
                msg.Add(compactNames.TryGetValue(name.ToLowerInvariant(), out string full) ? full : name, line.Substring(colon + 1).Trim());
            }
            if (split >= 0)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text.Substring(split + 4));
                int bodyLength = int.TryParse(msg.Get("Content-Length"), out int n) ? Math.Min(n, bytes.Length) : bytes.Length;
                msg.Body = Encoding.UTF8.GetString(bytes, 0, bodyLength);
            }
            if (msg.Get("Via") == null || msg.Get("CSeq") == null || msg.CallId == null || msg.Get("From") == null || msg.Get("To") == null)
            {
                return null;
            }
            return msg;
        }
    }

    internal static class Sip
    {
        internal static string NewId(int length)
        {
            return Guid.NewGuid().ToString("N").Substring(0, length);
        }

        internal static string NewBranch()
        {
            return "z9hG4bK" + NewId(16);
        }

        /// <summary>A header parameter (";name=value" after the URI part) or null.</summary>
        internal static string Param(string value, string name)
        {
            if (value == null)
            {
                return null;
            }
            int gt = value.LastIndexOf('>');
            foreach (string part in value.Substring(gt + 1).Split(';').Skip(1))
            {
                string[] kv = part.Split(new[] { '=' }, 2);
                if (kv[0].Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Length > 1 ? kv[1].Trim().Trim('"') : "";
                }
            }
            return null;
        }

        /// <summary>The entries of a comma-separated header value (commas inside &lt;&gt; or quotes kept).</summary>
        internal static IEnumerable<string> SplitList(string value)
        {
            int start = 0, depth = 0;
            bool quoted = false;
            for (int i = 0; i <= value.Length; i++)
            {
                char c = i < value.Length ? value[i] : ',';
                if (c == '"') quoted = !quoted;
                else if (c == '<' && !quoted) depth++;
                else if (c == '>' && !quoted) depth--;
                else if (c == ',' && !quoted && depth == 0)
                {
                    yield return value.Substring(start, i - start).Trim();
                    start = i + 1;
                }
            }
        }

        /// <summary>The URI of a From/To/Contact value: inside the angle brackets, or before the parameters.</summary>
        internal static string UriOf(string value)
        {
            int lt = value.IndexOf('<');
            if (lt >= 0)
            {
                int gt = value.IndexOf('>', lt);
                return value.Substring(lt + 1, (gt < 0 ? value.Length : gt) - lt - 1).Trim();
            }
            return value.Split(';')[0].Trim();
        }

        /// <summary>The user part of a SIP URI ("100" of "sip:100@host"), or "" when there is none.</summary>
        internal static string UserOf(string uri)
        {
            string rest = StripScheme(uri);
            int at = rest.IndexOf('@');
            return at < 0 ? "" : rest.Substring(0, at);
        }

        /// <summary>The host:port a request to this SIP URI goes to (port 5060 by default).</summary>
        internal static IPEndPoint EndPointOf(string uri)
        {
            string rest = StripScheme(uri).Split(';', '?')[0];
            rest = rest.Substring(rest.IndexOf('@') + 1);
            int colon = rest.LastIndexOf(':');
            string host = colon < 0 ? rest : rest.Substring(0, colon);
            int port = colon < 0 ? 5060 : int.Parse(rest.Substring(colon + 1));
            if (!IPAddress.TryParse(host, out IPAddress address))
            {
                // Only an IPv4 address of the host is looked up, and a missing port means 5060;
                // pjsip also follows DNS SRV records when it is given a nameserver.
                address = Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            return new IPEndPoint(address, port);
        }

        private static string StripScheme(string uri)
        {
            uri = UriOf(uri);
            int colon = uri.IndexOf(':');
            return colon >= 0 && uri.Substring(0, colon).StartsWith("sip", StringComparison.OrdinalIgnoreCase) ? uri.Substring(colon + 1) : uri;
        }

        /// <summary>
        /// The Authorization value answering a WWW-/Proxy-Authenticate digest challenge with the
        /// matching credentials (realm "*" matches any), or null when there are none.
        /// </summary>
        internal static string DigestAnswer(string challenge, IEnumerable<AuthCredInfo> creds, string method, string uri)
        {
            if (challenge == null || !challenge.TrimStart().StartsWith("Digest", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(
                challenge.TrimStart().Substring(6), @"([\w-]+)\s*=\s*(?:""([^""]*)""|([^\s,]+))"))
            {
                p[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            }
            p.TryGetValue("realm", out string realm);
            p.TryGetValue("nonce", out string nonce);
            var cred = creds.FirstOrDefault(c => string.Equals(c.scheme, "digest", StringComparison.OrdinalIgnoreCase)
                                                 && (c.realm == "*" || c.realm == realm));
            if (cred == null)
            {
                return null;
            }
            string ha1 = Md5(cred.username + ":" + realm + ":" + cred.data);
            string ha2 = Md5(method + ":" + uri);
            string answer = $"Digest username=\"{cred.username}\", realm=\"{realm}\", nonce=\"{nonce}\", uri=\"{uri}\", algorithm=MD5";
            bool qopAuth = p.TryGetValue("qop", out string qop) && qop.Split(',').Any(q => q.Trim() == "auth");
            if (qopAuth)
            {
                string cnonce = NewId(16);
                answer += $", response=\"{Md5(ha1 + ":" + nonce + ":00000001:" + cnonce + ":auth:" + ha2)}\", qop=auth, nc=00000001, cnonce=\"{cnonce}\"";
            }
            else
            {
                answer += $", response=\"{Md5(ha1 + ":" + nonce + ":" + ha2)}\"";
            }
            if (p.TryGetValue("opaque", out string opaque))
            {
                answer += $", opaque=\"{opaque}\"";
            }
            return answer;
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }
    }
}
