// Stand-in for the map servers that the program calls by three host names: the map server's WMS
// (/geoserver/wms, tiled /geoserver/gwc/service/wms), routing (/geoapi/shortestroute,
// /geoapi/quickestroute, /geoapi/isochrone) and geocoding (/geoapi/geocodetxt, geocode,
// revgeocode, findforestdist, findforestno, findmilestone, forestairbases,
// sumallforestairbases, prm/spageocode). One HTTP listener answers them all by path, whatever
// host a request names, on every port it is given; it also answers requests sent to it as a
// proxy (an absolute URL in the request line), so the program's proxy setting may point at it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MapServer
{
    public class MapHttpServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly WmsService wms;
        private readonly RoutingService routing;
        private readonly GeocodingService geocoding;

        /// <summary>A port of 0 takes a free one (see Ports).</summary>
        public MapHttpServer(string dataDirectory, params int[] ports)
        {
            var data = new MapData(dataDirectory);
            wms = new WmsService(data);
            routing = new RoutingService(data);
            geocoding = new GeocodingService(data);
            Ports = ports.Select(port => port != 0 ? port : FreePort()).ToArray();
            foreach (int port in Ports)
                listener.Prefixes.Add("http://*:" + port + "/");
        }

        public int[] Ports { get; private set; }

        public TextWriter Log { get; set; }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "MapServer" }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path;
            Dictionary<string, string> query;
            SplitUrl(context.Request.RawUrl, out path, out query);
            try
            {
                Reply reply = Handle(path, query);
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                Log?.WriteLine("{0} {1} {2}", reply.Status, context.Request.RawUrl, reply.Body.Length);
            }
            catch (Exception ex)
            {
                Log?.WriteLine("500 {0} {1}", context.Request.RawUrl, ex);
                try { context.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        private Reply Handle(string path, Dictionary<string, string> query)
        {
            if (path.EndsWith("/wms"))
                return wms.Handle(query, path.Contains("/gwc/"));
            const string GeoApi = "/geoapi/";
            int geoApi = path.IndexOf(GeoApi, StringComparison.Ordinal);
            if (geoApi >= 0)
            {
                string method = path.Substring(geoApi + GeoApi.Length);
                XElement answer = routing.Handle(method, query) ?? geocoding.Handle(method, query);
                if (answer != null)
                    return Reply.Xml(answer, "text/xml; charset=utf-8");
            }
            return new Reply(404, "text/plain", Encoding.UTF8.GetBytes("Not found: " + path));
        }

        /// <summary>
        /// The path (lower case, without a host of a proxy request) and the query's parameters
        /// (names in lower case, values unescaped as UTF-8; '+' is a space).
        /// </summary>
        public static void SplitUrl(string rawUrl, out string path, out Dictionary<string, string> query)
        {
            int mark = rawUrl.IndexOf('?');
            path = mark >= 0 ? rawUrl.Substring(0, mark) : rawUrl;
            int scheme = path.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
            {
                int slash = path.IndexOf('/', scheme + 3);
                path = slash >= 0 ? path.Substring(slash) : "/";
            }
            path = Uri.UnescapeDataString(path).TrimEnd('/').ToLowerInvariant();
            query = new Dictionary<string, string>();
            if (mark < 0)
                return;
            foreach (string pair in rawUrl.Substring(mark + 1).Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int equals = pair.IndexOf('=');
                string name = Unescape(equals >= 0 ? pair.Substring(0, equals) : pair).ToLowerInvariant();
                query[name] = equals >= 0 ? Unescape(pair.Substring(equals + 1)) : string.Empty;
            }
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    public class Reply
    {
        public Reply(int status, string contentType, byte[] body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }

        public int Status { get; private set; }
        public string ContentType { get; private set; }
        public byte[] Body { get; private set; }

        public static Reply Xml(XElement root, string contentType)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                    new XDocument(new XDeclaration("1.0", "UTF-8", null), root).Save(writer);
                return new Reply(200, contentType, stream.ToArray());
            }
        }
    }
}
