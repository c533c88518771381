// Stand-in for the map server's WMS: GetCapabilities (1.1.1 or 1.3.0, as asked) lists the layers
// osm:Mapa_active (the road network on a plain background) and osm:Hydranty_active (the
// hydrants), in EPSG:2180 and EPSG:4326 with their boxes; the tiled path (gwc) adds the tile sets
// of both layers in EPSG:2180 (png8, 256 px). GetMap draws the asked layers into a PNG (or JPEG)
// of the asked size and box. A box is read in the axis order of its system, north first (EPSG:2180
// and EPSG:4326 both), as the program sends it to this server.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NetTopologySuite.Geometries;

namespace MapServer
{
    public class WmsService
    {
        public const string MapLayer = "osm:Mapa_active";
        public const string HydrantsLayer = "osm:Hydranty_active";
        private const int TileSize = 256;
        // The tile grid of EPSG:2180: the country's box; its resolutions (metres a pixel) are those
        // of the map's zoom levels at 96 dpi (1:590591790 halved level by level), 1:18 million on.
        private static readonly double[] GridBox = { 140000, 120000, 910000, 890000 };
        private static readonly double[] Resolutions = Enumerable.Range(5, 15).Select(i => 590591790 / Math.Pow(2, i) / (96 * 39.37)).ToArray();

        private static readonly Color Background = Color.FromArgb(242, 239, 233);
        private readonly MapData data;
        private readonly Envelope extent;
        private readonly Envelope extentDegrees;
        private readonly List<KeyValuePair<Road, Coordinate[]>> roadsDegrees;
        private readonly List<Coordinate> hydrantsDegrees;

        public WmsService(MapData data)
        {
            this.data = data;
            extent = data.Extent;
            roadsDegrees = data.Roads.Select(road => new KeyValuePair<Road, Coordinate[]>(road, road.Line.Coordinates.Select(data.ToDegrees).ToArray())).ToList();
            hydrantsDegrees = data.Hydrants.Select(item => data.ToDegrees(item.Coordinate)).ToList();
            extentDegrees = new Envelope();
            roadsDegrees.SelectMany(item => item.Value).Concat(hydrantsDegrees).ToList().ForEach(extentDegrees.ExpandToInclude);
        }

        public Reply Handle(Dictionary<string, string> query, bool tiled)
        {
            string request = Get(query, "request");
            bool v130 = Get(query, "version") != "1.1.1";
            try
            {
                if ("GetCapabilities".Equals(request, StringComparison.OrdinalIgnoreCase))
                    return Reply.Xml(Capabilities(v130, tiled || "true".Equals(Get(query, "tiled"), StringComparison.OrdinalIgnoreCase)),
                        v130 ? "text/xml" : "application/vnd.ogc.wms_xml");
                if ("GetMap".Equals(request, StringComparison.OrdinalIgnoreCase))
                    return GetMap(query);
                throw new WmsException("OperationNotSupported", "Nieobsługiwane żądanie: " + request);
            }
            catch (WmsException ex)
            {
                // The EXCEPTIONS parameter is not read, so an error always comes back as an XML
                // report, unlike WMS, where a client can also ask for the error drawn into the
                // image or for a blank image.
                XNamespace ns = v130 ? "http://www.opengis.net/ogc" : XNamespace.None;
                return Reply.Xml(new XElement(ns + "ServiceExceptionReport", new XAttribute("version", v130 ? "1.3.0" : "1.1.1"),
                    new XElement(ns + "ServiceException", new XAttribute("code", ex.Code), ex.Message)),
                    v130 ? "text/xml" : "application/vnd.ogc.se_xml");
            }
        }

