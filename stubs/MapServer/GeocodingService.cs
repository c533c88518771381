// Stand-in for the geocoding server (geoapi): addresses from a free text (geocodetxt) or from
// their parts (geocode, prm/spageocode with the TERYT codes of the city and street), the nearest
// address of a point (revgeocode), forest addresses by their district and parts (findforestdist,
// findforestno), a road's kilometre (findmilestone) and the forest air bases covering a point or
// all of them summed up (forestairbases, sumallforestairbases), from the lists of MapData. A house
// number not found gives its street with a NOTICE; no match gives an answer without rows; a
// question that can't be asked gives an <error>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using NetTopologySuite.LinearReferencing;

namespace MapServer
{
    public class GeocodingService
    {
        private const int MaxRows = 50;
        private static readonly string[] IgnoredWords = { "ul", "ulica" };
        private readonly MapData data;

        public GeocodingService(MapData data)
        {
            this.data = data;
        }

        public XElement Handle(string method, Dictionary<string, string> query)
        {
            try
            {
                switch (method)
                {
                    case "geocodetxt": return GeocodeText(query);
                    case "geocode": return Geocode(query, "geocode", null, null);
                    case "prm/spageocode": return Geocode(query, "spageocode", Get(query, "terytcity"), Get(query, "terytstreet"));
                    case "revgeocode": return ReverseGeocode(query);
                    case "findforestdist": return FindForest("findForestDist", Get(query, "inpdist"), Get(query, "inpref"));
                    case "findforestno": return FindForest("findForestNo", null, Get(query, "inpadrles"));
                    case "findmilestone": return FindMilestone(query);
                    case "forestairbases": return ForestAirBases(query);
                    case "sumallforestairbases": return SumAllForestAirBases();
                    default: return null;
                }
            }
            catch (ArgumentException ex)
            {
                return new XElement("geoapi", new XElement("error", "ERROR: " + ex.Message));
            }
        }

        private XElement GeocodeText(Dictionary<string, string> query)
        {
            List<string> words = Words(Get(query, "question"));
            string number = words.Count > 1 && char.IsDigit(words.Last()[0]) ? words.Last() : null;
            if (number != null)
                words.RemoveAt(words.Count - 1);
            words.RemoveAll(IgnoredWords.Contains);
            if (words.Count == 0)
                throw new ArgumentException("Nie podano adresu");
            // Every word names the city, borough or street of a match; a street needs one word of its own.
            var streets = data.Streets.Where(street => words.All(word => Matches(word, street.City, street.Borough, street.Name))
                                                      && words.Any(word => Matches(word, street.Name))).ToList();
            if (!streets.Any())
            {
                var cities = data.Streets.Where(street => words.All(word => Matches(word, street.City))).GroupBy(street => street.City).ToList();
                return Answer("geocodeTxt", string.Empty, cities.Select(city => CityRow(city.Key)));
            }
            return AddressAnswer("geocodeTxt", streets, number, false);
        }

        private XElement Geocode(Dictionary<string, string> query, string elementName, string terytCity, string terytStreet)
        {
            List<string> streetWords = Words(Get(query, "street"));
            streetWords.RemoveAll(IgnoredWords.Contains);
            Func<string, string, bool> same = (asked, value) => string.IsNullOrWhiteSpace(asked) || Normalize(asked) == Normalize(value);
            var inArea = data.Streets.Where(street => same(Get(query, "state"), street.Voivodship) && same(Get(query, "district"), street.District)
                && same(Get(query, "commune"), street.Borough) && same(Get(query, "city"), street.City)
                && (string.IsNullOrEmpty(terytCity) || terytCity == street.TerytCity)).ToList();
            if (string.IsNullOrEmpty(Get(query, "city")) && string.IsNullOrEmpty(terytCity) && !streetWords.Any() && string.IsNullOrEmpty(terytStreet))
                throw new ArgumentException("Nie podano miejscowości ani ulicy");
            string number = Get(query, "number");
            if (!streetWords.Any() && string.IsNullOrEmpty(terytStreet))
                return Answer(elementName, string.Empty, inArea.GroupBy(street => street.City).Select(city => CityRow(city.Key, elementName == "spageocode")));
            var streets = inArea.Where(street => !string.IsNullOrEmpty(terytStreet) ? terytStreet == street.TerytStreet
                                                                                   : streetWords.All(word => Matches(word, street.Name))).ToList();
            return AddressAnswer(elementName, streets, string.IsNullOrWhiteSpace(number) ? null : number.Trim(), elementName == "spageocode");
        }

