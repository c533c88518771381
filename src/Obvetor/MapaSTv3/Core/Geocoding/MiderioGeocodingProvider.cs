/*
 * Looks up places through a remote geo service and turns its XML replies into matches, addresses
 * and WMS feature rows. Each Core override follows the same path: format a GET URL from urlRoot,
 * ouNr and the escaped inputs, fetch it with GetHttpResponseText, and parse the reply with
 * XDocument. A root <error> element becomes a GeocodingException. Otherwise the method reads an
 * optional notice from the result element's info attribute and maps each <row> element.
 * FillAddress and GetAddressPart copy address fields from a row, and Escape encodes text values
 * before they enter a URL.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Geocode;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.WMS.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Geocoding {

  /// <summary>
  /// Each lookup builds a GET URL from urlRoot and ouNr, parses the XML reply, and turns its
  /// &lt;row&gt; elements into results. Text parameters are escaped into the URL (see Escape).
  /// </summary>
  public class MiderioGeocodingProvider : WebGeocodingProvider {

    /// <summary>
    /// In every format, {0} is urlRoot and {1} is ouNr. The remaining placeholders are filled by
    /// string.Format with the invariant culture, so numbers such as km 12.5 are written as "12.5"
    /// whatever the machine's locale is.
    /// </summary>
    private const string FIND_MILESTONE_URL_FORMAT = "{0}/geoapi/findmilestone?ounr={1}&ctx=MapaST&inpRef={2}&inpPk={3}&inpCat={4}";
    private const string FIND_FOREST_DIST_URL_FORMAT = "{0}/geoapi/findforestdist?ounr={1}&ctx=MapaST&inpDist={2}&inpRef={3}";
    private const string FIND_FOREST_NO_URL_FORMAT = "{0}/geoapi/findforestno?ounr={1}&ctx=MapaST&inpAdrLes={2}";
    private const string GEOCODE_URL_FORMAT = "{0}/geoapi/geocode?ounr={1}&ctx=MapaST&state={2}&district={3}&commune={4}&city={5}&street={6}&number={7}";
    private const string GEOCODETEXT_URL_FORMAT = "{0}/geoapi/geocodetxt?ounr={1}&ctx=MapaST&question={2}";
    private const string DEGEOCODE_URL_FORMAT = "{0}/geoapi/revgeocode?ounr={1}&ctx=MapaST&lat={2}&lon={3}&distance={4}";
    private const string SPA_GEOCODE_URL_FORMAT = "{0}/geoapi/prm/spageocode?ounr={1}&ctx=MapaST&terytadm={2}&terytcity={3}&terytstreet={4}&state={5}&district={6}&commune={7}&city={8}&street={9}&number={10}";
    /// <summary>
    /// The point and precision are formatted into the query, and the coordinate system is fixed by
    /// epsg=2180 in the format itself.
    /// </summary>
    private const string FOREST_AIR_BASES_URL_FORMAT = "{0}/geoapi/forestairbases?ounr={1}&ctx=MapaST&lat={2}&lon={3}&prec={4}&epsg=2180";
    private const string FOREST_AIR_BASES_SUM_URL_FORMAT = "{0}/geoapi/sumallforestairbases?ounr={1}&ctx=MapaST";

    /// <summary>
    /// Both values are set once by the constructor and go into every URL. Because the formats add
    /// "/geoapi/..." directly after {0}, a root ending in a slash would produce a double slash in
    /// the path.
    /// </summary>
    private string urlRoot;
    private string ouNr;

    public MiderioGeocodingProvider(string urlRoot, string ouNr) {
      this.urlRoot = urlRoot;
      this.ouNr = ouNr;
    }

    /// <summary>
    /// Finds road milestones by road and kilometre. The chainage kind is sent as its enum name in
    /// lower case, and km is sent as an invariant-culture number.
    /// </summary>
    protected override List<GeocoderMatch> FindMilestoneCore(ChainageKind kind, string road, double km, out string notice) {
      notice = string.Empty;
      List<GeocoderMatch> result = new List<GeocoderMatch>();

      try {
        string url = string.Format(CultureInfo.InvariantCulture, FIND_MILESTONE_URL_FORMAT, urlRoot, ouNr, Escape(road), km, kind.ToString().ToLower());
        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        // An <error> element stops the lookup with a GeocodingException. Its text loses the
        // "ERROR:" marker and surrounding spaces, and an empty error falls back to a fixed
        // message.
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania adresu");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }
        XElement findMilestoneNode = root.Element("findMilestone");
        if (findMilestoneNode != null) {
          XAttribute infoAttr = findMilestoneNode.Attribute("info");
          // An info value such as "NOTICE: too many results" is returned as "too many results". A
          // value without that exact prefix is returned trimmed but otherwise unchanged.
          if (infoAttr != null && !String.IsNullOrEmpty(infoAttr.Value)) {
            string noticePrefix = "NOTICE: ";
            if (infoAttr.Value.StartsWith(noticePrefix))
              notice = infoAttr.Value.Substring(noticePrefix.Length, infoAttr.Value.Length - noticePrefix.Length).Trim();
            else
              notice = infoAttr.Value.Trim();
          }
          var rows = findMilestoneNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              GeocoderMatch match = new GeocoderMatch();
              // lon becomes x and lat becomes y. The point is then passed through the default SRID
              // converter, so Location is in the converter's target system rather than the raw
              // reply values.
              double x = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("lon").Value);
              double y = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("lat").Value);
              match.Location = Projection.ShapeSridConverter.DefaultConverter.Convert(new ThinkGeo.MapSuite.Core.PointShape(x, y)) as ThinkGeo.MapSuite.Core.PointShape;
              FillAddress(row, match.Address);
              result.Add(match);
            }
          }
        }
      } catch (GeocodingProvider.GeocodingException ex) {
        // Service-reported errors reach the caller. Any other failure, such as a network error,
        // malformed XML or a row missing lon or lat, is logged instead, and the method returns
        // whatever rows were added before the failure.
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// Finds forest places by address, either within a named district or, when district is null or
    /// empty, by address alone. The choice of query decides which result element is read at the
    /// step below.
    /// </summary>
    protected override List<GeocoderMatch> FindForestCore(string district, string address, out string notice) {
      notice = string.Empty;
      List<GeocoderMatch> result = new List<GeocoderMatch>();

      try {
        string url = null;
        // With no district, only the address goes to findforestno. Otherwise both values are
        // escaped into findforestdist.
        if (string.IsNullOrEmpty(district))
          url = string.Format(CultureInfo.InvariantCulture, FIND_FOREST_NO_URL_FORMAT, urlRoot, ouNr, Escape(address));
        else
          url = string.Format(CultureInfo.InvariantCulture, FIND_FOREST_DIST_URL_FORMAT, urlRoot, ouNr, Escape(district), Escape(address));

        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania adresu");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }

        XElement findDistNode = null;
        // This must match the query chosen above: findForestNo for an address-only search and
        // findForestDist for a district search.
        if (string.IsNullOrEmpty(district))
          findDistNode = root.Element("findForestNo");
        else
          findDistNode = root.Element("findForestDist");

        if (findDistNode != null) {
          XAttribute infoAttr = findDistNode.Attribute("info");
          if (infoAttr != null && !String.IsNullOrEmpty(infoAttr.Value)) {
            string noticePrefix = "NOTICE: ";
            if (infoAttr.Value.StartsWith(noticePrefix))
              notice = infoAttr.Value.Substring(noticePrefix.Length, infoAttr.Value.Length - noticePrefix.Length).Trim();
            else
              notice = infoAttr.Value.Trim();
          }
          var rows = findDistNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              GeocoderMatch match = new GeocoderMatch();
              double x = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("lon").Value);
              double y = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("lat").Value);
              match.Location = Projection.ShapeSridConverter.DefaultConverter.Convert(new ThinkGeo.MapSuite.Core.PointShape(x, y)) as ThinkGeo.MapSuite.Core.PointShape;
              FillAddress(row, match.Address);
              // A row without a <way> element keeps only its location and address and has no
              // Feature.
              XElement geomElement = row.Element("way");
              if(geomElement != null) {
                // The hex text is read two characters per byte, so "0A1F" gives {0x0A, 0x1F}. The
                // count is Length / 2 with integer division, so an odd trailing character is
                // ignored.
                byte[] geomBinary = Enumerable.Range(0, geomElement.Value.Length / 2).Select(i => Byte.Parse(geomElement.Value.Substring(2 * i, 2), NumberStyles.HexNumber)).ToArray();
                // These attributes travel with the Feature. ADR_LES is added first, followed by
                // the address columns. Dictionary.Add throws on a repeated key, and that exception
                // goes to the general catch, which ends the loop with the rows collected so far.
                Dictionary<string, string> columnsValues = new Dictionary<string, string>();
                var admElement = row.Element("adr_les");
                if (admElement != null && !string.IsNullOrEmpty(admElement.Value))
                  columnsValues.Add("ADR_LES", admElement.Value);
                if (match.Address != null) {
                  foreach (var item in match.Address.ToColumnValues())
                    columnsValues.Add(item.Key, item.Value);
                }
                // Each feature gets a new random GUID as its id, so the same row fetched twice
                // yields two different ids.
                match.Feature = new ThinkGeo.MapSuite.Core.Feature(geomBinary, Guid.NewGuid().ToString(), columnsValues);
                // GetShape forces the bytes to be parsed here. If they cannot be parsed, the match
                // is kept without a Feature instead of failing later when it is drawn.
                try { match.Feature.GetShape(); } catch { match.Feature = null; }
              }
              result.Add(match);
            }
          }
        }
      } catch (GeocodingProvider.GeocodingException ex) {
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// Geocodes either free text or structured address parts. A non-empty Text wins, and every
    /// structured field is then ignored.
    /// </summary>
    protected override List<GeocoderMatch> GeocodeCore(GeoAddress address, out string notice) {
      notice = string.Empty;
      List<GeocoderMatch> result = new List<GeocoderMatch>();
      try {
        string url = string.Empty;
        if (!string.IsNullOrEmpty(address.Text))
          url = string.Format(CultureInfo.InvariantCulture, GEOCODETEXT_URL_FORMAT, urlRoot, ouNr, Escape(address.Text));
        else
          url = string.Format(CultureInfo.InvariantCulture, GEOCODE_URL_FORMAT, urlRoot, ouNr, Escape(address.AdministrativeAreaName), Escape(address.SubadministrativeAreaName), Escape(address.MunicipalityName), Escape(address.LocalityName), Escape(address.RoadName), Escape(address.BuildingNumber));

        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania adresu");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }
        // The result element name follows the query sent: geocodeTxt for a text question and
        // geocode for structured parts.
        XElement geocodeNode = root.Element(string.IsNullOrEmpty(address.Text) ? "geocode" : "geocodeTxt");
        if (geocodeNode != null) {
          XAttribute infoAttr = geocodeNode.Attribute("info");
          if (infoAttr != null && !String.IsNullOrEmpty(infoAttr.Value)) {
            string noticePrefix = "NOTICE: ";
            if (infoAttr.Value.StartsWith(noticePrefix))
              notice = infoAttr.Value.Substring(noticePrefix.Length, infoAttr.Value.Length - noticePrefix.Length).Trim();
            else
              notice = infoAttr.Value.Trim();
          }
          var rows = geocodeNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              GeocoderMatch match = new GeocoderMatch();
              // This reply uses longitude and latitude elements, unlike the lon and lat used by
              // the milestone and forest replies.
              double x = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("longitude").Value);
              double y = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("latitude").Value);
              match.Location = Projection.ShapeSridConverter.DefaultConverter.Convert(new ThinkGeo.MapSuite.Core.PointShape(x, y)) as ThinkGeo.MapSuite.Core.PointShape;
              // The bounding box is taken from the single converted point.
              match.BoundingBox = match.Location.GetBoundingBox();
              FillAddress(row, match.Address);
              result.Add(match);
            }
          }
        }
      } catch (GeocodingProvider.GeocodingException ex) {
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// Geocodes an address that carries TERYT codes together with its name parts. All of them go to
    /// the spageocode endpoint in one request.
    /// </summary>
    protected override List<GeocoderMatch> SpaGeocodeCore(GeoTerytAddress terytAddress, out string notice) {
      notice = string.Empty;
      List<GeocoderMatch> result = new List<GeocoderMatch>();
      try {
        // The three TERYT codes are formatted with the invariant culture and are not passed
        // through Escape. The six name fields are escaped as in GeocodeCore.
        string url = string.Format(CultureInfo.InvariantCulture, SPA_GEOCODE_URL_FORMAT, urlRoot, ouNr, terytAddress.TerytAdm, terytAddress.TerytCity, terytAddress.TerytStreet,
          Escape(terytAddress.AdministrativeAreaName), Escape(terytAddress.SubadministrativeAreaName), Escape(terytAddress.MunicipalityName), Escape(terytAddress.LocalityName), Escape(terytAddress.RoadName), Escape(terytAddress.BuildingNumber));
        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania adresu SPA");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }
        // The result element here is spageocode, and each row is expected to contain longitude,
        // latitude and shape elements.
        XElement geocodeNode = root.Element("spageocode");
        if (geocodeNode != null) {
          XAttribute infoAttr = geocodeNode.Attribute("info");
          if (infoAttr != null && !String.IsNullOrEmpty(infoAttr.Value)) {
            string noticePrefix = "NOTICE: ";
            if (infoAttr.Value.StartsWith(noticePrefix))
              notice = infoAttr.Value.Substring(noticePrefix.Length, infoAttr.Value.Length - noticePrefix.Length).Trim();
            else
              notice = infoAttr.Value.Trim();
          }
          var rows = geocodeNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              GeocoderMatch match = new GeocoderMatch();
              double x = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("longitude").Value);
              double y = Obvetor.Geo.Common.CoordinatesConverter.FromStringDec(row.Element("latitude").Value);
              // The shape element's text is stored as given on the match.
              match.Shape = row.Element("shape").Value;
              match.Location = Projection.ShapeSridConverter.DefaultConverter.Convert(new ThinkGeo.MapSuite.Core.PointShape(x, y)) as ThinkGeo.MapSuite.Core.PointShape;
              match.BoundingBox = match.Feature.GetBoundingBox();
              FillAddress(row, match.Address);
              result.Add(match);
            }
          }
        }
      } catch (GeocodingProvider.GeocodingException ex) {
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// Returns WMS feature rows either for a point or, when location is null or precision is zero
    /// or less, for the sum over all bases.
    /// </summary>
    protected override List<WmsFeature> GetObvetorWmsInfoCore(GeoPoint location, int precision, out string notice) {
      notice = string.Empty;
      List<WmsFeature> result = new List<WmsFeature>();
      try {
        string url = string.Empty;
        if (location != null && precision > 0)
          url = string.Format(CultureInfo.InvariantCulture, FOREST_AIR_BASES_URL_FORMAT, urlRoot, ouNr, location.Y, location.X, precision);
        else
          url = string.Format(CultureInfo.InvariantCulture, FOREST_AIR_BASES_SUM_URL_FORMAT, urlRoot, ouNr);

        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania informacji Miderio WMS");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }
        // Both queries are read from a forestAirBases element.
        XElement geocodeNode = root.Element("forestAirBases");
        if (geocodeNode != null) {
          XAttribute infoAttr = geocodeNode.Attribute("info");
          if (infoAttr != null && !String.IsNullOrEmpty(infoAttr.Value)) {
            string noticePrefix = "NOTICE: ";
            if (infoAttr.Value.StartsWith(noticePrefix))
              notice = infoAttr.Value.Substring(noticePrefix.Length, infoAttr.Value.Length - noticePrefix.Length).Trim();
            else
              notice = infoAttr.Value.Trim();
          }
          var rows = geocodeNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              WmsFeature wmsFeature = new WmsFeature();
              // Each row holds a columns element whose column children each carry an item_name and
              // an item_value.
              var columns = row.Element("columns").Elements("column");
              if (columns != null) {                
                foreach (var column in columns) {
                  // Every comma in a value gets a space after it, so "A,B" becomes "A, B". A
                  // repeated item_name in one row makes Add throw, which ends the loop through the
                  // general catch.
                  wmsFeature.ColumnsValues.Add(column.Element("item_name").Value, column.Element("item_value").Value.Replace(",", ", "));
                }
              }
              result.Add(wmsFeature);
            }
          }
        }  
      } catch (GeocodingProvider.GeocodingException ex) {
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// Reverse-geocodes a map point into addresses. No notice is produced here, and the info
    /// attribute is not read.
    /// </summary>
    protected override List<GeoAddress> DegeocodeCore(GeoPoint location) {
      List<GeoAddress> result = new List<GeoAddress>();
      try {
        // ConvertReverse undoes the forward conversion used when reading rows, so the query uses
        // the same coordinate system in which the service returns latitude and longitude.
        var pointShape = Projection.ShapeSridConverter.DefaultConverter.ConvertReverse(location.ToPointShape()) as ThinkGeo.MapSuite.Core.PointShape;
        // Coordinates are fixed to six decimals with a '.' separator, so 52.2297 becomes
        // "52.229700".
        string lat = pointShape.Y.ToString("0.000000", CultureInfo.InvariantCulture);
        string lon = pointShape.X.ToString("0.000000", CultureInfo.InvariantCulture);
        // The search distance is fixed at 300 and is not a parameter.
        string url = string.Format(CultureInfo.InvariantCulture, DEGEOCODE_URL_FORMAT, urlRoot, ouNr, lat, lon, 300);
        var xDoc = XDocument.Parse(GetHttpResponseText(url));
        var root = xDoc.Root;
        XElement errorNode = root.Element("error");
        if (errorNode != null) {
          if (string.IsNullOrEmpty(errorNode.Value))
            throw new GeocodingProvider.GeocodingException("Błąd wyszukiwania adresu");
          throw new GeocodingProvider.GeocodingException(errorNode.Value.Replace("ERROR:", "").Trim());
        }
        XElement geocodeNode = root.Element("revgeocode");
        if (geocodeNode != null) {
          var rows = geocodeNode.Elements("row");
          if (rows != null) {
            foreach (var row in rows) {
              GeoAddress address = new GeoAddress();
              FillAddress(row, address);
              result.Add(address);
            }
          }
        }
      } catch (GeocodingProvider.GeocodingException ex) {
        throw ex;
      } catch (Exception ex) {
        CoreFramework.Logger.Error(ex);
      }
      return result;
    }

    /// <summary>
    /// A text value as it goes into a query: escaped, so a space, '&amp;', '#' or '+' in it stays
    /// part of the value; null is sent empty, as string.Format sends it.
    /// </summary>
    private static string Escape(string value) {
      return Uri.EscapeDataString(value ?? string.Empty);
    }

    /// <summary>
    /// Copies one row's address elements into address. A missing element sets the matching field to
    /// null, overwriting what was there, while country is only applied when it is present and
    /// non-empty.
    /// </summary>
    private static void FillAddress(XElement addressElement, GeoAddress address) {
      string country = GetAddressPart(addressElement, "country");
      if (!string.IsNullOrEmpty(country)) {
        // A two- or three-character value is taken as a country code. "pl", " PL" or "POL" gives
        // the name "Polska", and any other code gets an empty name.
        if (country.Length == 2 || country.Length == 3) {
          address.CountryCode = country;
          address.CountryName = "PL".Equals(address.CountryCode.Trim().ToUpper()) || "POL".Equals(address.CountryCode.Trim().ToUpper()) ? "Polska" : string.Empty;
        } else {
          // A longer value is taken as a country name. "Poland" or "POLSKA" in any case gives the
          // code "PL", and any other name gets an empty code.
          address.CountryName = country;
          address.CountryCode = "POLSKA".Equals(address.CountryName.Trim().ToUpper()) || "POLAND".Equals(address.CountryName.Trim().ToUpper()) ? "PL" : string.Empty;
        }
      }
      address.AdministrativeAreaName = GetAddressPart(addressElement, "voivodship");
      address.SubadministrativeAreaName = GetAddressPart(addressElement, "district");
      address.MunicipalityName = GetAddressPart(addressElement, "borough");
      address.LocalityName = GetAddressPart(addressElement, "city");
      address.PostCode = GetAddressPart(addressElement, "postcode");
      address.RoadName = GetAddressPart(addressElement, "street");
      address.BuildingNumber = GetAddressPart(addressElement, "housenumber");
    }

    /// <summary>
    /// Returns null when the element is absent and the element's text, possibly empty, when it is
    /// present. Callers therefore see null and "" as different outcomes.
    /// </summary>
    private static string GetAddressPart(XElement addressElement, string nodeName) {
      var element = addressElement.Element(nodeName);
      if (element == null)
        return null;
      return element.Value;
    }
    
  }

}