        private XElement Capabilities(bool v130, bool tiled)
        {
            XNamespace ns = v130 ? "http://www.opengis.net/wms" : XNamespace.None;
            XNamespace xlink = "http://www.w3.org/1999/xlink";
            string crs = v130 ? "CRS" : "SRS";
            // The OnlineResource elements built here and under Service carry no xlink:href, unlike
            // a WMS capabilities document, where that attribute gives the service address a client
            // sends its requests to.
            Func<string, XElement> operation = name => new XElement(ns + name,
                (name == "GetMap" ? new[] { "image/png", "image/png8", "image/jpeg" } : new[] { v130 ? "text/xml" : "application/vnd.ogc.wms_xml" })
                    .Select(format => new XElement(ns + "Format", format)),
                new XElement(ns + "DCPType", new XElement(ns + "HTTP", new XElement(ns + "Get",
                    new XElement(ns + "OnlineResource", new XAttribute(XNamespace.Xmlns + "xlink", xlink), new XAttribute(xlink + "type", "simple"))))));
            Func<object[]> boxes = () => new object[]
            {
                v130
                    ? new XElement(ns + "EX_GeographicBoundingBox",
                        new XElement(ns + "westBoundLongitude", Text(extentDegrees.MinX)), new XElement(ns + "eastBoundLongitude", Text(extentDegrees.MaxX)),
                        new XElement(ns + "southBoundLatitude", Text(extentDegrees.MinY)), new XElement(ns + "northBoundLatitude", Text(extentDegrees.MaxY)))
                    : Box(ns + "LatLonBoundingBox", null, null, extentDegrees),
                Box(ns + "BoundingBox", crs, "EPSG:2180", extent),
                Box(ns + "BoundingBox", crs, "EPSG:4326", extentDegrees),
            };
            Func<string, string, XElement> layer = (name, title) => new XElement(ns + "Layer", new XAttribute("queryable", "0"),
                new XElement(ns + "Name", name), new XElement(ns + "Title", title),
                new XElement(ns + crs, "EPSG:2180"), new XElement(ns + crs, "EPSG:4326"), boxes());

            var capability = new XElement(ns + "Capability",
                new XElement(ns + "Request", operation("GetCapabilities"), operation("GetMap")),
                new XElement(ns + "Exception", new XElement(ns + "Format", v130 ? "XML" : "application/vnd.ogc.se_xml")),
                new XElement(ns + "Layer",
                    new XElement(ns + "Title", "Mapa"),
                    new XElement(ns + crs, "EPSG:2180"), new XElement(ns + crs, "EPSG:4326"), boxes(),
                    layer(MapLayer, "Mapa (drogi)"), layer(HydrantsLayer, "Hydranty")));
            if (tiled)
            {
                var grid = new Envelope(GridBox[0], GridBox[2], GridBox[1], GridBox[3]);
                capability.Add(new XElement(ns + "VendorSpecificCapabilities", new[] { MapLayer, HydrantsLayer }.Select(name =>
                    new XElement(ns + "TileSet",
                        new XElement(ns + crs, "EPSG:2180"), Box(ns + "BoundingBox", crs, "EPSG:2180", grid),
                        new XElement(ns + "Resolutions", string.Join(" ", Resolutions.Select(Text))),
                        new XElement(ns + "Width", TileSize), new XElement(ns + "Height", TileSize),
                        new XElement(ns + "Format", "image/png8"), new XElement(ns + "Layers", name), new XElement(ns + "Styles")))));
            }
            return new XElement(ns + (v130 ? "WMS_Capabilities" : "WMT_MS_Capabilities"), new XAttribute("version", v130 ? "1.3.0" : "1.1.1"),
                new XElement(ns + "Service",
                    new XElement(ns + "Name", v130 ? "WMS" : "OGC:WMS"), new XElement(ns + "Title", "Mapa"),
                    new XElement(ns + "OnlineResource", new XAttribute(XNamespace.Xmlns + "xlink", xlink), new XAttribute(xlink + "type", "simple"))),
                capability);
        }

        private static XElement Box(XName name, string crsAttribute, string crs, Envelope box)
        {
            return new XElement(name, crsAttribute != null ? new XAttribute(crsAttribute, crs) : null,
                new XAttribute("minx", Text(box.MinX)), new XAttribute("miny", Text(box.MinY)),
                new XAttribute("maxx", Text(box.MaxX)), new XAttribute("maxy", Text(box.MaxY)));
        }

