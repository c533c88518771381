/*
 * Forward and reverse geocoding through a Nominatim HTTP service, requesting XML in Polish.
 * Forward results are limited to the country code pl. Coordinates pass through
 * ShapeSridConverter.DefaultConverter: Convert maps Nominatim latitude and longitude into map
 * coordinates, and ConvertReverse does the opposite for reverse lookups. Any failure while
 * fetching or parsing is logged and yields the matches gathered so far, not an exception. The
 * remaining operations throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Projection;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.Geo.Common.Helpers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Geocoding
{
    public class NominatimGeocodingProvider : WebGeocodingProvider
    {
        /// <summary>
        /// The placeholders are the service root, the accept-language code and the escaped query
        /// text.
        /// </summary>
        private const string GEOCODE_URL_FORMAT =
            "{0}/search?format=xml&addressdetails=1&accept-language={1}&q={2}&countrycodes=pl";

        /// <summary>
        /// Latitude precedes longitude, and zoom sets how detailed the returned address is.
        /// </summary>
        private const string DEGEOCODE_URL_FORMAT =
            "{0}/reverse?format=xml&addressdetails=1&accept-language={1}&lat={2}&lon={3}&zoom={4}";

        /// <summary>
        /// The formats add "/search" or "/reverse" themselves, so the root should not end with a
        /// slash.
        /// </summary>
        private string urlRoot;

        public NominatimGeocodingProvider(string urlRoot)
        {
            this.urlRoot = urlRoot;
        }

        protected override List<GeocoderMatch> FindMilestoneCore(ChainageKind kind, string road, double km, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeocoderMatch> FindForestCore(string district, string address, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeocoderMatch> GeocodeCore(GeoAddress address, out string notice)
        {
            notice = string.Empty;
            List<GeocoderMatch> results = new List<GeocoderMatch>();

            try
            {
                // The GeoAddress is inserted with its ToString form, URL-encoded, so a '&', '#'
                // or '+' in it stays part of the query text.
                string url = string.Format(CultureInfo.InvariantCulture, GEOCODE_URL_FORMAT, urlRoot, "pl", Uri.EscapeDataString(Convert.ToString(address)));

                string xmlResponse = GetHttpResponseText(url);

                XDocument doc = XDocument.Parse(xmlResponse);

                // Each place element under the root becomes one match.
                IEnumerable<XElement> places = doc.Root.Elements("place");

                if (places != null)
                {
                    foreach (XElement place in places)
                    {
                        GeocoderMatch result = new GeocoderMatch();

                        // Longitude is the x coordinate and latitude the y coordinate.
                        double px = CoordinatesConverter.FromStringDec(place.Attribute("lon").Value);
                        double py = CoordinatesConverter.FromStringDec(place.Attribute("lat").Value);

                        result.Location = ShapeSridConverter.DefaultConverter.Convert(
                            new PointShape(px, py)) as PointShape;

                        // Nominatim lists the box as min lat, max lat, min lon, max lon. For
                        // "52.1,52.3,20.8,21.2", left is 20.8, lower 52.1, right 21.2 and upper
                        // 52.3.
                        string[] bbCoords = place.Attribute("boundingbox").Value.Split(',');

                        double left = ConvertHelper.ToDouble(bbCoords[2], CultureInfo.InvariantCulture);
                        double lower = ConvertHelper.ToDouble(bbCoords[0], CultureInfo.InvariantCulture);
                        double right = ConvertHelper.ToDouble(bbCoords[3], CultureInfo.InvariantCulture);
                        double upper = ConvertHelper.ToDouble(bbCoords[1], CultureInfo.InvariantCulture);

                        // ThinkGeo takes the upper-left x and y, then the lower-right x and y.
                        RectangleShape rectangle = new RectangleShape(left, upper, right, lower);

                        // Taking the converted shape's bounding box gives an axis-aligned extent
                        // in map coordinates.
                        result.BoundingBox = ShapeSridConverter.DefaultConverter.Convert(rectangle).GetBoundingBox();

                        // display_name holds the full text. addressdetails=1 puts the address
                        // parts directly under place, so FillAddress reads them from there.
                        result.Address.Text = place.Attribute("display_name").Value;
                        FillAddress(place, result.Address);

                        results.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // Network and parse errors alike end up here. Matches added before the failure are
                // still returned, and notice stays empty.
                CoreFramework.Logger.Error(ex);
            }

            return results;
        }

        protected override List<GeocoderMatch> SpaGeocodeCore(GeoTerytAddress terytAddress, out string notice)
        {
            throw new NotSupportedException();
        }

        protected override List<GeoAddress> DegeocodeCore(GeoPoint location)
        {
            List<GeoAddress> results = new List<GeoAddress>();

            try
            {
                // The map point is converted back to longitude and latitude for the request.
                PointShape pointShape = (ShapeSridConverter.DefaultConverter.ConvertReverse(
                    location.ToPointShape()) as PointShape);

                // Invariant culture keeps '.' as the decimal separator whatever the thread culture
                // is, with six decimals.
                string py = pointShape.Y.ToString("0.000000", CultureInfo.InvariantCulture);
                string px = pointShape.X.ToString("0.000000", CultureInfo.InvariantCulture);

                string url = string.Format(CultureInfo.InvariantCulture, DEGEOCODE_URL_FORMAT, urlRoot, "pl", py, px, 18);

                string response = GetHttpResponseText(url);

                if (!string.IsNullOrEmpty(response))
                {
                    // A response starting with "200" is treated as plain text, and the address
                    // text is taken from the first double quote onward, quote included.
                    if (response.StartsWith("200"))
                    {
                        results.Add(new GeoAddress(response.Substring(response.IndexOf('"'))));
                    }
                    else if (response.StartsWith("<?xml"))
                    {
                        XDocument doc = XDocument.Parse(response);

                        XElement resultElement = doc.Root.Element("result");

                        // With no result element there is no address to report, so the list stays
                        // empty.
                        if (resultElement == null)
                        {
                            return results;
                        }

                        GeoAddress address = new GeoAddress(resultElement.Value);
                        XElement addressElement = doc.Root.Element("addressparts");

                        // The address is added only when addressparts is present.
                        if (addressElement != null)
                        {
                            FillAddress(addressElement, address);
                            results.Add(address);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
            }

            return results;
        }

        protected override List<WmsFeature> GetObvetorWmsInfoCore(GeoPoint location, int precision, out string notice)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps Nominatim element names onto GeoAddress. Missing parts become null and overwrite
        /// whatever the address held.
        /// </summary>
        private static void FillAddress(XElement addressElement, GeoAddress address)
        {
            address.CountryCode = GetAddressPart(addressElement, "country_code");
            address.CountryName = GetAddressPart(addressElement, "country");
            address.PostCode = GetAddressPart(addressElement, "postcode");
            address.AdministrativeAreaName = GetAddressPart(addressElement, "state");
            address.SubadministrativeAreaName = GetAddressPart(addressElement, "county");
            // Falls back to village when there is no city element.
            address.LocalityName = GetAddressPart(addressElement, "city") ?? GetAddressPart(addressElement, "village");
            address.QuarterName = GetAddressPart(addressElement, "suburb");
            address.RoadName = GetAddressPart(addressElement, "road");
            address.BuildingNumber = GetAddressPart(addressElement, "house_number");
        }

        /// <summary>
        /// Returns null rather than an empty string for a missing element, which lets the ??
        /// fallback for the locality work.
        /// </summary>
        private static string GetAddressPart(XElement addressElement, string nodeName)
        {
            XElement element = addressElement.Element(nodeName);

            if (element == null)
            {
                return null;
            }

            return element.Value;
        }
    }
}
