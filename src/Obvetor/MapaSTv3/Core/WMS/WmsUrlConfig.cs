/*
 * Holds the WMS-specific connection settings on top of the base URL config, builds capabilities
 * request URLs, and saves and restores the settings as XML elements. WebMapService reads Version,
 * Tiled and ExtraParams when it builds each request URL, and when it fetches capabilities through
 * the separate URL it calls GetCapabilitiesUrl here and then appends the version itself. WriteXml
 * and ReadXml use the same element names, and ReadXml keeps any value whose element is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.WMS
{
    /// <summary>
    /// WMS connection settings: protocol version, bbox axis order, default layers and SRID, a tiled
    /// flag, and extra query text added to every request.
    /// </summary>
    public class WmsUrlConfig : UrlConfig, IWmsUrlConfig
    {
        #region --- Class fields ---

        /// <summary>
        /// Defaults used when the stored XML omits the element: version 1.3.0 with YX bbox order.
        /// </summary>
        private WmsVersion version = WmsVersion.Ver130;
        private CoordinatesOrder bboxCoordsOrder = CoordinatesOrder.LatitudeFirst;
        private bool bboxCoordsCapability = false;
        /// <summary>
        /// Set only by the four-argument constructor or the setter. It is read through
        /// CapabilitiesUrl, which substitutes Url when this is null or empty.
        /// </summary>
        private string capabilitiesUrl;
        private string defaultLayers;
        private string defaultSrid;
        private bool tiled;
        private string extraParams;

        #endregion

        #region --- Constructors ---

        public WmsUrlConfig()
        {
        }

        public WmsUrlConfig(Guid id, string name, string url)
            : base(id, name, url)
        {
        }

        /// <summary>
        /// Use this overload when capabilities live at a different address from the map requests;
        /// passing null or empty gives the same result as the three-argument constructor.
        /// </summary>
        public WmsUrlConfig(Guid id, string name, string url, string capabilitiesUrl)
            : base(id, name, url)
        {
            this.capabilitiesUrl = capabilitiesUrl;
        }
        #endregion

        #region --- Public Properties ---

        public WmsVersion Version
        {
            get
            {
                return this.version;
            }
            set
            {
                if (this.version != value)
                {
                    this.version = value;
                }
            }
        }

        public CoordinatesOrder BBoxCoordsOrder
        {
            get
            {
                return this.bboxCoordsOrder;
            }
            set
            {
                if (this.bboxCoordsOrder != value)
                {
                    this.bboxCoordsOrder = value;
                }
            }
        }

        public bool BBoxCoordsCapability
        {
            get
            {
                return this.bboxCoordsCapability;
            }
            set
            {
                if (this.bboxCoordsCapability != value)
                {
                    this.bboxCoordsCapability = value;
                }
            }
        }

        /// <summary>
        /// Falls back to Url when no separate capabilities URL is set, so null and empty both mean
        /// "same as Url".
        /// </summary>
        public string CapabilitiesUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(this.capabilitiesUrl))
                {
                    return this.capabilitiesUrl;
                }
                return this.Url;
            }
            set
            {
                if (this.capabilitiesUrl != value)
                {
                    this.capabilitiesUrl = value;
                }
            }
        }

        public string DefaultLayers
        {
            get
            {
                return this.defaultLayers;
            }
            set
            {
                if (this.defaultLayers != value)
                {
                    this.defaultLayers = value;
                }
            }
        }

        public string DefaultSrid
        {
            get
            {
                return this.defaultSrid;
            }
            set
            {
                if (this.defaultSrid != value)
                {
                    this.defaultSrid = value;
                }
            }
        }

        public bool Tiled
        {
            get
            {
                return this.tiled;
            }
            set
            {
                if (this.tiled != value)
                {
                    this.tiled = value;
                }
            }
        }

        /// <summary>
        /// WebMapService adds this whole string as one parameter to every request when it is not
        /// null or empty. In 1.1.1 mode, any "crs=" text inside it is also rewritten to "srs=".
        /// </summary>
        public string ExtraParams
        {
            get
            {
                return this.extraParams;
            }
            set
            {
                if (this.extraParams != value)
                {
                    this.extraParams = value;
                }
            }
        }

        #endregion

        #region --- Public Methods ---

        /// <summary>
        /// Merges the caller's parameters with AuxParams, duplicates removed, the caller's first.
        /// Matching is on whole strings, so "a=1" and "a=2" are both kept. With no parameters at
        /// all, the base URL is returned unchanged.
        /// </summary>
        public string GetCapabilitiesUrl(params string[] urlParams)
        {
            string url = this.CapabilitiesUrl;

            // Starts from the base config's AuxParams, so they apply even when the caller passes
            // nothing.
            IEnumerable<string> updatedParameters = from names in this.AuxParams
                                                    select names;
            updatedParameters = updatedParameters.Distinct();

            // The null test covers a caller that passes an explicit null array instead of an empty
            // parameter list.
            if (urlParams != null && urlParams.Any())
            {
                IEnumerable<string> param = from names in urlParams.ToList()
                                            select names;
                param = param.Distinct();
                // Union yields the caller's entries first, then the AuxParams entries not already
                // seen. For example, caller {"service=WMS","request=GetCapabilities"} with
                // AuxParams {"service=WMS","key=x"} gives service=WMS, request=GetCapabilities,
                // key=x.
                updatedParameters = param.Union(updatedParameters);
            }

            // The query is lazy, so Any here runs the AuxParams enumeration and the merge;
            // AppendUrlParams enumerates them again.
            if (updatedParameters.Any())
            {
                url = AppendUrlParams(url, updatedParameters);
            }

            return url;
        }

        #endregion

        #region --- IXmlSerializable implementation ---

        public override void WriteXml(XElement xmlElement)
        {
            // The base elements go first; ReadXml also calls the base first, so both sides handle
            // the same element layout.
            base.WriteXml(xmlElement);

            xmlElement.Add(new XElement("version", ConvertHelper.ToString(this.version, true)));
            xmlElement.Add(new XElement("bboxCoordsOrder", ConvertHelper.ToString(this.bboxCoordsOrder, true)));
            xmlElement.Add(new XElement("bboxCoordsCapability", ConvertHelper.ToString(this.bboxCoordsCapability, true)));
            // A null value yields an empty element, which ReadXml reads back as an empty string
            // rather than null. WebMapService treats both cases alike for ExtraParams, because it
            // tests with IsNullOrEmpty.
            xmlElement.Add(new XElement("defaultLayers", this.defaultLayers));
            xmlElement.Add(new XElement("defaultSrid", this.defaultSrid));
            xmlElement.Add(new XElement("tiled", ConvertHelper.ToString(this.tiled, true)));
            xmlElement.Add(new XElement("extraParams", this.extraParams));
        }

        /// <summary>
        /// Each element is optional: a missing one leaves the current value, so older files without
        /// newer fields keep the defaults.
        /// </summary>
        public override void ReadXml(XElement xmlElement)
        {
            // The base reads the common fields, including Url, that CapabilitiesUrl falls back to.
            base.ReadXml(xmlElement);

            var versionXE = xmlElement.Element("version");
            if (versionXE != null)
            {
                // The enum text must be in the form WriteXml produces through
                // ConvertHelper.ToString; nothing catches a parse failure here, so it reaches the
                // caller.
                this.version = ConvertHelper.ToEnum<WmsVersion>(versionXE.Value);
            }

            var bboxCoordsOrderXE = xmlElement.Element("bboxCoordsOrder");
            if (bboxCoordsOrderXE != null)
            {
                this.bboxCoordsOrder = ConvertHelper.ToEnum<CoordinatesOrder>(bboxCoordsOrderXE.Value);
            }
            
            var bboxCoordsCapabilityXE = xmlElement.Element("bboxCoordsCapability");
            if (bboxCoordsCapabilityXE != null)
            {
                this.bboxCoordsCapability = ConvertHelper.ToBool(bboxCoordsCapabilityXE.Value);
            }
            
            var defaultLayersXE = xmlElement.Element("defaultLayers");
            if (defaultLayersXE != null)
            {
                // An empty element sets an empty string, not null, so a default of null is lost
                // after a save and load.
                this.defaultLayers = defaultLayersXE.Value;
            }
           
            var defaultSridXE = xmlElement.Element("defaultSrid");
            if (defaultSridXE != null)
            {
                this.defaultSrid = defaultSridXE.Value;
            }
            
            var tiledXE = xmlElement.Element("tiled");
            if (tiledXE != null)
            {
                this.tiled = ConvertHelper.ToBool(tiledXE.Value);
            }

            var extraParamsXE = xmlElement.Element("extraParams");
            if (extraParamsXE != null)
            {
                // Raw element text is kept, so any query text saved in extraParams comes back
                // unchanged and is appended to requests as-is.
                this.extraParams = extraParamsXE.Value;
            }
        }

        #endregion
    }
}
