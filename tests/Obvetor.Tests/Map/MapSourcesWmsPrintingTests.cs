/*
 * Tests map sources, WMS and printing against real local resources. A small HTTP server on the
 * loopback address answers WMS capabilities with one tile set and answers every other request with
 * a red 256-pixel PNG. It records each query string, so the tests can check what the client sent.
 * Other tests write and reread a shapefile in a temp folder, count print jobs in a printer queue
 * with lpstat before and after printing, and open a PDF print with PdfSharp to check its page,
 * author and image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.Map
{
    public class MapSourcesWmsPrintingTests
    {
        /// <summary>A WMS-C answer on 127.0.0.1: capabilities with one png8 tile set, and red tiles.</summary>
        private sealed class TestWmsServer : IDisposable
        {
            /// <summary>
            /// Version 1.1.1 capabilities with one layer in EPSG:2180 and a vendor tile set. The
            /// tile set covers 0 to 1024 on both axes at resolutions of 4, 2 and 1 map units a
            /// pixel, with 256-pixel tiles in image/png8.
            /// </summary>
            private const string Capabilities =
                "<WMT_MS_Capabilities version=\"1.1.1\"><Service><Name>OGC:WMS</Name><Title>Test</Title><OnlineResource/></Service>" +
                "<Capability><Request><GetCapabilities><Format>application/vnd.ogc.wms_xml</Format></GetCapabilities><GetMap><Format>image/png</Format></GetMap></Request>" +
                "<Layer><Title>Root</Title><SRS>EPSG:2180</SRS><Layer queryable=\"1\"><Name>base</Name><Title>Base</Title><SRS>EPSG:2180</SRS></Layer></Layer>" +
                "<VendorSpecificCapabilities><TileSet><SRS>EPSG:2180</SRS><BoundingBox SRS=\"EPSG:2180\" minx=\"0\" miny=\"0\" maxx=\"1024\" maxy=\"1024\"/>" +
                "<Resolutions>4 2 1</Resolutions><Width>256</Width><Height>256</Height><Format>image/png8</Format><Layers>base</Layers></TileSet></VendorSpecificCapabilities>" +
                "</Capability></WMT_MS_Capabilities>";

            private readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Query strings of all requests in arrival order; the serving thread adds to it under
            /// a lock on the list.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            public readonly string Url;

            public TestWmsServer()
            {
                // Binding a TcpListener to port 0 lets the system pick a free port, which is read
                // and then released for HttpListener to take.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/wms";
                // HttpListener prefixes must end with a slash, and the server answers any path
                // under Url.
                listener.Prefixes.Add(Url + "/");
                listener.Start();
                // A background thread lets the test process end even while GetContext is still
                // waiting.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Closing the listener in Dispose makes GetContext throw, which ends the loop
                    // and the thread.
                    try { context = listener.GetContext(); } catch { return; }
                    string query = context.Request.Url.Query;
                    lock (Requests) Requests.Add(query);
                    byte[] body;
                    // Requests are told apart only by the text request=GetCapabilities, so GetMap,
                    // GetFeatureInfo and any other request get a red tile.
                    if (query.Contains("request=GetCapabilities"))
                    {
                        context.Response.ContentType = "text/xml";
                        body = Encoding.UTF8.GetBytes(Capabilities);
                    }
                    else
                    {
                        context.Response.ContentType = "image/png";
                        using (var tile = new Bitmap(256, 256))
                        using (var stream = new MemoryStream())
                        {
                            using (var graphics = Graphics.FromImage(tile)) graphics.Clear(Color.Red);
                            tile.Save(stream, ImageFormat.Png);
                            body = stream.ToArray();
                        }
                    }
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }

            public void Dispose() { listener.Close(); }
        }

        [Fact]
        public void WmsClient_ReadsTileSetFromCapabilitiesAndDownloadsTheTileOfTheExtent()
        {
            using (var server = new TestWmsServer())
            {
                // Tiled mode, version 1.1.1 and longitude-first boxes make the client use the
                // server's tile set for layer base.
                var config = new WmsUrlConfig(Guid.NewGuid(), "test", server.Url)
                {
                    Version = WmsVersion.Ver111, Tiled = true, DefaultLayers = "base", BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst
                };
                using (var client = new WmsClient(new WebMapService(config), GeographyUnit.Meter))
                {
                    Assert.Equal("base", client.TileSetConfigs.Single().Layers);

                    var downloaded = new ManualResetEvent(false);
                    client.TileDownloaded += (sender, e) => downloaded.Set();
                    // 512 x 512 map units on 256 pixels: the 2-units-a-pixel level, one 512-unit tile.
                    var extent = new RectangleShape(0, 512, 512, 0);
                    // The first GetMap returns nothing and starts the download, and TileDownloaded
                    // signals when the tile arrives. The test waits for it up to 20 seconds.
                    Assert.Empty(client.GetMap(extent, 256, 256));
                    Assert.True(downloaded.WaitOne(TimeSpan.FromSeconds(20)));

                    // The second call serves the downloaded tile, whose box runs from 0 to 512 on
                    // both axes.
                    BitmapTile tile = client.GetMap(extent, 256, 256).Single();
                    Assert.Equal(new[] { 0d, 0d, 512d, 512d }, new[] { tile.BoundingBox.MinX, tile.BoundingBox.MinY, tile.BoundingBox.MaxX, tile.BoundingBox.MaxY });
                    Assert.Equal(Color.Red.ToArgb(), tile.Bitmap.GetPixel(100, 100).ToArgb());
                    string getMap = server.Requests.Single(item => item.Contains("request=GetMap"));
                    Assert.Contains("srs=EPSG:2180", getMap);
                    // The bbox is written as minx, miny, maxx, maxy with six decimals.
                    Assert.Contains("bbox=0.000000,0.000000,512.000000,512.000000", getMap);
                    Assert.Contains("tiled=true", getMap);
                }
            }
        }

        [Fact]
        public void WebMapService_FeatureInfoOnA111Server_SendsThePixelAsXAndY()
        {
            using (var server = new TestWmsServer())
            {
                var service = new WebMapService(new WmsUrlConfig(Guid.NewGuid(), "test", server.Url));
                service.GetCapabilities();
                // The test server answers with a PNG, which the result cannot read: only the request counts here.
                Record.Exception(() => service.GetFeatureInfo(new[] { "base" }, "EPSG:2180", new GeoRectangle(0, 512, 0, 512), 256, 256, 10, 20, "text/xml"));

                // The query is split at '&' after its leading '?', so each parameter is matched
                // whole. WMS 1.1.1 names the pixel x and y, given here as 10 and 20.
                string[] featureInfo = server.Requests.Single(item => item.Contains("request=GetFeatureInfo")).TrimStart('?').Split('&');
                Assert.Contains("x=10", featureInfo);
                Assert.Contains("y=20", featureInfo);
            }
        }

        [Fact]
        public void WmsClient_NotTiledWithNoLayers_GetsNoImage()
        {
            // The config sets neither Tiled nor DefaultLayers, and the test expects GetMap to
            // return an empty list.
            var config = new WmsUrlConfig(Guid.NewGuid(), "test", "http://127.0.0.1:9/wms");
            using (var client = new WmsClient(new WebMapService(config), GeographyUnit.Meter))
            {
                Assert.Empty(client.GetMap(new RectangleShape(0, 512, 512, 0), 256, 256));
            }
        }

        [Fact]
        public void ShapeFileLayer_WritesFeaturesAndReadsThemBack()
        {
            // A fresh folder named with a GUID keeps runs apart, and the finally block deletes it
            // with all the shapefile's files.
            string directory = Path.Combine(Path.GetTempPath(), "obvetor-shp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            string path = Path.Combine(directory, "units.shp");
            try
            {
                // Creates a point shapefile with one 20-character NAME column before the layer
                // opens it for writing.
                ShapeFileFeatureLayerWrp.CreateShapeFile(ShapeFileType.Point, path, new[] { new DbfColumn("NAME", DbfColumnType.Character, 20, 0) });
                var layer = new ShapeFileFeatureLayerWrp(path, ShapeFileReadWriteMode.ReadWrite);
                // RequireIndex is off while writing, since the index is only built after the
                // features are added and the source is closed.
                layer.FeatureSource.RequireIndex = false;
                layer.FeatureSource.Open();
                layer.FeatureSource.AddFeatures(new[]
                {
                    new Feature(new PointShape(21.01, 52.23), new Dictionary<string, string> { { "NAME", "Warszawa" } }),
                    new Feature(new PointShape(19.94, 50.06), new Dictionary<string, string> { { "NAME", "Kraków" } }),
                });
                layer.FeatureSource.Close();
                ShapeFileFeatureLayerWrp.BuildIndexFile(path, BuildIndexMode.Rebuild);

                var reread = new ShapeFileFeatureLayerWrp(path);
                reread.FeatureSource.Open();
                Assert.True(reread.FeatureSource.IsIndexFileExist);
                var features = reread.FeatureSource.GetAllFeatures();
                Assert.Equal(new[] { "Warszawa", "Kraków" }, features.Select(item => item.ColumnValues["NAME"]));
                // Features come back in the order they were added, and the second keeps its
                // coordinates exactly in WKT.
                Assert.Equal("POINT (19.94 50.06)", features[1].GetWellKnownText());
                reread.FeatureSource.Close();
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// An IMapUser with fixed values, set as the logged user while the PDF is printed; the
        /// expected PDF author matches its name "tester".
        /// </summary>
        private sealed class TestUser : IMapUser
        {
            public long UserId => 1;
            public long? OuId => null;
            public string UserName => "tester";
            public string OuName => null;
            public string Login => "tester";
            public string Password => null;
            public bool AlreadyLogged => false;
            public string UserSessionHash => null;
            public bool IsAdministrator => false;
            public bool IsServiceUser => false;
            public bool IsAdministratorOrServiceUser => false;
            public bool HasCertificate(MapModule module) => false;
            public IEnumerable<IMapUser> GetAllUsers() => new IMapUser[0];
        }

        [Fact]
        public void PrinterPrinting_SendsThePrintToThePrinterOfThePrintSetup()
        {
            // The second queue beside the default one that .ci/run sets up (both print to /dev/null):
            // mono reads the printers once, so the queue stands before the tests run.
            const string printer = "ObvetorSecond";
            // Jobs are counted before printing, so jobs already in the queue do not affect the
            // check that each of the two providers adds one.
            int before = CountJobs(printer);
            var printerConfig = new PrinterConfig { PrinterName = printer };
            // Each provider prints the same 400 by 300 map-unit extent with the same page and
            // printer config, and the image provider also gets a 400 by 300 pixel size.
            new PrinterPrintingProvider(new PageConfig(), printerConfig, GeographyUnitEx.Meter).Print(new RectangleShape(0, 300, 400, 0));
            new ImagePrinterPrintingProvider(new PageConfig(), printerConfig, GeographyUnitEx.Meter).Print(new RectangleShape(0, 300, 400, 0), new Size(400, 300));
            Assert.Equal(before + 2, CountJobs(printer));
        }

        private static int CountJobs(string printer)
        {
            // lpstat -W all -o prints one line for each job of the queue, completed ones included,
            // so the count of non-empty lines is the job count.
            return Run("lpstat", "-W all -o " + printer).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        private static string Run(string command, string arguments)
        {
            // Output is redirected without the shell so ReadToEnd can collect it. Reading it fully
            // before WaitForExit keeps the child from blocking on a full pipe.
            var info = new System.Diagnostics.ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = System.Diagnostics.Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void PdfPrinting_WritesOneLandscapePageWithTheMapImage()
        {
            string path = Path.Combine(Path.GetTempPath(), "obvetor-map-" + Guid.NewGuid().ToString("N") + ".pdf");
            // The logged user is global, so the previous one is kept and restored in finally,
            // whatever the test's result.
            IMapUser previous = CoreFramework.LoggedUser;
            CoreFramework.LoggedUser = new TestUser();
            try
            {
                var pageConfig = new PageConfig { PageOrientation = GeoPageOrientation.Horizontal };
                // A horizontal page and a 400 by 300 pixel image; the printed extent has the same
                // 4:3 shape.
                var provider = new PdfFilePrintingProvider(pageConfig, new PrinterConfig(), GeographyUnitEx.Meter) { ImageSize = new Size(400, 300) };
                provider.Print(new RectangleShape(0, 300, 400, 0), path);

                PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
                PdfPage page = document.Pages.Cast<PdfPage>().Single();
                // Landscape shows as a page wider than it is tall, and the single XObject resource
                // is the map image.
                Assert.True(page.Width.Point > page.Height.Point);
                Assert.Equal("tester", document.Info.Author);
                Assert.Single(page.Resources.Elements.GetDictionary("/XObject").Elements);
            }
            finally
            {
                CoreFramework.LoggedUser = previous;
                if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
