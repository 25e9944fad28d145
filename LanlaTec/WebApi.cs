/*
 * Counts alerts with severity above 2 from an alert service and collects their IP addresses, and
 * looks up the remote IP address of a phone extension. The alert request sends the bearer token
 * held in Login.token, and on a 401 it refreshes that token once and retries. The refresh tries
 * URLs built from configured hosts in a fixed order, and a single-entry semaphore lets only one
 * refresh run at a time. A successful refresh writes the new token pair back into Login's static
 * fields, which later requests then read. Callers get null (alerts) or an empty string (device IP)
 * instead of exceptions, and static flags keep each outage to a single error log.
 */
using log4net;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Net.Http;
using System.Linq;
using System.Threading;
using LanlaTec;
using System.Data;

namespace LanlaTec
{
    class WebApi
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WebApi));

        /// <summary>
        /// Lets only one refresh run at a time. A caller that was waiting still runs its own
        /// refresh afterwards, using whatever refresh token the previous refresh stored.
        /// </summary>
        private static readonly SemaphoreSlim _tokenRefreshLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// These flags are shared by all calls. Each failure path logs only while its flag is false
        /// and then sets it, and the next success clears it, so a lasting outage produces one log
        /// entry rather than one per poll.
        /// </summary>
        private static bool nmsApiDownLogged = false;
        private static bool isDeviceIPApiDownLogged = false;

        /// <summary>
        /// Returns a summary of alerts with severity above 2, or null on any failure. At most one
        /// token refresh and one retry happen per call.
        /// </summary>
        public static async Task<NmsAlertSummary> GetActiveNmsCountAsync(string apiUrl)
        {
            NmsAlertSummary alertSummary = null;

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // Login.token is read here, at call time, so a refresh made by any earlier
                    // call is already in use.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Login.token);

                    HttpResponseMessage response = await client.GetAsync(apiUrl);

                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        var apiResponse = JsonConvert.DeserializeObject<ApiResponse<NmsAlert>>(content);

                        // With severities 1, 3 and 5, the count is 2 and Names holds the ipAddress
                        // of the two matching alerts. If the body or its data is null, the count
                        // is 0 and Names is an empty list, not null.
                        var matching = apiResponse?.data?.Where(x => x.severity > 2).ToList();

                        alertSummary = new NmsAlertSummary
                        {
                            SeverityCount = matching?.Count ?? 0,
                            Names = matching?.Select(x => x.ipAddress).ToList() ?? new List<string>()
                        };

                        // Clearing the flag lets the next failure be logged again.
                        nmsApiDownLogged = false;
                        return alertSummary;
                    }

                    // Only 401 leads to a refresh. Any other non-OK status goes straight to the
                    // final else branch.
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        log.Info("Unauthorized: Attempting to refresh the token (sendapiRequest) for url:" + apiUrl);
                        string newToken = await GetNewTokenUsingRefreshToken();

                        if (!string.IsNullOrEmpty(newToken))
                        {
                            // The refresh has already written the new token into Login.token
                            // before returning it, so reading the field here sends that same
                            // value.
                            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Login.token);

                            response = await client.GetAsync(apiUrl);

                            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                            {
                                var content = await response.Content.ReadAsStringAsync();
                                var apiResponse = JsonConvert.DeserializeObject<ApiResponse<NmsAlert>>(content);

                                // Filter severity > 2
                                var matching = apiResponse?.data?.Where(x => x.severity > 2).ToList();
                                alertSummary = new NmsAlertSummary
                                {
                                    SeverityCount = matching?.Count ?? 0,
                                    Names = matching?.Select(x => x.ipAddress).ToList() ?? new List<string>()
                                };
                                nmsApiDownLogged = false;
                                return alertSummary;
                            }
                            else
                            {
                                if (!nmsApiDownLogged)
                                {
                                    log.Error($"NMS API failed with status: {response.StatusCode}, Api URL:{apiUrl}");
                                    nmsApiDownLogged = true;
                                }
                                return null;
                            }
                        }
                        else
                        {
                            if (!nmsApiDownLogged)
                            {
                                log.Error("Failed to refresh token.(GetNewTokenUsingRefreshToken)");
                                nmsApiDownLogged = true;
                            }
                            return null;
                        }
                    }
                    else
                    {
                        if (!nmsApiDownLogged)
                        {
                            log.Error($"NMS API failed with status: {response.StatusCode}");
                            nmsApiDownLogged = true;
                        }
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Send, read and deserialize errors all end up here, including errors from the
                // retried request.
                if (!nmsApiDownLogged)
                {
                    log.Error("Error fetching NMS data", ex);
                    nmsApiDownLogged = true;
                }
                return null;
            }
        }

        /// <summary>
        /// Posts the stored refresh token to each candidate URL in turn and returns the first token
        /// found. It returns null when every candidate fails or no candidate is configured.
        /// </summary>
        private static async Task<string> GetNewTokenUsingRefreshToken()
        {
            await _tokenRefreshLock.WaitAsync();
            try
            {
                foreach (var refreshTokenUrl in GetRefreshTokenUrlCandidates())
                {
                    try
                    {
                        string token = null;
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(refreshTokenUrl);
                        request.Method = "POST";

                        request.ContentType = "application/json";
                        // The refresh token goes in a custom "Refresh-Bearer" scheme instead of
                        // Bearer.
                        request.Headers["Authorization"] = "Refresh-Bearer " + Login.refreshToken;

                        using (HttpWebResponse refreshResponse = (HttpWebResponse)request.GetResponse())
                        {
                            // A success status other than 200 falls through with no log, and the
                            // loop moves on to the next URL.
                            if (refreshResponse.StatusCode == HttpStatusCode.OK)
                                using (StreamReader reader = new StreamReader(refreshResponse.GetResponseStream()))
                                {
                                    string json = await reader.ReadToEndAsync();
                                    dynamic tokenResponse = JsonConvert.DeserializeObject(json);

                                    // Reading the response as dynamic means a missing data or
                                    // token member evaluates to null and is logged here, not
                                    // thrown.
                                    if (tokenResponse?.data?.token != null)
                                    {
                                        token = tokenResponse.data.token;
                                        string refreshToken = tokenResponse.data.refreshToken;

                                        Login.token = token;
                                        // Both fields are replaced together, so the next refresh
                                        // sends the refresh token from this response.
                                        Login.refreshToken = refreshToken;

                                        log.Info("Token Refresh Sucessfully");
                                        return token;
                                    }
                                    else
                                    {
                                        log.Error("Token not found in refresh response");
                                    }
                                }
                        }
                    }
                    catch (WebException ex) when (ex.Response is HttpWebResponse response)
                    {
                        log.Error($"HTTP Error (GetNewTokenUsingRefreshToken): {response.StatusCode}, Url:{refreshTokenUrl}");
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            string responseContent = await reader.ReadToEndAsync();
                            log.Error(responseContent);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures with no HTTP response, such as name resolution or connection
                        // errors, are logged per URL and do not stop the loop.
                        log.Error("GetNewTokenUsingRefreshToken Exception for Url:" + refreshTokenUrl, ex);
                    }
                }

                return null;
            }
            finally
            {
                // Releasing in finally keeps a thrown exception or an early return from leaving
                // the lock held.
                _tokenRefreshLock.Release();
            }
        }


        /// <summary>
        /// Sends a request with no authorization header over plain http to port 8991 on the
        /// configured domain. It can return null when the body lacks remoteIpAddress, and an empty
        /// string on failure.
        /// </summary>
        public static async Task<string> GetDssDeviceIP(string extensionNumber)
        {
            try
            {
                String getDeviceIPApi = "http://" + ConfigureProperties.domain + ":8991/imsv2/getextensiondetail/" + extensionNumber;

                using (var client = new System.Net.Http.HttpClient())
                {
                    var responseData = await client.GetAsync(getDeviceIPApi);

                    if (responseData.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var content = await responseData.Content.ReadAsStringAsync();
                        PhoneExtensionDTO phoneExtensionDTO = JsonConvert.DeserializeObject<PhoneExtensionDTO>(content);
                        // Only the OK path clears the flag, so an error is logged again once a
                        // later call fails.
                        isDeviceIPApiDownLogged = false;
                        return phoneExtensionDTO?.remoteIpAddress;
                    }
                    else
                    {
                        if (!isDeviceIPApiDownLogged)
                        {
                            log.Error($"API '/imsv2/getextensiondetail/' failed with status: {responseData.StatusCode}");
                            isDeviceIPApiDownLogged = true;
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                if (!isDeviceIPApiDownLogged)
                {
                    log.Error("Error fetching DssDeviceIP data", ex);
                    isDeviceIPApiDownLogged = true;
                }
                return "";
            }
        }

        /// <summary>
        /// Candidate order is active registrar, domain, secondary, then primary. Blank values are
        /// skipped and duplicates are dropped, so if activeRegistrarIp equals domain, only one URL
        /// comes from the two.
        /// </summary>
        private static List<string> GetRefreshTokenUrlCandidates()
        {
            var urls = new List<string>();

            AddRefreshTokenUrl(urls, ConfigureProperties.activeRegistrarIp);
            AddRefreshTokenUrl(urls, ConfigureProperties.domain);
            AddRefreshTokenUrl(urls, ConfigureProperties.registrarSecondaryIp);
            AddRefreshTokenUrl(urls, ConfigureProperties.registrarPrimaryIp);

            return urls;
        }

        private static void AddRefreshTokenUrl(List<string> urls, string server)
        {
            if (string.IsNullOrWhiteSpace(server))
            {
                return;
            }

            // The server value is trimmed first, so hosts that differ only by surrounding spaces
            // or letter case produce one URL.
            var url = "https://" + server.Trim() + "/services/api/v2/user/refreshToken";
            if (!urls.Any(u => string.Equals(u, url, StringComparison.OrdinalIgnoreCase)))
            {
                urls.Add(url);
            }
        }
    }

    /// <summary>
    /// Wraps a list response. Only data is read here; status and message fields are deserialized
    /// but left unused.
    /// </summary>
    public class ApiResponse<T>
    {
        public string status { get; set; }
        public string message { get; set; }
        public string messageDetail { get; set; }
        public List<T> data { get; set; }
    }

    /// <summary>
    /// Only severity (for the above-2 filter) and ipAddress (for the summary) are used by the code
    /// shown.
    /// </summary>
    public class NmsAlert
    {
        public int severity { get; set; }
        public string serviceCode { get; set; }
        public string imageName { get; set; }
        public string categoryCode { get; set; }        
        public long alertGeneratedOn { get; set; }        
        public string name { get; set; }
        public int id { get; set; }
        public string ipAddress { get; set; }
    }

    /// <summary>
    /// The lookup reads only remoteIpAddress from this object.
    /// </summary>
    public class PhoneExtensionDTO
    {
        public string extension { get; set; }
        public string remoteIpAddress { get; set; }
        public string lastRegisterTime { get; set; }
        public long expireToken { get; set; }
        public string expiresAt { get; set; }
        public string registerIp { get; set; }
        public string registerTransport { get; set; }
        public string status { get; set; }        
    }

    /// <summary>
    /// Names holds the IP addresses of the matching alerts, not their name fields.
    /// </summary>
    public class NmsAlertSummary
    {
        public int SeverityCount { get; set; }
        public List<string> Names { get; set; }
    }
}
