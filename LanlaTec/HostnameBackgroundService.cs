/*
 * Fetches the server's host name over HTTP and publishes it to ConfigureProperties.serverHostName
 * and the dashboard, both once after registration and then on a fixed interval.
 * TriggerOnRegistration starts the service once: it marks a request as pending, creates the poll
 * timer, subscribes to network status changes and fetches right away if the network is up. Poll
 * ticks and network-up events all funnel into ExecutePendingRequestAsync, which consumes the
 * shared _pendingRequest flag under _stateLock. A request made while offline therefore waits and
 * fires once on reconnect. FetchHostNameAsync lets only one HTTP request run at a time, picks the
 * target from the registrar settings, and accepts either a JSON or a plain-text body.
 */
using log4net;
using Newtonsoft.Json.Linq;
using pjsua2xamarin;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace LanlaTec
{
    public sealed class HostnameBackgroundService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HostnameBackgroundService));
        private static readonly Lazy<HostnameBackgroundService> _instance =
            new Lazy<HostnameBackgroundService>(() => new HostnameBackgroundService());

        /// <summary>
        /// Shared by every fetch. A request that passes 5 seconds ends in an exception, which
        /// FetchHostNameAsync catches and logs.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(5)
        };

        private Timer _pollTimer;
        /// <summary>
        /// Holds 0 or 1 and is swapped with Interlocked; it is 1 while a fetch is in flight.
        /// </summary>
        private int _requestInProgress;
        /// <summary>
        /// When true, a fetch is owed. Registration, every tick and an offline skip set it; only
        /// ExecutePendingRequestAsync and Stop clear it.
        /// </summary>
        private bool _pendingRequest;
        private bool _networkHandlerAttached;
        /// <summary>
        /// True from timer creation until Stop; it makes repeat TriggerOnRegistration calls return
        /// early.
        /// </summary>
        private bool _serviceStarted;
        private readonly object _stateLock = new object();
        /// <summary>
        /// Used only so the host name is logged when it changes, not on every poll.
        /// </summary>
        private string _lastHostName = string.Empty;

        public static HostnameBackgroundService Instance => _instance.Value;

        private HostnameBackgroundService()
        {
        }

        public void TriggerOnRegistration()
        {
            lock (_stateLock)
            {
                // Returns before setting the pending flag, so repeat registrations while the
                // service runs add no extra fetch.
                if (_serviceStarted)
                {
                    return;
                }
                _pendingRequest = true;
            }

            EnsurePollingTimer();
            EnsureNetworkHandler();

            if (!NetworkMonitor.Instance.IsNetworkUp)
            {
                log.Info("Hostname API request queued. Waiting for network availability.");
                return;
            }

            // The task is not awaited, so this method returns at the first await; errors inside
            // the fetch are caught and logged there.
            ExecutePendingRequestAsync();
        }

        public void Stop()
        {
            try
            {
                if (_networkHandlerAttached)
                {
                    NetworkMonitor.Instance.OnNetworkStatusChanged -= HandleNetworkStatusChanged;
                    _networkHandlerAttached = false;
                }

                _pollTimer?.Dispose();
                _pollTimer = null;
                // Clearing _serviceStarted lets a later TriggerOnRegistration build a new timer
                // and subscribe again.
                lock (_stateLock)
                {
                    _pendingRequest = false;
                    _serviceStarted = false;
                }
                log.Info("Hostname background service stopped.");
            }
            catch (Exception ex)
            {
                log.Error("Error while stopping hostname background service.", ex);
            }
        }

        private void EnsureNetworkHandler()
        {
            if (_networkHandlerAttached)
            {
                return;
            }

            NetworkMonitor.Instance.OnNetworkStatusChanged += HandleNetworkStatusChanged;
            _networkHandlerAttached = true;
        }

        private void EnsurePollingTimer()
        {
            lock (_stateLock)
            {
                if (_serviceStarted)
                {
                    return;
                }

                // A zero or negative setting falls back to 30 seconds. The first tick comes one
                // interval later; the immediate fetch comes from TriggerOnRegistration.
                int intervalSeconds = ConfigureProperties.HOSTNAME_POLL_SECONDS > 0 ? ConfigureProperties.HOSTNAME_POLL_SECONDS : 30;
                _pollTimer = new Timer(OnPollTimerTick, null, TimeSpan.FromSeconds(intervalSeconds), TimeSpan.FromSeconds(intervalSeconds));
                _serviceStarted = true;
                log.InfoFormat("Hostname background service started. Interval={0}s", intervalSeconds);
            }
        }

        private void OnPollTimerTick(object state)
        {
            lock (_stateLock)
            {
                // The tick marks a request pending even when offline, so the next network-up event
                // performs it.
                _pendingRequest = true;
            }

            if (!NetworkMonitor.Instance.IsNetworkUp)
            {
                return;
            }

            ExecutePendingRequestAsync();
        }

        private void HandleNetworkStatusChanged(bool isNetworkUp)
        {
            // A drop in the network does nothing here; any pending request stays queued for the
            // next up event.
            if (!isNetworkUp)
            {
                return;
            }

            ExecutePendingRequestAsync();
        }

        private async Task ExecutePendingRequestAsync()
        {
            bool shouldExecute;
            lock (_stateLock)
            {
                // The flag is read and cleared in one lock, so a tick and a network event racing
                // each other cannot both consume the same request.
                shouldExecute = _pendingRequest;
                if (shouldExecute)
                {
                    _pendingRequest = false;
                }
            }

            if (!shouldExecute)
            {
                return;
            }

            await FetchHostNameAsync().ConfigureAwait(false);
        }

        private async Task FetchHostNameAsync()
        {
            // If a fetch is already running, this call returns. The caller has already cleared the
            // pending flag, so this request is not restored.
            if (Interlocked.Exchange(ref _requestInProgress, 1) == 1)
            {
                return;
            }

            try
            {
                // The network is checked again here, because it may have dropped since the
                // caller's check; the request is re-queued so that a network-up event retries it.
                if (!NetworkMonitor.Instance.IsNetworkUp)
                {
                    log.Info("Hostname API request skipped because network is unavailable.");
                    lock (_stateLock)
                    {
                        _pendingRequest = true;
                    }
                    return;
                }

                string server = ResolveHostNameServer();
                Uri uri = BuildHostNameUri(server);
                // A null URI means there is no configured server or the value is invalid. The call
                // ends without re-queueing, so the next try waits for the next tick.
                if (uri == null)
                {
                    return;
                }

                using (HttpResponseMessage response = await _httpClient.GetAsync(uri).ConfigureAwait(false))
                {
                    // On a non-success status, the previous host name stays in place until a later
                    // poll succeeds.
                    if (!response.IsSuccessStatusCode)
                    {
                        log.WarnFormat("Hostname API call failed with status {0} for URL {1}", response.StatusCode, uri);
                        return;
                    }

                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    string hostName = ExtractHostName(body?.Trim());
                    if (string.IsNullOrWhiteSpace(hostName))
                    {
                        return;
                    }

                    // Stored and pushed to the dashboard on every successful poll, even when
                    // unchanged; only the log line depends on a change.
                    ConfigureProperties.serverHostName = hostName;
                    if (!string.Equals(hostName, _lastHostName, StringComparison.Ordinal))
                    {
                        _lastHostName = hostName;
                        log.InfoFormat("Current server host name: {0}", hostName);
                    }
                    TelephonyApplication.dashBoard?.updateHostName(hostName);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error while polling host name from server.", ex);
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so later fetches
                // are never blocked.
                Interlocked.Exchange(ref _requestInProgress, 0);
            }
        }

        private static Uri BuildHostNameUri(string configuredDomain)
        {
            if (string.IsNullOrWhiteSpace(configuredDomain))
            {
                return null;
            }

            string target = configuredDomain.Trim();
            if (!target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
                !target.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                target = "http://" + target;
            }

            if (!Uri.TryCreate(target, UriKind.Absolute, out var baseUri))
            {
                log.WarnFormat("Invalid domain configured for hostname polling: {0}", configuredDomain);
                return null;
            }

            return new Uri(baseUri, "/hostname");
        }

        /// <summary>
        /// With no secondary registrar, the primary is used, or the domain if the primary is blank.
        /// With a secondary configured, the active registrar wins, then the domain, then the
        /// primary. The result may be null or blank; BuildHostNameUri treats that as no server.
        /// </summary>
        private static string ResolveHostNameServer()
        {
            string primary = ConfigureProperties.registrarPrimaryIp?.Trim() ?? string.Empty;
            string secondary = ConfigureProperties.registrarSecondaryIp?.Trim() ?? string.Empty;

            if (string.IsNullOrWhiteSpace(secondary))
            {
                if (string.IsNullOrWhiteSpace(primary))
                {
                    return ConfigureProperties.domain;
                }
                return primary;
            }

            if (!string.IsNullOrWhiteSpace(ConfigureProperties.activeRegistrarIp))
            {
                return ConfigureProperties.activeRegistrarIp.Trim();
            }

            if (!string.IsNullOrWhiteSpace(ConfigureProperties.domain))
            {
                return ConfigureProperties.domain.Trim();
            }

            return primary;
        }

        /// <summary>
        /// A body starting with { is read as JSON, and anything else is taken as plain text.
        /// </summary>
        private static string ExtractHostName(string responseBody)
        {
            if (string.IsNullOrWhiteSpace(responseBody))
            {
                return string.Empty;
            }

            string candidate = responseBody.Trim();
            if (candidate.StartsWith("{", StringComparison.Ordinal))
            {
                try
                {
                    var obj = JObject.Parse(candidate);
                    // The ?? operator skips only missing keys, not blank values. For
                    // {"hostname":"","name":"x"}, the chain picks the empty hostname and the
                    // method returns empty rather than x.
                    string fromJson = obj.Value<string>("hostname") ??
                                      obj.Value<string>("hostName") ??
                                      obj.Value<string>("name");
                    if (!string.IsNullOrWhiteSpace(fromJson))
                    {
                        return fromJson.Trim();
                    }
                }
                catch
                {
                }
                // Invalid JSON, or an object with no usable key, yields empty and is not re-read
                // as plain text.
                return string.Empty;
            }

            // Strips one pair of surrounding double quotes, so "pbx1" in quotes becomes pbx1, and
            // a body of just two quotes becomes empty.
            if (candidate.Length >= 2 && candidate.StartsWith("\"", StringComparison.Ordinal) && candidate.EndsWith("\"", StringComparison.Ordinal))
            {
                candidate = candidate.Substring(1, candidate.Length - 2);
            }

            return candidate;
        }
    }
}