        /// <summary>The addresses of the streets with the number, else the streets themselves.</summary>
        private XElement AddressAnswer(string elementName, List<Street> streets, string number, bool shape)
        {
            if (number != null)
            {
                var found = data.Addresses.Where(item => streets.Contains(item.Street) && string.Equals(item.Number, number, StringComparison.OrdinalIgnoreCase)).ToList();
                if (found.Any())
                    return Answer(elementName, string.Empty, found.Select(item => AddressRow(item, "longitude", "latitude", shape)));
            }
            string info = number != null && streets.Any() ? "NOTICE: Nie znaleziono budynku nr " + number + ", wskazano ulicę" : string.Empty;
            return Answer(elementName, info, streets.Select(street => StreetRow(street, shape)));
        }

        private XElement ReverseGeocode(Dictionary<string, string> query)
        {
            double lat = Number(query, "lat"), lon = Number(query, "lon");
            double distance = query.ContainsKey("distance") ? Number(query, "distance") : 300;
            Coordinate point = data.ToPlane(lon, lat);
            Address nearest = data.Addresses.OrderBy(item => item.Point.Distance(point)).FirstOrDefault(item => item.Point.Distance(point) <= distance);
            return Answer("revgeocode", string.Empty, nearest == null ? new XElement[0] : new[] { AddressRow(nearest, "lon", "lat", false) });
        }

        /// <summary>
        /// A forest address is region-district-range-forestry-compartment-subcompartment-suffix
        /// ("14-09-1-03-120-a-00"), its first two parts the forest district's code. findforestno
        /// names the district ahead of the rest, as the main window joins its two fields: by its code
        /// ("14-09-1-03-120-a") or by a name, the forest district's or the ADM district's
        /// ("Chojnów-1-03-120-a", "Warszawa-14-09-1-03-120-a"); findforestdist names it apart (the
        /// unit's district). The parts asked begin the address, with or without the district's code;
        /// the suffix and any further parts may be left out; numbers compare without leading zeros.
        /// </summary>
        private XElement FindForest(string elementName, string district, string address)
        {
            List<string> asked = ForestParts(address);
            if (district == null)
            {
                // The parts before the first number name the district (a name may hold a dash).
                int named = asked.TakeWhile(part => !char.IsDigit(part[0])).Count();
                district = named > 0 ? string.Join("-", asked.Take(named)) : null;
                asked.RemoveRange(0, named);
            }
            if (asked.Count == 0)
                throw new ArgumentException("Nie podano adresu leśnego");
            var found = data.Forests.Where(item =>
            {
                List<string> parts = ForestParts(item.Address);
                if (district == null)
                    return Begins(parts, asked);
                return (Normalize(district) == Normalize(item.District) || Normalize(district) == Normalize(item.ForestDistrict))
                       && (Begins(parts, asked) || Begins(parts.Skip(2).ToList(), asked));
            }).ToList();
            return Answer(elementName, string.Empty, found.Select(item => new XElement("row",
                new XElement("lon", Text(item.Lon)), new XElement("lat", Text(item.Lat)),
                new XElement("country", "PL"), new XElement("district", item.District), new XElement("adr_les", item.Address),
                new XElement("way", Hex(new WKBWriter().Write(data.Factory.CreatePoint(item.Point)))))));
        }

