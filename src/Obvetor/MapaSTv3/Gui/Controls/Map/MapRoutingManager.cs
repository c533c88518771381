/*
 * Requests routes and drive-time areas from an HTTP geo service and keeps the routing and
 * service-area layers of the viewer's internal overlay in step. FindRoute and FindServiceArea fill
 * missing inputs from those layers and keep the busy appearance on while they work. They call Core
 * methods that build a URL, fetch the XML response and parse its first row, and then raise the
 * matching event. RouteKind and PspIsochrone choose the endpoint and the response element, and
 * WriteXml and ReadXml save and restore them.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Core.Web;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public class MapRoutingManager : IXmlSerializable {

        public event EventHandler<ReadOnlyValueEventArgs<RoutingResult>> RouteFound;
        public event EventHandler<ReadOnlyValueEventArgs<ServiceAreaResult>> ServiceAreaFound;

        private const string REQUEST_ACCEPT = "*/*";
        /// <summary>
        /// The route URLs take the service root, then the start X and Y as lon and lat, then the
        /// end X and Y, with epsg=2180 sent as the coordinate system of the points.
        /// </summary>
        private const string FASTEST_ROUTE_URL_FORMAT = "{0}/geoapi/quickestroute?start_lon={1}&start_lat={2}&stop_lon={3}&stop_lat={4}&epsg=2180";
        private const string SHORTEST_ROUTE_URL_FORMAT = "{0}/geoapi/shortestroute?start_lon={1}&start_lat={2}&stop_lon={3}&stop_lat={4}&epsg=2180";
        /// <summary>
        /// The isochrone URL takes the root, the start X and Y, the driving time in minutes and 1
        /// or 0 for the psp flag, while the concave value stays fixed.
        /// </summary>
        private const string ISOCHRONE_URL_FORMAT = "{0}/geoapi/isochrone?start_lon={1}&start_lat={2}&driving_time={3}&concave=0.7&epsg=2180&psp={4}";

        private string urlRoot;
        private WinformsMapEx mapViewer;

        private RouteKind routeKind = RouteKind.Shortest;
        private bool pspIsochrone = true;

        public MapRoutingManager(WinformsMapEx mapViewer, string urlRoot) {
            this.mapViewer = mapViewer;
            this.urlRoot = urlRoot;
        }

        public WinformsMapEx MapViewer {
            get { return mapViewer; }
            set { mapViewer = value; }
        }

        [DefaultValue(RouteKind.Shortest)]
        public RouteKind RouteKind {
            get { return routeKind; }
            set { routeKind = value; }
        }

        [DefaultValue(true)]
        public bool PspIsochrone {
            get { return pspIsochrone; }
            set { pspIsochrone = value; }
        }

        /// <summary>
        /// A null routePoints falls back to the points currently on the routing layer. A missing
        /// start or end point arrives as ArgumentNullException and becomes an information message,
        /// and any other exception becomes a warning. Service and parse failures are caught inside
        /// FindRouteCore, so in that case RouteFound is still raised with a null value and null is
        /// returned. The busy appearance is reset in finally on every path.
        /// </summary>
        public RoutingResult FindRoute(RoutePoints routePoints) {
            if (routePoints == null) {
                routePoints = mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.GetRoutePoints();
            }

            try {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                RoutingResult result = FindRouteCore(routePoints);
                OnRouteFound(new ReadOnlyValueEventArgs<RoutingResult>(result));
                return result;
            } catch (ArgumentNullException ex) {
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Information, "Nie wybrano punktów trasy.");
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Warning, "Wyznaczanie trasy zakończyło się niepowodzeniem.");
            } finally {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }

            return null;
        }

        /// <summary>
        /// Measures each feature's distance to startPoint in meters using the viewer's map unit,
        /// keeps those at or under the threshold and sorts them nearest first. Example: distances
        /// 50, 100 and 120 with a threshold of 100 keep the first two. Passing the same feature
        /// twice makes ToDictionary throw on the duplicate key.
        /// </summary>
        public Dictionary<Feature, double> GetNearestFeatures(PointShape startPoint, IEnumerable<Feature> features, double distanceThresholdInMeters) {
            var featuresAndDistances = features
                .Select(feature => new { feature = feature, distance = feature.GetShape().GetDistanceTo(startPoint, (GeographyUnit)mapViewer.MapUnit, DistanceUnit.Meter) })
                .Where(a => a.distance <= distanceThresholdInMeters)
                .Select(a => new { feature = a.feature, distance = a.distance })
                .OrderBy(item => item.distance);

            return featuresAndDistances.ToDictionary(item => item.feature, item => item.distance);
        }

        public void ClearRoutes(bool clearRoutePoints) {
            ClearRoutes(clearRoutePoints, true);
        }

        /// <summary>
        /// Removes every route and the route description. Route points are cleared with refresh
        /// off, so at most one refresh happens, and it happens here when refresh is true.
        /// </summary>
        public void ClearRoutes(bool clearRoutePoints, bool refresh) {
            mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.Routes.Clear();
            mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.RouteDescription = null;

            if (clearRoutePoints) {
                ClearRoutePoints(false);
            }

            if (refresh) {
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
            }
        }

        public void ClearRoutePoints(bool refresh) {
            mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint = null;
            mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.EndPoint = null;
            mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.RouteDescription = null;

            if (refresh) {
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
            }
        }

        /// <summary>
        /// A null startPoint falls back to the routing layer's start point, not the service-area
        /// layer's. ParamName tells the ArgumentNullException cases apart: "startPoint" and
        /// "minutes" each show their own information message, and any other name shows nothing. As
        /// with routes, a service failure gives a null result that is still passed to
        /// ServiceAreaFound.
        /// </summary>
        public ServiceAreaResult FindServiceArea(PointShape startPoint, int minutes) {
            if (startPoint == null) {
                startPoint = mapViewer.OverlaysManager.InternalOverlay.RoutingLayer.StartPoint;
            }

            try {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = true;
                ServiceAreaResult result = FindServiceAreaCore(startPoint, minutes);
                OnServiceAreaFound(new ReadOnlyValueEventArgs<ServiceAreaResult>(result));
                return result;
            } catch (ArgumentNullException ex) {
                CoreFramework.Logger.Error(ex);
                if ("startPoint".Equals(ex.ParamName))
                    mapViewer.ShowMessage(GeoMessageKind.Information, "Nie wybrano punktu startowego.");
                else if ("minutes".Equals(ex.ParamName))
                    mapViewer.ShowMessage(GeoMessageKind.Information, "Nie podano zakresu czasu.");
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
                mapViewer.ShowMessage(GeoMessageKind.Warning, "Wyznaczanie obszaru dojazdu zakończyło się niepowodzeniem.");
            } finally {
                CoreFramework.BackgroundOpertationManager.BusyAppearance = false;
            }

            return null;
        }

        public void ClearServiceAreas(bool refresh) {
            mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreas.Clear();
            mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.StartPoint = null;
            mapViewer.OverlaysManager.InternalOverlay.ServiceAreaLayer.ServiceAreaDescription = null;

            if (refresh) {
                mapViewer.Refresh(mapViewer.OverlaysManager.InternalOverlay, false);
            }
        }

        /// <summary>
        /// Formats the URL for the current RouteKind with the invariant culture, so coordinates
        /// keep a dot decimal separator (500000.5, not 500000,5). It then downloads and parses the
        /// XML and reads the quickestRoute or shortestRoute child of the root. Only the first row
        /// is used: distance and time_cost become numbers and way is read as GeoJSON. The point
        /// checks run before the try block so they reach the caller, while any later exception is
        /// logged and yields null.
        /// </summary>
        protected RoutingResult FindRouteCore(RoutePoints routePoints) {
            if (routePoints.StartPoint == null)
                throw new ArgumentNullException("routePoints.StartPoint");
            if (routePoints.EndPoint == null)
                throw new ArgumentNullException("routePoints.EndPoint");

            string loaderErrors = string.Empty;

            try {
                string routeUrl = string.Format(CultureInfo.InvariantCulture,
                    routeKind == RouteKind.Fastest ? FASTEST_ROUTE_URL_FORMAT : SHORTEST_ROUTE_URL_FORMAT,
                    urlRoot, routePoints.StartPoint.X, routePoints.StartPoint.Y, routePoints.EndPoint.X, routePoints.EndPoint.Y);

                XElement xml = XDocument.Parse(GetHttpResponseText(routeUrl)).Root;
                var xmlRoute = xml.Element(routeKind == RouteKind.Fastest ? "quickestRoute" : "shortestRoute");
                if (xmlRoute != null) {
                    var info = xmlRoute.Attribute("info");
                    if (info != null && !string.IsNullOrEmpty(info.Value)) {
                        const string NOTICE = "NOTICE: ";

                        if (info.Value.StartsWith(NOTICE)) {
                            string notice = info.Value.Substring(NOTICE.Length, info.Value.Length - NOTICE.Length).Trim();
                        } else {
                            loaderErrors = info.Value.Trim();
                        }
                    }

                    var rows = xmlRoute.Elements("row");
                    if (rows != null && rows.Any()) {
                        RoutingResult result = new RoutingResult();
                        result.RoutePoints = routePoints;
                        result.Distance = ConvertHelper.ToDouble(rows.First().Element("distance").Value);
                        result.TravelTime = ConvertHelper.ToDouble(rows.First().Element("time_cost").Value);
                        // The way geometry has to parse to a MultilineShape; any other shape type
                        // makes the cast give null, and the whole result is then dropped.
                        result.Route = BaseShape.CreateShapeFromGeoJson(rows.First().Element("way").Value) as MultilineShape;

                        return result.Route != null ? result : null;
                    }
                }
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Uses the same flow as FindRouteCore against the isochrone endpoint. A start point is
        /// required and minutes must be at least 1: zero or negative values throw with ParamName
        /// "minutes", which FindServiceArea turns into its message. The result records the start
        /// point, minutes and psp flag that were sent.
        /// </summary>
        protected ServiceAreaResult FindServiceAreaCore(PointShape startPoint, int minutes) {
            if (startPoint == null)
                throw new ArgumentNullException("startPoint");
            if (minutes <= 0)
                throw new ArgumentNullException("minutes");

            string loaderErrors = string.Empty;

            try {
                string serviceAreaUrl = string.Format(CultureInfo.InvariantCulture, ISOCHRONE_URL_FORMAT,
                    urlRoot, startPoint.X, startPoint.Y, minutes, pspIsochrone ? 1 : 0);

                XElement xml = XDocument.Parse(GetHttpResponseText(serviceAreaUrl)).Root;
                var xmlServiceArea = xml.Element("isochrone");
                if (xmlServiceArea != null) {
                    var info = xmlServiceArea.Attribute("info");
                    if (info != null && !string.IsNullOrEmpty(info.Value)) {
                        const string NOTICE = "NOTICE: ";

                        if (info.Value.StartsWith(NOTICE)) {
                            string notice = info.Value.Substring(NOTICE.Length, info.Value.Length - NOTICE.Length).Trim();
                        } else {
                            loaderErrors = info.Value.Trim();
                        }
                    }

                    var rows = xmlServiceArea.Elements("row");
                    if (rows != null && rows.Any()) {
                        ServiceAreaResult result = new ServiceAreaResult();
                        result.StartPoint = startPoint;
                        result.Minutes = minutes;
                        result.PspIsochrone = pspIsochrone;
                        // The psp flag also picks the column of the first row that holds the area
                        // GeoJSON. An empty value leaves ServiceArea null and so returns null, as
                        // does a geometry that is not a PolygonShape.
                        string elementName = pspIsochrone ? "obvetor_pgr_isochrone_psp_geojson" : "obvetor_pgr_isochrone_geojson";
                        string areaStr = rows.First().Element(elementName).Value;
                        if (!string.IsNullOrEmpty(areaStr)) {
                            result.ServiceArea = BaseShape.CreateShapeFromGeoJson(areaStr) as PolygonShape;
                        }
                        return result.ServiceArea != null ? result : null;
                    }
                }
            } catch (Exception ex) {
                CoreFramework.Logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Handlers run synchronously, before FindRoute returns its result.
        /// </summary>
        protected virtual void OnRouteFound(ReadOnlyValueEventArgs<RoutingResult> args) {
            if (RouteFound != null) {
                RouteFound(this, args);
            }
        }

        protected virtual void OnServiceAreaFound(ReadOnlyValueEventArgs<ServiceAreaResult> args) {
            if (ServiceAreaFound != null) {
                ServiceAreaFound(this, args);
            }
        }

        /// <summary>
        /// Sends the request and reads the whole response body as UTF-8 text, disposing the
        /// response and its stream afterwards. Errors from GetResponse, such as a WebException for
        /// a failing status, propagate to the Core methods, which log them.
        /// </summary>
        protected string GetHttpResponseText(string url) {
            var request = CreateHttpRequest(url);

            using (var response = request.GetResponse() as HttpWebResponse) {
                using (var responseStream = response.GetResponseStream()) {
                    return ConvertHelper.ToString(responseStream, Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// The configured proxy and its credentials are used when one exists; otherwise Proxy is
        /// set to null, so the request bypasses any default system proxy. Timeout and
        /// ReadWriteTimeout are both 60000 ms (60 seconds), keep-alive is off and any content type
        /// is accepted. A user agent from UserAgent.GetRandom is set on each request.
        /// </summary>
        private static HttpWebRequest CreateHttpRequest(string url) {
            var request = WebRequest.Create(url) as HttpWebRequest;
            var proxy = CoreFramework.UserConfig.ProxyEntry.Config.GetProxy();

            if (proxy != null) {
                request.Proxy = proxy;
                request.Credentials = request.Proxy.Credentials;
            } else {
                request.Proxy = null;
                request.Credentials = null;
            }

            request.ImpersonationLevel = TokenImpersonationLevel.Delegation;
            request.UserAgent = UserAgent.GetRandom().UAString;

            request.Timeout = 60000;
            request.ReadWriteTimeout = 60000;
            request.KeepAlive = false;
            request.Accept = REQUEST_ACCEPT;

            return request;
        }

        /// <summary>
        /// Stores the route kind by its enum name and the psp flag as "1" or "0", the forms that
        /// ReadXml parses.
        /// </summary>
        public void WriteXml(XElement xmlElement) {
            xmlElement.Add(new XElement("routeKind", RouteKind));
            xmlElement.Add(new XElement("pspIsochrone", pspIsochrone ? "1" : "0"));
        }

        /// <summary>
        /// The routeKind element has to be present and hold an enum name. pspIsochrone is optional
        /// and keeps its current value when absent, and any text other than "1" reads as false.
        /// </summary>
        public void ReadXml(XElement xmlElement) {
            this.routeKind = (RouteKind)Enum.Parse(typeof(RouteKind), xmlElement.Element("routeKind").Value);
            if (xmlElement.Element("pspIsochrone") != null) {
                this.pspIsochrone = "1".Equals(xmlElement.Element("pspIsochrone").Value);
            }
        }
    }
}
