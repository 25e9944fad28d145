// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// The endpoint, and the stack behind it: the UDP transport, its receive thread, the answers to
// incoming requests and their routing to calls and buddies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace pjsua2xamarin.pjsua2
{
    public class Endpoint : IDisposable
    {
        public Endpoint() { }
        /// <summary>
        /// Empty here, so every method works without it, whereas pjsua2 requires libCreate to be
        /// called before the rest of the library.
        /// </summary>
        public void libCreate() { }
        /// <summary>
        /// The EpConfig is ignored, so its user agent, logging and media settings have no effect,
        /// unlike pjsua2.
        /// </summary>
        public void libInit(EpConfig cfg) { }

        /// <summary>Binds UDP on 0.0.0.0:port (0 = any) and starts receiving; returns the transport id.</summary>
        public int transportCreate(pjsip_transport_type_e type, TransportConfig cfg)
        {
            // The transport type is ignored and UDP is always bound on all addresses with only
            // cfg.port used; the id is always 0 and a second call throws, whereas pjsua2 creates
            // UDP, TCP or TLS transports, several if asked, each with its own id.
            SipStack.Open((int)cfg.port);
            return 0;
        }

        /// <summary>
        /// Empty here; the transport's receive thread already runs from transportCreate.
        /// </summary>
        public void libStart() { }

        public void hangupAllCalls()
        {
            Call[] calls;
            lock (SipStack.Lock)
            {
                calls = SipStack.Calls.Values.ToArray();
            }
            foreach (Call call in calls)
            {
                call.hangup(new CallOpParam());
            }
        }

        public void libDestroy()
        {
            SipStack.Close();
        }

        public void Dispose()
        {
            libDestroy();
        }
    }

    /// <summary>The one SIP stack of the process. All protocol state is guarded by <see cref="Lock"/>.</summary>
    internal static class SipStack
    {
        internal const int T1 = 500, T2 = 4000, TimeoutMs = 64 * T1;
        internal const string UserAgent = "pjsua2xamarin stand-in";

        internal static readonly object Lock = new object();
        internal static readonly Dictionary<string, Call> Calls = new Dictionary<string, Call>();     // by Call-ID
        internal static readonly Dictionary<string, Buddy> Buddies = new Dictionary<string, Buddy>(); // by Call-ID
        internal static readonly Dictionary<string, ClientTx> Transactions = new Dictionary<string, ClientTx>();
        private static readonly Dictionary<string, (byte[] data, DateTime expires)> answered = new Dictionary<string, (byte[], DateTime)>();
        private static volatile Socket socket;
        private static Thread receiver;
        private static int localPort;

        internal static void Open(int port)
        {
            lock (Lock)
            {
                if (socket != null)
                {
                    throw new InvalidOperationException("the UDP transport is already created");
                }
                var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                try
                {
                    s.Bind(new IPEndPoint(IPAddress.Any, port));
                }
                catch
                {
                    s.Close();
                    throw;
                }
                socket = s;
                localPort = ((IPEndPoint)s.LocalEndPoint).Port;
                receiver = new Thread(() => ReceiveLoop(s)) { IsBackground = true, Name = "SIP receive" };
                receiver.Start();
            }
        }

        internal static void Close()
        {
            Socket s;
            Thread t;
            lock (Lock)
            {
                s = socket;
                t = receiver;
                socket = null;
                receiver = null;
                Transactions.Clear();
                answered.Clear();
                Calls.Clear();
                Buddies.Clear();
            }
            s?.Close();
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(2000);
            }
        }

        internal static void EnsureOpen()
        {
            lock (Lock)
            {
                if (socket == null)
                {
                    throw new InvalidOperationException("create the endpoint's transport (transportCreate) first");
                }
            }
        }

        /// <summary>"ip:port" of this side as seen from dst: the address the OS would use to reach it.</summary>
        internal static string LocalHostPort(IPEndPoint dst)
        {
            IPAddress ip;
            try
            {
                using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    probe.Connect(dst);
                    ip = ((IPEndPoint)probe.LocalEndPoint).Address;
                }
            }
            catch (SocketException)
            {
                ip = IPAddress.Loopback;
            }
            return ip + ":" + localPort;
        }

        internal static string ContactFor(string user, IPEndPoint dst)
        {
            return "<sip:" + (user.Length > 0 ? user + "@" : "") + LocalHostPort(dst) + ">";
        }

        /// <summary>A request with the headers every request has, and a Via with a new branch.</summary>
        internal static SipMessage NewRequest(string method, string uri, IPEndPoint dst, string from, string to, string callId, int cseq)
        {
            return SipMessage.Request(method, uri)
                .Add("Via", "SIP/2.0/UDP " + LocalHostPort(dst) + ";rport;branch=" + Sip.NewBranch())
                .Add("Max-Forwards", "70")
                .Add("From", from)
                .Add("To", to)
                .Add("Call-ID", callId)
                .Add("CSeq", cseq + " " + method)
                .Add("User-Agent", UserAgent);
        }

        internal static void Send(SipMessage msg, IPEndPoint to)
        {
            SendRaw(msg.ToBytes(), to);
        }

        private static void SendRaw(byte[] data, IPEndPoint to)
        {
            Socket s = socket;
            try
            {
                s?.SendTo(data, to);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                Console.Error.WriteLine("pjsua2xamarin: send to " + to + " failed: " + e.Message);
            }
        }

        /// <summary>Sends a request in a new client transaction. Call with <see cref="Lock"/> held.</summary>
        internal static void StartTransaction(SipMessage request, IPEndPoint dst, Action<SipMessage> onResponse, Action onTimeout)
        {
            if (socket != null)
            {
                var tx = new ClientTx(request, dst, onResponse, onTimeout);
                Transactions[tx.Key] = tx;
                tx.Start();
            }
        }

        /// <summary>Answers a request (to its source address) and remembers the answer for retransmissions.</summary>
        internal static void Respond(SipMessage request, int code, string reason)
        {
            var response = new SipMessage { Status = code, Reason = reason };
            foreach (string via in request.GetAll("Via"))
            {
                response.Add("Via", via);
            }
            string to = request.Get("To");
            response.Add("From", request.Get("From"))
                .Add("To", Sip.Param(to, "tag") == null ? to + ";tag=" + Sip.NewId(8) : to)
                .Add("Call-ID", request.CallId)
                .Add("CSeq", request.Get("CSeq"))
                .Add("User-Agent", UserAgent);
            byte[] data = response.ToBytes();
            lock (Lock)
            {
                foreach (string old in answered.Where(a => a.Value.expires < DateTime.UtcNow).Select(a => a.Key).ToList())
                {
                    answered.Remove(old);
                }
                answered[request.Branch + " " + request.Method] = (data, DateTime.UtcNow.AddMilliseconds(TimeoutMs));
            }
            SendRaw(data, request.Source);
        }

        /// <summary>A one-shot timer running the action on a pool thread, exceptions caught.</summary>
        internal static Timer After(int ms, Action action)
        {
            return new Timer(_ => Safe(action), null, ms, Timeout.Infinite);
        }

        /// <summary>Runs stack work or a program callback; an exception is reported, never propagated.</summary>
        internal static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("pjsua2xamarin: " + e);
            }
        }

        private static void ReceiveLoop(Socket s)
        {
            var buffer = new byte[65535];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = s.ReceiveFrom(buffer, ref from);
                }
                catch (SocketException)
                {
                    if (socket != s)
                    {
                        return;
                    }
                    continue; // e.g. an ICMP port unreachable reported on Windows
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Safe(() => Dispatch(SipMessage.Parse(buffer, length, (IPEndPoint)from)));
            }
        }

        private static void Dispatch(SipMessage msg)
        {
            if (msg == null)
            {
                return;
            }
            if (!msg.IsRequest)
            {
                ClientTx tx;
                lock (Lock)
                {
                    Transactions.TryGetValue(msg.Branch + " " + msg.CSeqMethod, out tx);
                }
                tx?.Receive(msg);
                return;
            }
            if (msg.Method == "ACK")
            {
                return;
            }
            Call call;
            Buddy buddy;
            lock (Lock)
            {
                if (answered.TryGetValue(msg.Branch + " " + msg.Method, out var previous))
                {
                    SendRaw(previous.data, msg.Source);
                    return;
                }
                Calls.TryGetValue(msg.CallId, out call);
                Buddies.TryGetValue(msg.CallId, out buddy);
            }
            if (msg.Method == "BYE" && call != null)
            {
                call.OnBye(msg);
            }
            else if (msg.Method == "NOTIFY" && buddy != null)
            {
                buddy.OnNotify(msg);
            }
            else if (msg.Method == "BYE" || msg.Method == "NOTIFY" || msg.Method == "CANCEL")
            {
                Respond(msg, 481, "Call/Transaction Does Not Exist");
            }
            else
            {
                // An incoming INVITE is refused with 501 here, whereas pjsua2 reports it to the
                // account through onIncomingCall.
                Respond(msg, 501, "Not Implemented");
            }
        }
    }
}
