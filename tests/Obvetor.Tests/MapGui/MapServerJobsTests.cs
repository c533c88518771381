/*
 * Runs the map's routing manager and a geocoding provider against a local map server started from
 * the MapServerData folder. The user's proxy setting points at that server, so the requests go
 * there. MapData reads the same folder, so expected routes, addresses, forest records, road
 * kilometres and air bases come from the very data the server answers with. The constructor
 * replaces static framework state: the logged user and the proxy, plus the busy-state and logging
 * hooks when they are unset. Dispose puts the user and proxy back, which works because the field
 * initialisers read the previous values before the constructor changes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MapServer;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Geocoding;
using Obvetor.MapaSTv3.Core.Routing;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>
    /// The map's routing manager and the geocoding provider of the main window, as the program
    /// builds them (http://mapa.example, http://geocoding.example), against the map servers'
    /// stand-in on a free port, which the user's proxy setting points them at (run under Xvfb).
    /// </summary>
    public class MapServerJobsTests : IDisposable
    {
        private readonly MapData data = new MapData(DataDirectory);
        /// <summary>
        /// Port 0 is passed; the port actually used is read from Ports after Start.
        /// </summary>
        private readonly MapHttpServer server = new MapHttpServer(DataDirectory, 0);
        private readonly Form form = new Form { Width = 420, Height = 340 };
        private readonly WinformsMapEx map = new WinformsMapEx { Dock = DockStyle.Fill };
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the values from before
        /// this test replaced them.
        /// </summary>
        private readonly IMapUser previousUser = CoreFramework.LoggedUser;
        private readonly ProxyConfig previousProxy = CoreFramework.UserConfig.ProxyEntry.Config;

        private static string DataDirectory => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServerData");

        public MapServerJobsTests()
        {
            // These static hooks outlive a test, so each is set only when it is still missing.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
            // The main window shows the busy state of the map's operations.
            if (CoreFramework.BackgroundOpertationManager.BackgroundOperationSupporter == null)
                CoreFramework.BackgroundOpertationManager.BackgroundOperationSupporter = new MainWindowBusyState();
            // The program's log, where the managers write the errors they report.
            if (CoreFramework.Logger == null)
                CoreFramework.Logger = new Obvetor.LogWriter.SimpleLogWriter("tests");
            server.Start();
            CoreFramework.LoggedUser = new MapUser();
            // The proxy uses the server's first port, so requests meant for the program's hosts
            // arrive at the local server.
            CoreFramework.UserConfig.ProxyEntry.Config = new ProxyConfig { Address = "http://127.0.0.1:" + server.Ports[0] };
            form.Controls.Add(map);
            form.Show();
            // The extent is about 7,000 by 5,000 map units, in the coordinates of the server's
            // data.
            map.CurrentExtent = new RectangleShape(634000, 489000, 641000, 484000);
        }

        public void Dispose()
        {
            form.Dispose();
            // The server stops after the form goes and before the globals are restored.
            server.Stop();
            CoreFramework.UserConfig.ProxyEntry.Config = previousProxy;
            CoreFramework.LoggedUser = previousUser;
        }

        /// <summary>
        /// Each point lies 10 m north of a street, and the route must start where the point meets
        /// it: (636250, 485110) gives the first coordinate (636250, 485100). The route's WKT is
        /// read as a multi-line string, so its ends, length and cover by the network can be
        /// checked.
        /// </summary>
        [Fact]
        public void RoutingManager_RouteFollowsTheRoadsAndTheFiveMinuteAreaHoldsItsStart()
        {
            // Two points 10 m beside two streets, some 4 km apart.
            var points = new RoutePoints(new PointShape(636250, 485110), new PointShape(638760, 487610));
            // Unions all road lines into one geometry, so coverage is checked against the whole
            // network at once.
            Geometry roads = new GeometryFactory().BuildGeometry(data.Roads.Select(road => road.Line)).Union();

            RoutingResult shortest = map.RoutingManager.FindRoute(points);
            // RouteKind stays Fastest for the service-area calls below as well.
            map.RoutingManager.RouteKind = RouteKind.Fastest;
            RoutingResult quickest = map.RoutingManager.FindRoute(points);

            foreach (RoutingResult route in new[] { shortest, quickest })
            {
                var line = (MultiLineString)new WKTReader().Read(route.Route.GetWellKnownText());
                Assert.True(line.Coordinates.First().Distance(new Coordinate(636250, 485100)) < 0.01);
                Assert.True(line.Coordinates.Last().Distance(new Coordinate(638760, 487600)) < 0.01);
                // Along the roads: every stretch of the way lies on the network.
                Assert.True(roads.Buffer(0.01).Covers(line));
                // Distance is in kilometres: 4,200 m of line must give 4.2, compared to two
                // decimals.
                Assert.Equal(line.Length / 1000, route.Distance, 2);
                Assert.True(route.TravelTime > 0);
            }
            // The fastest route must take no longer, and be no shorter, than the shortest.
            Assert.True(quickest.TravelTime <= shortest.TravelTime && quickest.Distance >= shortest.Distance);

            // 5 is the limit passed for the area reached from the start point.
            ServiceAreaResult area = map.RoutingManager.FindServiceArea(points.StartPoint, 5);
            // With PspIsochrone off, the same request must give a strictly smaller area than the
            // one computed just before.
            map.RoutingManager.PspIsochrone = false;
            ServiceAreaResult slower = map.RoutingManager.FindServiceArea(points.StartPoint, 5);
            Assert.True(area.ServiceArea.Contains(points.StartPoint));
            Assert.True(area.ServiceArea.GetArea(GeographyUnit.Meter, AreaUnit.SquareMeters) > slower.ServiceArea.GetArea(GeographyUnit.Meter, AreaUnit.SquareMeters));
        }

        [Fact]
        public void GeocodingProvider_AddressComesBackAtItsAddressAndAForestAddressIsFound()
        {
            // Only the provider built as the main window builds it answers these calls.
            map.GeocodingManager.Providers.Clear();
            map.GeocodingManager.Providers.Add(new MiderioGeocodingProvider("http://geocoding.example", "1"));
            var messages = new List<string>();
            // One handler collects messages over all the calls; only the refused question at the
            // end may add one.
            GeoMessageEventHandler handler = (sender, e) => messages.Add(e.MessageText);
            Address listed = data.Addresses.Single(item => item.Street.Name == "Marszałkowska" && item.Number == "10");

            // As the main window's address search sends it.
            string notice;
            GeocoderMatch match = map.GeocodingManager.Geocode(new GeoAddress("Warszawa, Marszałkowska, 10"), handler, out notice).Single();
            Assert.Equal(new[] { "Warszawa", "Marszałkowska", "10" }, new[] { match.Address.LocalityName, match.Address.RoadName, match.Address.BuildingNumber });
            // The match must lie within 0.5 map units of the point MapData lists for that address.
            Assert.True(new Coordinate(match.Location.X, match.Location.Y).Distance(listed.Point) < 0.5);
            // A '&' in the text stays in the question rather than starting another parameter.
            GeocoderMatch joined = map.GeocodingManager.Geocode(new GeoAddress("Warszawa & Marszałkowska, 10"), handler, out notice).Single();
            Assert.Equal(new[] { "Marszałkowska", "10" }, new[] { joined.Address.RoadName, joined.Address.BuildingNumber });

            // "Show address" at that point.
            GeoAddress shown = map.GeocodingManager.Degeocode(match.Location.ToGeoPoint(), handler).Single();
            Assert.Equal(new[] { "Marszałkowska", "10", "mazowieckie" }, new[] { shown.RoadName, shown.BuildingNumber, shown.AdministrativeAreaName });

            // A forest address as the main window joins its fields (Nadleśnictwo, Adres leśny
            // without the suffix) and as it asks in the unit's district.
            GeocoderMatch forest = map.GeocodingManager.FindForest(null, "Warszawa-14-09-1-03-120-a", handler, out notice).Single();
            // The found feature's ADR_LES column holds the stored form of the address, with the
            // "-00" ending the query lacked.
            Assert.Equal("14-09-1-03-120-a-00", forest.Feature.ColumnValues["ADR_LES"]);
            ForestAddress listedForest = data.Forests.Single(item => item.Address == "14-09-1-03-120-a-00");
            Assert.True(new Coordinate(forest.Location.X, forest.Location.Y).Distance(listedForest.Point) < 0.5);
            // With the district given, the short form must resolve to the full stored address
            // "14-05-1-04-187-f-00".
            GeocoderMatch inDistrict = map.GeocodingManager.FindForest("otwocki", "1-04-187-f", handler, out notice).Single();
            Assert.Equal("14-05-1-04-187-f-00", inDistrict.Feature.ColumnValues["ADR_LES"]);

            // A question the server refuses: its error is reported without its "ERROR:" mark, no result.
            Assert.Null(map.GeocodingManager.FindForest(null, " ", handler, out notice));
            // The refusal leaves a null result and exactly this one message.
            Assert.Equal(new[] { "Nie podano adresu leśnego" }, messages);
        }

        [Fact]
        public void GeocodingProvider_KilometreLiesOnItsRoadAndTheAirBasesCoverThePoint()
        {
            map.GeocodingManager.Providers.Clear();
            map.GeocodingManager.Providers.Add(new MiderioGeocodingProvider("http://geocoding.example", "1"));
            Road road = data.Roads.Single(item => item.Ref == "7");

            // As the ribbon's Droga, Kilometr and Rodzaj send it.
            string notice;
            // Asks for the point 1.2 km past the road's KmStart. It must lie on the road within
            // 0.5 units and 1,200 m along its line from the line's start, so kilometres count from
            // KmStart.
            GeocoderMatch kilometre = map.GeocodingManager.FindMilestone(ChainageKind.Highway, "DK7", road.KmStart + 1.2, true, out notice).Single();
            var at = new Coordinate(kilometre.Location.X, kilometre.Location.Y);
            Assert.True(road.Line.Distance(new NetTopologySuite.Geometries.Point(at)) < 0.5);
            Assert.Equal(1200, new NetTopologySuite.LinearReferencing.LengthIndexedLine(road.Line).Project(at), 0);

            // The map's WMS information at a point of the server's layer (precision: the scale / 175),
            // nearest base first; and the bases summed up ("Podsumowanie LBL").
            Coordinate point = data.Forests[0].Point;
            // 200 is the precision passed. Expected are the bases whose range in metres plus 200
            // reaches the point, nearest first: a base with a 20 km range at 20,150 m is included,
            // at 20,250 m it is not.
            WmsFeatureInfoResult bases = map.GeocodingManager.GetObvetorWmsInfo(new GeoPoint(point.X, point.Y), 200, true, out notice);
            Assert.Equal(data.AirBases.Where(item => item.Point.Distance(point) <= item.RangeKm * 1000 + 200).OrderBy(item => item.Point.Distance(point)).Select(item => item.Name),
                bases.Features.Select(item => item.ColumnsValues["Baza"]));
            // A null point and zero precision ask for the summary; the row for one aircraft lists
            // its bases joined by comma and space.
            WmsFeature dromaders = map.GeocodingManager.GetObvetorWmsInfo(null, 0, true, out notice).Features.Single(item => item.ColumnsValues["Statek powietrzny"] == "M-18 Dromader");
            Assert.Equal("LBL Chojnów, LBL Celestynów, LBL Łochów", dromaders.ColumnsValues["Bazy"]);
        }

        /// <summary>
        /// A stub user with id 1 whose certificate check passes for every module.
        /// </summary>
        private sealed class MapUser : IMapUser
        {
            public long UserId => 1;
            public long? OuId => null;
            public string UserName => "dyspozytor";
            public string OuName => null;
            public string Login => "dyspozytor";
            public string Password => null;
            public bool AlreadyLogged => false;
            public string UserSessionHash => null;
            public bool IsAdministrator => false;
            public bool IsServiceUser => false;
            public bool IsAdministratorOrServiceUser => false;
            public bool HasCertificate(MapModule module) => true;
            public IEnumerable<IMapUser> GetAllUsers() => new IMapUser[0];
        }

        /// <summary>
        /// A busy-state hook whose StartBackgroundWorker throws NotSupportedException, so a call
        /// into it fails the test.
        /// </summary>
        private sealed class MainWindowBusyState : IBackgroundOperationSupporter
        {
            public bool BusyAppearance { get; set; }

            public BackgroundWorker StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument,
                string progressText, bool useMarquee, bool showCancelButton, bool completedMethodWithShield)
            {
                throw new NotSupportedException();
            }
        }
    }
}
