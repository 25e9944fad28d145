// Stands in for the PBX the dispatcher program talks to: parsing of SIP messages and their header values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pbx
{
    /// <summary>
    /// Splits SIP text into a start line, an ordered header list and a body. It rejects text with
    /// no blank line after the headers, a start line of fewer than three parts, a header line with
    /// no name before its colon, or no Via, From, To, Call-ID or CSeq header. A smaller
    /// Content-Length trims the body. Header lookups ignore case and return the first of any
    /// repeats, and the static helpers take the URI, user, host, a parameter or digest pairs out of
    /// header values.
    /// </summary>
    internal sealed class SipMessage
    {
        private static readonly string[] RequiredHeaders = { "Via", "From", "To", "Call-ID", "CSeq" };

        private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

        public string StartLine { get; private set; }
        public bool IsResponse { get; private set; }
        public string Method { get; private set; }
        public string Uri { get; private set; }
        public string Body { get; private set; }
        public string CallId => Get("Call-ID");

        /// <summary>Returns null when the text is not a SIP message with the headers every reply needs.</summary>
        public static SipMessage Parse(string text)
        {
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (end < 0)
            {
                return null;
            }
            string[] lines = text.Substring(0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
            var message = new SipMessage { StartLine = lines[0].Trim(), Body = text.Substring(end + 4) };
            string[] parts = message.StartLine.Split(' ');
            if (parts.Length < 3)
            {
                return null;
            }
            message.IsResponse = parts[0] == "SIP/2.0";
            if (!message.IsResponse)
            {
                if (parts[2] != "SIP/2.0")
                {
                    return null;
                }
                message.Method = parts[0].ToUpperInvariant();
                message.Uri = parts[1];
            }
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    return null;
                }
                message.headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
            }
            if (RequiredHeaders.Any(h => message.Get(h) == null))
            {
                return null;
            }
            if (int.TryParse(message.Get("Content-Length"), out int length) && length < message.Body.Length)
            {
                message.Body = message.Body.Substring(0, length);
            }
            return message;
        }

        public string Get(string name)
        {
            return GetAll(name).FirstOrDefault();
        }

        public IEnumerable<string> GetAll(string name)
        {
            return headers.Where(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value);
        }

        /// <summary>The URI of a name-addr ("Name" &lt;sip:100@host&gt;;tag=x) or of a bare URI.</summary>
        public static string UriOf(string value)
        {
            if (value == null)
            {
                return "";
            }
            int open = value.IndexOf('<');
            if (open >= 0)
            {
                int close = value.IndexOf('>', open);
                return close > open ? value.Substring(open + 1, close - open - 1).Trim() : "";
            }
            int semicolon = value.IndexOf(';');
            return (semicolon >= 0 ? value.Substring(0, semicolon) : value).Trim();
        }

        /// <summary>The user part of sip:user@host, "" when there is none.</summary>
        public static string UserOf(string value)
        {
            Match match = Regex.Match(UriOf(value), @"^sips?:([^@;]+)(?:;[^@]*)?@", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : "";
        }

        /// <summary>The host part of sip:user@host:port;params, without the port.</summary>
        public static string HostOf(string value)
        {
            Match match = Regex.Match(UriOf(value), @"@\[?([^\]:;>?]+)");
            return match.Success ? match.Groups[1].Value : "";
        }

        /// <summary>A ;name=value parameter of a header value (after the &gt; of a name-addr).</summary>
        public static string Param(string value, string name)
        {
            if (value == null)
            {
                return null;
            }
            int close = value.IndexOf('>');
            Match match = Regex.Match(close >= 0 ? value.Substring(close) : value,
                @";\s*" + Regex.Escape(name) + @"\s*=\s*([^;,\s>]+)", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>The name=value and name="value" pairs of a Digest Authorization header.</summary>
        public static Dictionary<string, string> DigestParams(string value)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string rest = Regex.Replace(value, @"^\s*Digest\s+", "", RegexOptions.IgnoreCase);
            foreach (Match match in Regex.Matches(rest, @"([\w-]+)\s*=\s*(?:""([^""]*)""|([^\s,]+))"))
            {
                result[match.Groups[1].Value] = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
            }
            return result;
        }
    }
}
