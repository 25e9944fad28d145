// Stands in for the PBX the dispatcher program talks to: server state (directory, registrations, calls,
// presence subscriptions) shared by the SIP and HTTP sides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Pbx
{
    public sealed partial class PbxServer
    {
        /// <summary>
        /// Keeps the PBX's shared state (directory, registrations, calls and presence
        /// subscriptions) behind one lock object, and starts a SIP UDP thread and an HTTP thread
        /// that work on it. Presence is worked out per extension: Unregister if the extension is
        /// unknown or unregistered, Ringing if it is the callee of a ringing call, Busy if it is in
        /// any other call, else Available. Ending a call sends a NOTIFY to each live subscription
        /// whose text changed and drops the expired ones.
        /// </summary>
        private readonly object gate = new object();
        private readonly Options options;
        private readonly UdpClient sip;
        private readonly HttpListener http = new HttpListener();
        private readonly Random random = new Random();
        private readonly Dictionary<string, Registration> registrations = new Dictionary<string, Registration>();
        private readonly Dictionary<string, Call> calls = new Dictionary<string, Call>();
        private readonly Dictionary<string, Subscription> subscriptions = new Dictionary<string, Subscription>();
        private readonly Dictionary<string, string> inviteReplies = new Dictionary<string, string>();
        private PbxDirectory directory;

        private PbxServer(Options options)
        {
            this.options = options;
            directory = PbxDirectory.Load(options.DirectoryPath);
            sip = new UdpClient(new IPEndPoint(IPAddress.Parse(options.Bind), options.SipPort));
            http.Prefixes.Add("http://" + options.Bind + ":" + options.HttpPort + "/");
        }

        /// <summary>Binds the SIP and HTTP ports, starts their threads and returns.</summary>
        public static PbxServer Start(string[] args)
        {
            var server = new PbxServer(Options.Parse(args));
            server.http.Start();
            new Thread(server.SipLoop) { IsBackground = true, Name = "pbx-sip" }.Start();
            new Thread(server.HttpLoop) { IsBackground = true, Name = "pbx-http" }.Start();
            Log("PBX stand-in '{0}': SIP udp {1}:{2}, HTTP port {3}, {4} extensions from {5}",
                server.directory.Hostname, server.options.Bind, server.options.SipPort, server.options.HttpPort,
                server.directory.Extensions.Count, server.options.DirectoryPath);
            return server;
        }

        internal static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + string.Format(format, args));
        }

        private string NewToken(int length)
        {
            const string hex = "0123456789abcdef";
            return new string(Enumerable.Range(0, length).Select(_ => hex[random.Next(16)]).ToArray());
        }

        /// <summary>The presence text of an extension: Unregister, Ringing, Busy or Available. Call under the gate.</summary>
        private string PresenceText(string number)
        {
            Extension extension = directory.Find(number);
            if (extension == null || extension.Unregistered)
            {
                return "Unregister";
            }
            if (calls.Values.Any(c => c.Callee == number && c.State == CallState.Ringing))
            {
                return "Ringing";
            }
            return InCall(number) ? "Busy" : "Available";
        }

        private bool InCall(string number)
        {
            return calls.Values.Any(c => c.Caller == number || c.Callee == number);
        }

        /// <summary>Sends a NOTIFY to each live subscription whose extension's text changed. Call under the gate.</summary>
        private void PublishPresence()
        {
            foreach (Subscription subscription in subscriptions.Values.ToList())
            {
                if (subscription.Expiry <= DateTime.UtcNow)
                {
                    subscriptions.Remove(subscription.CallId);
                }
                else if (PresenceText(subscription.Extension) != subscription.LastText)
                {
                    SendNotify(subscription, false);
                }
            }
        }

        private void EndCall(Call call)
        {
            call.Timer?.Dispose();
            calls.Remove(call.CallId);
            PublishPresence();
        }

        private enum CallState { Ringing, Talking }

        private sealed class Registration
        {
            public string Contact;
            public IPEndPoint Source;
            public DateTime Expiry;
        }

        private sealed class Call
        {
            public string CallId;
            public string Caller;
            public string Callee;
            public CallState State;
            public IPEndPoint Peer;
            public SipMessage Invite;
            public string InviteKey;
            public string ToTag;
            public Timer Timer;
        }

        private sealed class Subscription
        {
            public string CallId;
            public string Extension;
            public string Entity;
            public string Local;
            public string Remote;
            public string Target;
            public string ToTag;
            public IPEndPoint Peer;
            public DateTime Expiry;
            public int CSeq;
            public string LastText;
        }
    }
}
