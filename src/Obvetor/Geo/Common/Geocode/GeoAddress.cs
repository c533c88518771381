using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.Geo.Common.Geocode
{
    /// <summary>
    /// A postal address split into its administrative parts, from the country down to the
    /// building number.
    /// </summary>
    public class GeoAddress
    {
        public GeoAddress()
        {
        }

        /// <summary>
        /// Reads a typed address of comma-separated parts: "locality, road, number", "road,
        /// number", "locality, road" or "locality". A last part starting with a digit is the
        /// building number. The text itself is kept as <see cref="Text"/>.
        /// </summary>
        public GeoAddress(String text)
        {
            this.Text = text;
            var parts = (text ?? String.Empty).Split(',').Select(item => item.Trim().Trim('"')).Where(item => item.Length > 0).ToList();
            if (parts.Count > 1 && Char.IsDigit(parts[parts.Count - 1][0]))
            {
                this.BuildingNumber = parts[parts.Count - 1];
                parts.RemoveAt(parts.Count - 1);
                if (parts.Count == 1)
                {
                    this.RoadName = parts[0];
                    return;
                }
            }
            if (parts.Count > 0)
            {
                this.LocalityName = parts[0];
            }
            if (parts.Count > 1)
            {
                this.RoadName = parts[1];
            }
        }

        /// <summary>
        /// Copies every part of another address.
        /// </summary>
        public GeoAddress(GeoAddress address)
        {
            this.Text = address.Text;
            this.CountryCode = address.CountryCode;
            this.CountryName = address.CountryName;
            this.AdministrativeAreaName = address.AdministrativeAreaName;
            this.SubadministrativeAreaName = address.SubadministrativeAreaName;
            this.MunicipalityName = address.MunicipalityName;
            this.LocalityName = address.LocalityName;
            this.QuarterName = address.QuarterName;
            this.PostCode = address.PostCode;
            this.RoadName = address.RoadName;
            this.BuildingNumber = address.BuildingNumber;
        }

        /// <summary>
        /// The address as it was given in one line, if it was.
        /// </summary>
        public String Text { get; set; }

        public String CountryCode { get; set; }
        public String CountryName { get; set; }

        /// <summary>
        /// Province (województwo).
        /// </summary>
        public String AdministrativeAreaName { get; set; }

        /// <summary>
        /// District (powiat).
        /// </summary>
        public String SubadministrativeAreaName { get; set; }

        /// <summary>
        /// Commune (gmina).
        /// </summary>
        public String MunicipalityName { get; set; }

        public String LocalityName { get; set; }
        public String QuarterName { get; set; }
        public String PostCode { get; set; }
        public String RoadName { get; set; }
        public String BuildingNumber { get; set; }

        /// <summary>
        /// True when no part below the country is set.
        /// </summary>
        public Boolean IsEmpty
        {
            get { return Parts.All(item => String.IsNullOrEmpty(item)); }
        }

        /// <summary>
        /// Compares the parts below the country. With compareEmptyParts false, a part empty on
        /// either side is not compared, so a shorter query equals the fuller addresses it names.
        /// </summary>
        public Boolean Equals(GeoAddress address, Boolean ignoreCase, Boolean compareEmptyParts)
        {
            if (address == null)
            {
                return false;
            }
            var comparison = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
            return Parts.Zip(address.Parts, (mine, theirs) => new { mine, theirs })
                .Where(pair => compareEmptyParts || (!String.IsNullOrEmpty(pair.mine) && !String.IsNullOrEmpty(pair.theirs)))
                .All(pair => String.Equals(pair.mine ?? String.Empty, pair.theirs ?? String.Empty, comparison));
        }

        /// <summary>
        /// The parts by their property names, as the columns of a feature; unset parts are empty.
        /// </summary>
        public Dictionary<String, String> ToColumnValues()
        {
            return new Dictionary<String, String>
            {
                { "CountryCode", CountryCode ?? String.Empty },
                { "CountryName", CountryName ?? String.Empty },
                { "AdministrativeAreaName", AdministrativeAreaName ?? String.Empty },
                { "SubadministrativeAreaName", SubadministrativeAreaName ?? String.Empty },
                { "MunicipalityName", MunicipalityName ?? String.Empty },
                { "LocalityName", LocalityName ?? String.Empty },
                { "QuarterName", QuarterName ?? String.Empty },
                { "PostCode", PostCode ?? String.Empty },
                { "RoadName", RoadName ?? String.Empty },
                { "BuildingNumber", BuildingNumber ?? String.Empty }
            };
        }

        /// <summary>
        /// "road number, postcode locality, municipality, district, province", leaving out what is
        /// not set; the given text when no part is set.
        /// </summary>
        public override string ToString()
        {
            if (IsEmpty)
            {
                return Text ?? String.Empty;
            }
            var lines = new[]
            {
                Join(" ", RoadName, BuildingNumber),
                Join(" ", PostCode, LocalityName),
                QuarterName, MunicipalityName, SubadministrativeAreaName, AdministrativeAreaName
            };
            return Join(", ", lines.Distinct().ToArray());
        }

        private IEnumerable<String> Parts
        {
            get
            {
                return new[] { AdministrativeAreaName, SubadministrativeAreaName, MunicipalityName, LocalityName, QuarterName, PostCode, RoadName, BuildingNumber };
            }
        }

        private static String Join(String separator, params String[] values)
        {
            return String.Join(separator, values.Where(item => !String.IsNullOrEmpty(item)));
        }
    }
}
