/*
 * Holds the map's coordinate settings: the external SRID, the display and export coordinate format
 * and order, and whether calculations use the Obvetor server. Each property setter raises
 * ConfigSectionChanged only when the value really changes. Inside MapConfig, that event feeds a
 * 500 ms delay timer, so a burst of edits produces one ConfigChanged carrying this section.
 * ReadXmlCore assigns the fields directly rather than through the setters, so reading XML raises
 * no per-field events; the base ReadXml raises a single change event after all values are loaded.
 */
#region Using Directives
using System;
using System.Xml.Linq;

using Obvetor.Geo;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.MapaSTv3.Core;
#endregion

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapCoordsConfig Class

    /// <summary>
    /// Represents a configuration for the map coordinates.
    /// </summary>
    public class MapCoordsConfig : MapConfigSection
    {
        #region Variables

        /// <summary>
        /// The default external SRID is the id string of SridRepository's EPSG 4326 entry, and it
        /// is stored as a string rather than as an object.
        /// </summary>
        private string externalSrid = SridRepository.EPSG_4326.Id;

        private CoordinatesFormat displayConversionFormat = CoordinatesFormat.DecimalDegree;

        private CoordinatesOrder displayConversionOrder = CoordinatesOrder.LongitudeFirst;

        private CoordinatesFormat exportConversionFormat = CoordinatesFormat.DegreesMinutesSeconds;

        private CoordinatesOrder exportConversionOrder = CoordinatesOrder.LongitudeFirst;

        /// <summary>
        /// The default applies to a freshly built section; ReadXmlCore changes this value only when
        /// the saved XML contains a useObvetorServer element.
        /// </summary>
        private bool useObvetorServer = true;
        #endregion

        #region MapCoordsConfig Constructors

        /// <summary>
        /// Initializes a new instance of the MapCoordsConfig class.
        /// </summary>
        /// <param name="sectionName">Section name.</param>
        public MapCoordsConfig (string sectionName)
            : base(sectionName)
        {}

        #endregion

        #region Properties

        /// <summary>
        /// External (string) SRID.
        /// </summary>
        public string ExternalSrid
        {
            get
            {
                return this.externalSrid;
            }
            set
            {
                // The equality guard keeps repeated assignments of the same value from adding this
                // section to MapConfig's modified list or restarting its delay timer.
                if (this.externalSrid != value)
                {
                    this.externalSrid = value;
                    // The same raise-on-change pattern is used by every setter in this class, so a
                    // listener cannot tell which property changed, only that this section did.
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Display (map to external) coordinates conversion format.
        /// </summary>
        public CoordinatesFormat DisplayConversionFormat
        {
            get
            {
                return this.displayConversionFormat;
            }
            set
            {
                if (this.displayConversionFormat != value)
                {
                    this.displayConversionFormat = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Display (map to external) coordinates conversion order.
        /// </summary>
        public CoordinatesOrder DisplayConversionOrder
        {
            get
            {
                return this.displayConversionOrder;
            }
            set
            {
                if (this.displayConversionOrder != value)
                {
                    this.displayConversionOrder = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Export (external to external) coordinates conversion format.
        /// </summary>
        public CoordinatesFormat ExportConversionFormat
        {
            get
            {
                return this.exportConversionFormat;
            }
            set
            {
                if (this.exportConversionFormat != value)
                {
                    this.exportConversionFormat = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Export (external to external) coordinates conversion order.
        /// </summary>
        public CoordinatesOrder ExportConversionOrder
        {
            get
            {
                return this.exportConversionOrder;
            }
            set
            {
                if (this.exportConversionOrder != value)
                {
                    this.exportConversionOrder = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Indicates if use Obvetor server for calculations
        /// </summary>
        public bool UseObvetorServer
        {
            get { return this.useObvetorServer; }
            set
            {
                if (this.useObvetorServer != value)
                {
                    this.useObvetorServer = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes coordinates configuration to XML.
        /// </summary>
        /// <param name="xmlElement">XML root element</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            xmlElement.Add(new XElement("externalSrid", this.externalSrid));

            // Enums are saved as their integer values, so reordering or renumbering the enum
            // members would change the meaning of settings that are already saved.
            xmlElement.Add(new XElement("displayConversionFormat", (int)this.displayConversionFormat));
            xmlElement.Add(new XElement("displayConversionOrder", (int)this.displayConversionOrder));

            xmlElement.Add(new XElement("exportConversionFormat", (int)this.exportConversionFormat));
            xmlElement.Add(new XElement("exportConversionOrder", (int)this.exportConversionOrder));

            // The boolean is saved as the number 1 or 0, unlike the true/false form that
            // MapGeneralConfig writes through ConvertHelper.ToString.
            xmlElement.Add(new XElement("useObvetorServer", this.useObvetorServer ? 1 : 0));
        }

        /// <summary>
        /// Reads coordinates configuration from XML.
        /// </summary>
        /// <param name="xmlElement">XML root element</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // The alternative element name "externalSridId" is also accepted. At least one of the
            // two elements must exist, because .Value is then read from the result without a null
            // check.
            var eleExternalSrid = xmlElement.Element("externalSrid") ?? xmlElement.Element("externalSridId");
            this.externalSrid = eleExternalSrid.Value;

            // The four format and order elements are required; a missing one makes Element return
            // null and the .Value access throw before any later field is read.
            this.displayConversionFormat = ConvertHelper.ToEnum<CoordinatesFormat>(xmlElement.Element("displayConversionFormat").Value);
            this.displayConversionOrder = ConvertHelper.ToEnum<CoordinatesOrder>(xmlElement.Element("displayConversionOrder").Value);

            this.exportConversionFormat = ConvertHelper.ToEnum<CoordinatesFormat>(xmlElement.Element("exportConversionFormat").Value);
            this.exportConversionOrder = ConvertHelper.ToEnum<CoordinatesOrder>(xmlElement.Element("exportConversionOrder").Value);

            // This element is optional: when it is absent, useObvetorServer keeps its current
            // value instead of being reset to the default of true.
            var eleUseObvetorServer = xmlElement.Element("useObvetorServer");
            if (eleUseObvetorServer != null)
            {
                this.useObvetorServer = ConvertHelper.ToBool(eleUseObvetorServer.Value);
            }
        }

        #endregion
    }
    #endregion
}
