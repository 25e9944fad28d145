// Stands in for the PBX the dispatcher program talks to: the HTTP API (contact list, BLF states,
// configuration reload, hostname), answered in JSON.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Pbx
{
    public sealed partial class PbxServer
    {
        private const string StatusListPrefix = "/api/v2/phone/getstatuslist/";

        private void HttpLoop()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = http.GetContext();
                }
                catch (Exception) when (!http.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception e)
                {
                    Log("HTTP error answering {0}: {1}", context.Request.RawUrl, e.Message);
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            string line = request.HttpMethod + " " + request.RawUrl + " from " + request.RemoteEndPoint;
            int status = 200;
            object result;
            try
            {
                bool get = request.HttpMethod == "GET";
                if (get && path.StartsWith(StatusListPrefix, StringComparison.Ordinal) && path.Length > StatusListPrefix.Length)
                {
                    result = StatusList(path.Substring(StatusListPrefix.Length).Trim('/'));
                }
                else if (request.HttpMethod == "POST" && path == "/api/v2/realtime/getBLF")
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        result = Blf(reader.ReadToEnd());
                    }
                }
                else if (get && (path == "/api/v2/realtime/configure/" || path == "/api/v2/realtime/configure"))
                {
                    result = Reload();
                }
                else if (get && path == "/hostname")
                {
                    lock (gate)
                    {
                        result = new { hostname = directory.Hostname };
                    }
                }
                else
                {
                    status = 404;
                    result = null;
                }
            }
            catch (Exception e)
            {
                status = 500;
                result = new { status = "error", message = e.Message };
            }
            Write(context.Response, status, result);
            Log("HTTP {0} -> {1}", line, status);
        }

        private object StatusList(string extension)
        {
            lock (gate)
            {
                return new
                {
                    data = directory.Extensions.Where(e => e.Number != extension)
                        .Select(e => new { Contact = e.Number, e.Name, e.Department }).ToList(),
                };
            }
        }

        /// <summary>Body "blfList=101,102,..." (the list may be URL-encoded or not).</summary>
        private object Blf(string body)
        {
            string list = body.Split('&')
                .Where(pair => pair.StartsWith("blfList=", StringComparison.Ordinal))
                .Select(pair => WebUtility.UrlDecode(pair.Substring("blfList=".Length)))
                .FirstOrDefault() ?? "";
            lock (gate)
            {
                return list.Split(',').Select(n => n.Trim()).Where(n => directory.Find(n) != null)
                    .Select(n => new { number = n, status = PresenceText(n) }).ToList();
            }
        }

        private object Reload()
        {
            PbxDirectory reloaded = PbxDirectory.Load(options.DirectoryPath);
            lock (gate)
            {
                directory = reloaded;
                PublishPresence();
            }
            return new { status = "success", message = "configuration reloaded: " + reloaded.Extensions.Count + " extensions" };
        }

        private static void Write(HttpListenerResponse response, int status, object result)
        {
            response.StatusCode = status;
            if (result != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
            }
            response.Close();
        }
    }
}
