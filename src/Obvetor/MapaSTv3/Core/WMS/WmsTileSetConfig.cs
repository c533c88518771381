/*
 * Stores the CRS, format and layers string that select one advertised WMS tile set, with XML save
 * and load and a copy operation. MatchTileSetInfo compares these three values with a TileSetInfo
 * from a capabilities reply and treats null and empty as the same.
 */
using System;
using System.Xml.Linq;

using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.WMS.Capabilities;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public class WmsTileSetConfig : ICloneableDeep<WmsTileSetConfig>, IXmlSerializable
    {
        #region --- Class fields ---

        private string crs;
        private string format;
        private string layers;

        #endregion

        #region --- Constructors ---

        public WmsTileSetConfig()
        {
        }

        public WmsTileSetConfig(string crs, string format, string layers)
        {
            this.crs = crs;
            this.format = format;
            this.layers = layers;
        }

        #endregion

        #region --- Public Properties ---

        public string CRS
        {
            get
            {
                return this.crs;
            }
            set
            {
                this.crs = value;
            }
        }

        public string Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
            }
        }

        public string Layers
        {
            get
            {
                return this.layers;
            }
            set
            {
                this.layers = value;
            }
        }

        #endregion

        #region --- Public Methods ---

        /// <summary>
        /// Each of CRS, format and layers must either be equal non-empty strings (ordinal,
        /// case-sensitive) or be null or empty on both sides. For example, an empty config CRS
        /// matches a null tile set CRS, but EPSG:4326 does not match epsg:4326. A null tile set
        /// never matches.
        /// </summary>
        public bool MatchTileSetInfo(TileSetInfo tileSetInfo)
        {
            if (tileSetInfo == null)
            {
                return false;
            }

            // CRS
            if ((!string.IsNullOrEmpty(this.crs) && this.crs.Equals(tileSetInfo.CRS)) ||
                (string.IsNullOrEmpty(this.crs) && string.IsNullOrEmpty(tileSetInfo.CRS)))
            {
                // Format
                if ((!string.IsNullOrEmpty(this.format) && this.format.Equals(tileSetInfo.Format)) ||
                    (string.IsNullOrEmpty(this.format) && string.IsNullOrEmpty(tileSetInfo.Format)))
                {
                    // Layers
                    return (!string.IsNullOrEmpty(this.layers) && this.layers.Equals(tileSetInfo.Layers)) ||
                        (string.IsNullOrEmpty(this.layers) && string.IsNullOrEmpty(tileSetInfo.Layers));
                }
            }
            return false;
        }

        /// <summary>
        /// Appends crs, format and layers child elements to the given element. A null field becomes
        /// an empty element.
        /// </summary>
        public void WriteXml(XElement xmlElement)
        {
            xmlElement.Add(new XElement("crs", this.crs));
            xmlElement.Add(new XElement("format", this.format));
            xmlElement.Add(new XElement("layers", this.layers));
        }

        /// <summary>
        /// All three child elements must be present; otherwise Element returns null and Value
        /// throws NullReferenceException. An empty element reads back as an empty string, which
        /// MatchTileSetInfo treats like null.
        /// </summary>
        public void ReadXml(XElement xmlElement)
        {
            this.crs = xmlElement.Element("crs").Value;
            this.format = xmlElement.Element("format").Value;
            this.layers = xmlElement.Element("layers").Value;
        }

        #endregion

        #region --- IClonnable implementation ---

        /// <summary>
        /// A memberwise copy is a full copy here because all three fields are immutable strings.
        /// </summary>
        public WmsTileSetConfig CloneDeep()
        {
            return this.MemberwiseClone() as WmsTileSetConfig;
        }

        #endregion
    }
}
