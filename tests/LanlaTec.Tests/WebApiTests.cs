/*
 * Runs WebApi against short-lived servers on loopback addresses. Each server is a TcpListener that
 * reads the request line and headers, asks a function for a status and JSON body, and answers with
 * the connection closed. The tests set the static Login.token and Login.refreshToken,
 * ConfigureProperties.activeRegistrarIp and the ServicePointManager certificate check, all shared
 * by the whole process. Finally blocks restore the registrar address and the check and stop every
 * listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Xunit;

namespace LanlaTec.Tests
{
    /// <summary>
    /// J14: WebApi against a small HTTP listener of the test's own, standing for the NMS, the
    /// token service and the device-IP service.
    /// </summary>
    [Collection("App")]
    public class WebApiTests
    {
        private const string Alerts = "{\"data\":[{\"severity\":3,\"ipAddress\":\"10.1.0.3\"},{\"severity\":2,\"ipAddress\":\"10.1.0.2\"},{\"severity\":5,\"ipAddress\":\"10.1.0.5\"}]}";

        /// <summary>
        /// A request as the test's server saw it.
        /// </summary>
        private class Request
        {
            public string Method;
            public string Path;
            public string Authorization;
        }

        /// <summary>
        /// Serves each request on address:port with the answer for its method, path and
        /// Authorization header, over TLS with this certificate when one is given. A plain TCP server,
        /// because Mono's HttpListener refuses the body-less POST that WebApi sends for a token
        /// refresh (411).
        /// </summary>
        private static TcpListener Serve(string address, int port, Func<Request, Tuple<int, string>> answer, X509Certificate2 certificate = null)
        {
            // Binds at once, so a port already in use fails the test here rather than inside the
            // thread.
            var listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            // A background thread, so it never keeps the test process alive; it serves one client
            // at a time.
            new Thread(() =>
            {
                try
                {
                    // Loops until Stop makes AcceptTcpClient throw, which the catch below takes as
                    // the end.
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (Stream stream = certificate == null ? (Stream)client.GetStream() : new SslStream(client.GetStream()))
                        {
                            (stream as SslStream)?.AuthenticateAsServer(certificate);
                            var reader = new StreamReader(stream, Encoding.ASCII);
                            // The request line is "METHOD PATH VERSION"; only the first two parts
                            // are kept.
                            string[] first = reader.ReadLine().Split(' ');
                            var request = new Request { Method = first[0], Path = first[1] };
                            // Headers end at the first empty line; only Authorization is kept, and
                            // any body is never read.
                            for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                            {
                                if (line.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase))
                                {
                                    request.Authorization = line.Substring("Authorization:".Length).Trim();
                                }
                            }
                            Tuple<int, string> reply = answer(request);
                            byte[] body = Encoding.UTF8.GetBytes(reply.Item2);
                            // Content-Length and Connection: close tell the client where the body
                            // ends and that the connection is not reused, since each client is
                            // disposed after one answer.
                            byte[] head = Encoding.ASCII.GetBytes($"HTTP/1.1 {reply.Item1} X\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(body, 0, body.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// Plays both services: the refresh path accepts only a POST carrying the first refresh
        /// token and returns a new token pair. Every other path needs the new token, or gets 401.
        /// </summary>
        private static Tuple<int, string> Nms(Request request)
        {
            if (request.Path == "/services/api/v2/user/refreshToken")
            {
                return request.Method == "POST" && request.Authorization == "Refresh-Bearer r1"
                    ? Tuple.Create(200, "{\"data\":{\"token\":\"fresh\",\"refreshToken\":\"r2\"}}")
                    : Tuple.Create(401, "");
            }
            return request.Authorization == "Bearer fresh" ? Tuple.Create(200, Alerts) : Tuple.Create(401, "");
        }

        [Fact]
        public void TheNmsCountHoldsTheAlertsOverSeverityTwo()
        {
            // Port 80 lets the URL below leave the port out.
            TcpListener nms = Serve("127.0.0.3", 80, Nms);
            try
            {
                // The token is already the one Nms accepts, so no refresh is needed.
                Login.token = "fresh";
                NmsAlertSummary summary = WebApi.GetActiveNmsCountAsync("http://127.0.0.3/nms/alerts").Result;
                Assert.Equal(2, summary.SeverityCount);
                Assert.Equal(new[] { "10.1.0.3", "10.1.0.5" }, summary.Names);
            }
            finally
            {
                nms.Stop();
            }
        }

        /// <summary>
        /// The token service answers only over TLS, with a certificate that this test alone trusts.
        /// </summary>
        [Fact]
        public void AnExpiredTokenIsRefreshedOverTlsAndTheRequestRetried()
        {
            string active = ConfigureProperties.activeRegistrarIp;
            var certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nms.pfx"), "");
            // This listener answers only the alerts path, so the refresh can succeed only against
            // the TLS listener on port 443.
            TcpListener nms = Serve("127.0.0.3", 80, request => request.Path == "/nms/alerts" ? Nms(request) : Tuple.Create(404, ""));
            TcpListener tokens = Serve("127.0.0.3", 443, Nms, certificate);
            // Accepts only the test certificate, by comparing its hash with the file's thumbprint;
            // the callback is process-wide, hence the reset below.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) => cert.GetCertHashString() == certificate.Thumbprint;
            try
            {
                // The refresh is sent to the active registrar address, pointed here at the
                // listeners.
                ConfigureProperties.activeRegistrarIp = "127.0.0.3";
                Login.token = "expired";
                Login.refreshToken = "r1";
                // "expired" gets 401, so WebApi refreshes with r1 and retries with "fresh", which
                // the alerts path accepts.
                NmsAlertSummary summary = WebApi.GetActiveNmsCountAsync("http://127.0.0.3/nms/alerts").Result;
                Assert.Equal(2, summary.SeverityCount);
                // Both new tokens are stored on Login for later requests.
                Assert.Equal("fresh", Login.token);
                Assert.Equal("r2", Login.refreshToken);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
                ConfigureProperties.activeRegistrarIp = active;
                nms.Stop();
                tokens.Stop();
            }
        }

        [Fact]
        public void TheDeviceIpComesFromTheExtensionDetail()
        {
            // Listens on the PBX address at port 8991 and knows only extension 101.
            TcpListener devices = Serve(AppFixture.PbxAddress, 8991, request =>
                request.Path == "/imsv2/getextensiondetail/101"
                    ? Tuple.Create(200, "{\"extension\":\"101\",\"remoteIpAddress\":\"10.2.0.101\"}")
                    : Tuple.Create(404, ""));
            try
            {
                Assert.Equal("10.2.0.101", WebApi.GetDssDeviceIP("101").Result);
                // A 404 from the service gives an empty string, not an error.
                Assert.Equal("", WebApi.GetDssDeviceIP("199").Result);
            }
            finally
            {
                devices.Stop();
            }
        }
    }
}
