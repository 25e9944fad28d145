/*
 * Tracks whether the registrar side of the network answers and reports changes. Start launches a
 * background thread that, every keepalivetimer seconds, pings the active registrar or the domain.
 * If that ping fails and a secondary registrar is configured, the thread pings the other registrar
 * and switches registrars when only that one answers. The result is stored in IsNetworkUp under
 * _lock, and OnNetworkStatusChanged is raised on the monitor thread only when the value differs
 * from the stored one. Consumers such as HostnameBackgroundService read IsNetworkUp directly and
 * react to the event.
 */
using log4net;
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace LanlaTec
{
    public sealed class NetworkMonitor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(NetworkMonitor));
        private static readonly Lazy<NetworkMonitor> _instance =
            new Lazy<NetworkMonitor>(() => new NetworkMonitor());

        private Thread _monitorThread;
        private bool _running = false;
        private bool _lastStatus;
        /// <summary>
        /// Read once when the instance is built, in seconds: "15" gives 15000 ms. A non-numeric
        /// setting makes int.Parse throw during construction, so accessing Instance throws.
        /// </summary>
        private int _checkIntervalMs = int.Parse(ConfigureProperties.keepalivetimer) * 1000;
        private readonly object _lock = new object();

        public static NetworkMonitor Instance => _instance.Value;

        // Public event to notify subscribers
        public event Action<bool> OnNetworkStatusChanged;

        // Current network status (thread-safe)
        public bool IsNetworkUp
        {
            get
            {
                lock (_lock)
                    return _lastStatus;
            }
            private set
            {
                lock (_lock)
                    _lastStatus = value;
            }
        }

        private NetworkMonitor()
        {
            // Starts from the operating system's availability flag rather than a ping. If the OS
            // reports up but no registrar answers, the first loop pass flips the value to false
            // and raises the event.
            _lastStatus = NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Starts the background monitoring thread (if not already running)
        /// </summary>
        public void Start()
        {
            // A second Start while the loop runs is a no-op.
            if (_running)
                return;

            _running = true;
            _monitorThread = new Thread(MonitorNetwork)
            {
                IsBackground = true
            };
            _monitorThread.Start();
        }

        /// <summary>
        /// Stops the background monitoring thread
        /// </summary>
        public void Stop()
        {
            // Join waits out the current pass, which can include two 2000 ms ping timeouts plus
            // the full sleep, so Stop can block for about the keepalive interval plus 4 seconds.
            _running = false;
            _monitorThread?.Join();
        }

        /// <summary>
        /// Continuously checks network availability
        /// </summary>
        private void MonitorNetwork()
        {
            while (_running)
            {
                // The check comes before the sleep, so the first ping happens as soon as the
                // thread starts.
                bool currentStatus = CheckNetworkAvailabilityWithPing();

                if (currentStatus != IsNetworkUp)
                {
                    IsNetworkUp = currentStatus;
                    // Handlers run synchronously on this thread before the sleep, so a slow
                    // handler delays the next check.
                    OnNetworkStatusChanged?.Invoke(currentStatus);
                }

                Thread.Sleep(_checkIntervalMs);
            }
        }

        private bool CheckNetworkAvailability()
        {
            try
            {
                foreach (NetworkInterface iface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (iface.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                        iface.NetworkInterfaceType == NetworkInterfaceType.Tunnel ||
                        iface.NetworkInterfaceType == NetworkInterfaceType.Unknown)
                        continue;

                    if (iface.OperationalStatus != OperationalStatus.Up)
                        continue;

                    var props = iface.GetIPProperties();

                    // Check IPv4 — ignore APIPA (169.254.x.x)
                    bool hasValidIPv4 = false;
                    foreach (var ipInfo in props.UnicastAddresses)
                    {
                        IPAddress ip = ipInfo.Address;
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                            !IPAddress.IsLoopback(ip))
                        {
                            byte[] bytes = ip.GetAddressBytes();
                            if (!(bytes[0] == 169 && bytes[1] == 254))
                            {
                                hasValidIPv4 = true;
                                break;
                            }
                        }
                    }

                    if (!hasValidIPv4)
                        continue;

                    // Check for a valid IPv4 default gateway (ignore APIPA)
                    bool hasGateway = false;
                    foreach (var gateway in props.GatewayAddresses)
                    {
                        IPAddress gatewayIp = gateway.Address;
                        if (gatewayIp != null &&
                            gatewayIp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            byte[] bytes = gatewayIp.GetAddressBytes();
                            if (!(bytes[0] == 169 && bytes[1] == 254))
                            {
                                hasGateway = true;
                                break;
                            }
                        }
                    }

                    if (!hasGateway)
                        continue;

                    // All checks passed: the network is active

                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in CheckNetworkAvailability function Error:{0}", ex));
            }

            return false;
        }

        /// <summary>
        /// Only the ping path is used; the adapter check is not consulted.
        /// </summary>
        private bool CheckNetworkAvailabilityWithPing()
        {
            return IsInternetReachable(2000);
        }

        /// <summary>
        /// The first ping goes to the active registrar, or to the domain if none is active. On
        /// failure, with a secondary configured, the other registrar is tried. If the pinged host
        /// equals the primary (case-insensitive), the secondary is tried; otherwise the primary is
        /// tried, which covers both a switched-over state and the domain fallback.
        /// </summary>
        private bool IsInternetReachable(int timeoutMs = 2000)
        {
            try
            {
                // Ping the active registrar, falling back to the configured domain
                string primaryHost = ConfigureProperties.activeRegistrarIp;
                if (string.IsNullOrWhiteSpace(primaryHost))
                {
                    primaryHost = ConfigureProperties.domain;
                }

                if (TryPingHost(primaryHost, timeoutMs))
                {
                    return true;
                }

                string primary = ConfigureProperties.registrarPrimaryIp;
                string secondary = ConfigureProperties.registrarSecondaryIp;
                if (string.IsNullOrWhiteSpace(secondary))
                {
                    return false;
                }

                string alternateHost = string.Equals(primaryHost, primary, StringComparison.OrdinalIgnoreCase)
                    ? secondary
                    : primary;

                if (string.IsNullOrWhiteSpace(alternateHost))
                {
                    return false;
                }

                if (TryPingHost(alternateHost, timeoutMs))
                {
                    // The switch happens on the monitor thread before the status is stored, so
                    // subscribers see the network as up only after failover.
                    TelephonyApplication.SwitchPrimarySecondaryRegistrar("network monitor failover");
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Error in IsInternetReachable function Error:{0}", ex));
                return false;
            }
        }

        private bool TryPingHost(string host, int timeoutMs)
        {
            // A blank host counts as unreachable without sending a ping.
            if (string.IsNullOrWhiteSpace(host))
            {
                return false;
            }

            using (Ping ping = new Ping())
            {
                // Send throws for an unresolvable host (PingException, under Mono SocketException),
                // which counts as no answer, so the caller still tries the other registrar.
                try
                {
                    PingReply reply = ping.Send(host, timeoutMs);
                    // Any status other than Success, such as a timeout, counts as no answer.
                    return reply != null && reply.Status == IPStatus.Success;
                }
                catch (Exception ex) when (ex is PingException || ex is System.Net.Sockets.SocketException)
                {
                    return false;
                }
            }
        }

    }
}