        private XElement FindMilestone(Dictionary<string, string> query)
        {
            string road = RoadKey(Get(query, "inpref"));
            double km = Number(query, "inppk");
            string kind = Get(query, "inpcat") ?? "highway";
            if (road.Length == 0)
                throw new ArgumentException("Nie podano numeru drogi");
            if (kind != "highway")
                return Answer("findMilestone", "NOTICE: Brak kilometrażu rodzaju: " + kind, new XElement[0]);
            var roads = data.Roads.Where(item => item.Ref != null && RoadKey(item.Ref) == road).ToList();
            var rows = new List<XElement>();
            var outside = new List<string>();
            foreach (Road item in roads)
            {
                double along = (km - item.KmStart) * 1000;
                if (along < 0 || along > item.Line.Length)
                {
                    outside.Add(string.Format(CultureInfo.InvariantCulture, "{0}: km {1:0.0}-{2:0.0}", item.Name, item.KmStart, item.KmStart + item.Line.Length / 1000));
                    continue;
                }
                Coordinate degrees = data.ToDegrees(new LengthIndexedLine(item.Line).ExtractPoint(along));
                rows.Add(new XElement("row", new XElement("lon", Text(degrees.X)), new XElement("lat", Text(degrees.Y)),
                    new XElement("country", "PL"), new XElement("street", item.Name)));
            }
            string info = !rows.Any() && outside.Any() ? "NOTICE: Kilometr poza zasięgiem drogi (" + string.Join("; ", outside) + ")" : string.Empty;
            return Answer("findMilestone", info, rows);
        }

        private XElement ForestAirBases(Dictionary<string, string> query)
        {
            // lat/lon carry the map's Y/X (EPSG:2180); prec widens the bases' ranges (metres).
            var point = new Coordinate(Number(query, "lon"), Number(query, "lat"));
            double precision = query.ContainsKey("prec") ? Number(query, "prec") : 0;
            var covering = data.AirBases.Select(item => new { item, distance = item.Point.Distance(point) })
                .Where(item => item.distance <= item.item.RangeKm * 1000 + precision).OrderBy(item => item.distance);
            return Answer("forestAirBases", string.Empty, covering.Select(item => Columns(
                "Baza", item.item.Name, "Statek powietrzny", item.item.Aircraft,
                "Odległość [km]", (item.distance / 1000).ToString("0.0", CultureInfo.InvariantCulture),
                "Zasięg [km]", item.item.RangeKm.ToString(CultureInfo.InvariantCulture), "Telefon", item.item.Phone)));
        }

        private XElement SumAllForestAirBases()
        {
            return Answer("forestAirBases", string.Empty, data.AirBases.GroupBy(item => item.Aircraft).Select(group => Columns(
                "Statek powietrzny", group.Key, "Liczba baz", group.Count().ToString(CultureInfo.InvariantCulture),
                "Bazy", string.Join(",", group.Select(item => item.Name)))));
        }

        private static XElement Columns(params string[] namesAndValues)
        {
            return new XElement("row", new XElement("columns", Enumerable.Range(0, namesAndValues.Length / 2).Select(i =>
                new XElement("column", new XElement("item_name", namesAndValues[2 * i]), new XElement("item_value", namesAndValues[2 * i + 1])))));
        }

        private static XElement AddressRow(Address address, string lonName, string latName, bool shape)
        {
            XElement row = StreetRow(address.Street, address.Lon, address.Lat, lonName, latName);
            row.Add(new XElement("housenumber", address.Number));
            if (shape)
                row.Add(new XElement("shape", new WKTWriter().Write(new GeometryFactory().CreatePoint(address.Point))));
            return row;
        }