        private Reply GetMap(Dictionary<string, string> query)
        {
            // Either parameter name is taken under either version, unlike WMS, which names it CRS
            // in 1.3.0 and SRS in 1.1.1.
            string crs = (Get(query, "crs") ?? Get(query, "srs") ?? string.Empty).ToUpperInvariant();
            if (crs != "EPSG:2180" && crs != "EPSG:4326")
                throw new WmsException("InvalidCRS", "Nieobsługiwany układ: " + crs);
            string[] layers = (Get(query, "layers") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string unknown = layers.FirstOrDefault(item => item != MapLayer && item != HydrantsLayer);
            if (layers.Length == 0 || unknown != null)
                throw new WmsException("LayerNotDefined", "Nieznana warstwa: " + unknown);
            int width, height;
            if (!int.TryParse(Get(query, "width"), out width) || !int.TryParse(Get(query, "height"), out height) ||
                width <= 0 || height <= 0 || width > 4096 || height > 4096)
                throw new WmsException("InvalidDimensionValue", "Niewłaściwy rozmiar obrazu");
            double[] bbox = (Get(query, "bbox") ?? string.Empty).Split(',').Select(item =>
            {
                double value;
                return double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
            }).ToArray();
            // The box is read north first under version 1.1.1 as well, unlike WMS 1.1.1, which
            // always gives it east first (longitude first for EPSG:4326); only 1.3.0 follows the
            // system's axis order.
            if (bbox.Length != 4 || bbox.Any(double.IsNaN) || bbox[2] <= bbox[0] || bbox[3] <= bbox[1])
                throw new WmsException("InvalidParameterValue", "Niewłaściwy obszar (bbox)");
            // North first: minN,minE,maxN,maxE (lat/lon for EPSG:4326).
            var box = new Envelope(bbox[1], bbox[3], bbox[0], bbox[2]);
            // The STYLES parameter, which a WMS GetMap request must carry, is neither read nor
            // checked here.
            string format = Get(query, "format") ?? "image/png";
            bool jpeg = format.Contains("jpeg");
            bool transparent = !jpeg && "true".Equals(Get(query, "transparent"), StringComparison.OrdinalIgnoreCase);
            bool degrees = crs == "EPSG:4326";

            using (var image = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(transparent ? Color.Transparent : Background);
                Func<Coordinate, PointF> pixel = c => new PointF(
                    (float)((c.X - box.MinX) / box.Width * width), (float)((box.MaxY - c.Y) / box.Height * height));
                foreach (string layer in layers)
                {
                    if (layer == MapLayer)
                    {
                        graphics.FillRectangle(new SolidBrush(Background), 0, 0, width, height);
                        var roads = degrees ? roadsDegrees : data.Roads.Select(road => new KeyValuePair<Road, Coordinate[]>(road, road.Line.Coordinates)).ToList();
                        // Casing first, then the fill, the main roads (faster) wider and on top.
                        foreach (bool fill in new[] { false, true })
                            foreach (var road in roads.OrderBy(item => item.Key.Speed))
                            {
                                bool main = road.Key.Speed >= 50;
                                using (var pen = new Pen(fill ? (main ? Color.FromArgb(252, 214, 164) : Color.White) : Color.FromArgb(170, 160, 150),
                                    (main ? 7 : 4) + (fill ? 0 : 2)) { LineJoin = LineJoin.Round, StartCap = LineCap.Round, EndCap = LineCap.Round })
                                    graphics.DrawLines(pen, road.Value.Select(pixel).ToArray());
                            }
                    }
                    else
                    {
                        var hydrants = degrees ? hydrantsDegrees : data.Hydrants.Select(item => item.Coordinate).ToList();
                        foreach (PointF point in hydrants.Select(pixel))
                        {
                            graphics.FillEllipse(Brushes.Red, point.X - 4, point.Y - 4, 8, 8);
                            graphics.DrawEllipse(Pens.DarkRed, point.X - 4, point.Y - 4, 8, 8);
                        }
                    }
                }
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
                    return new Reply(200, jpeg ? "image/jpeg" : "image/png", stream.ToArray());
                }
            }
        }

        private static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : null;
        }

        private static string Text(double value)
        {
            return value.ToString("0.######", CultureInfo.InvariantCulture);
        }

        private class WmsException : Exception
        {
            public WmsException(string code, string message) : base(message)
            {
                Code = code;
            }

            public string Code { get; private set; }
        }
    }
}