        /// <summary>A street without a number: at the middle of its addresses.</summary>
        private XElement StreetRow(Street street, bool shape)
        {
            var addresses = data.Addresses.Where(item => item.Street == street).ToList();
            double lon = addresses.Average(item => item.Lon), lat = addresses.Average(item => item.Lat);
            XElement row = StreetRow(street, lon, lat, "longitude", "latitude");
            if (shape)
                row.Add(new XElement("shape", new WKTWriter().Write(data.Factory.CreatePoint(data.ToPlane(lon, lat)))));
            return row;
        }

        private static XElement StreetRow(Street street, double lon, double lat, string lonName, string latName)
        {
            return new XElement("row", new XElement(lonName, Text(lon)), new XElement(latName, Text(lat)),
                new XElement("country", "PL"), new XElement("voivodship", street.Voivodship), new XElement("district", street.District),
                new XElement("borough", street.Borough), new XElement("city", street.City), new XElement("postcode", street.PostCode),
                new XElement("street", street.Name));
        }

        /// <summary>A locality without a street: at the middle of its addresses.</summary>
        private XElement CityRow(string city, bool shape = false)
        {
            var addresses = data.Addresses.Where(item => item.Street.City == city).ToList();
            Street any = addresses[0].Street;
            double lon = addresses.Average(item => item.Lon), lat = addresses.Average(item => item.Lat);
            var row = new XElement("row", new XElement("longitude", Text(lon)), new XElement("latitude", Text(lat)),
                new XElement("country", "PL"), new XElement("voivodship", any.Voivodship), new XElement("district", any.District),
                new XElement("borough", any.Borough), new XElement("city", city));
            if (shape)
                row.Add(new XElement("shape", new WKTWriter().Write(data.Factory.CreatePoint(data.ToPlane(lon, lat)))));
            return row;
        }

        private static XElement Answer(string elementName, string info, IEnumerable<XElement> rows)
        {
            return new XElement("geoapi", new XElement(elementName, new XAttribute("info", info), rows.Take(MaxRows)));
        }

        /// <summary>True when some word of the names begins with the word asked.</summary>
        private static bool Matches(string word, params string[] names)
        {
            return names.SelectMany(Words).Any(item => item.StartsWith(word, StringComparison.Ordinal));
        }

        /// <summary>Lower case words without diacritics (letters and digits).</summary>
        private static List<string> Words(string text)
        {
            return Normalize(text).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static string Normalize(string text)
        {
            var result = new StringBuilder();
            foreach (char c in (text ?? string.Empty).ToLowerInvariant().Replace('ł', 'l').Normalize(NormalizationForm.FormD))
            {
                if (char.IsLetterOrDigit(c))
                    result.Append(c);
                else if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    result.Append(' ');
            }
            return string.Join(" ", result.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>The parts of a forest address between its dashes, lower case, numbers without leading zeros.</summary>
        private static List<string> ForestParts(string address)
        {
            return (address ?? string.Empty).Split('-').Select(part => part.Trim().ToLowerInvariant()).Where(part => part.Length > 0)
                .Select(part => part.All(char.IsDigit) ? part.TrimStart('0').PadLeft(1, '0') : part).ToList();
        }

        private static bool Begins(List<string> parts, List<string> asked)
        {
            return asked.Count <= parts.Count && asked.SequenceEqual(parts.Take(asked.Count));
        }

        /// <summary>A road's number without its kind: "DK 7", "dk7" and "7" are one road.</summary>
        private static string RoadKey(string road)
        {
            string key = new string((road ?? string.Empty).ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
            return key.StartsWith("dk") ? key.Substring(2) : key;
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(item => item.ToString("X2")));
        }

        private static string Text(double value)
        {
            return value.ToString("0.000000", CultureInfo.InvariantCulture);
        }

        private static double Number(Dictionary<string, string> query, string name)
        {
            double value;
            if (!double.TryParse(Get(query, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new ArgumentException("Niewłaściwy parametr " + name);
            return value;
        }

        private static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : null;
        }
    }
}
