using System;
using Obvetor.Geo;
using Obvetor.MapaSTv3.Core;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapGeneralConfig Class
    /// <summary>
    /// Represents a general map configuration.
    /// </summary>
    public class MapGeneralConfig : MapConfigSection
    {
        #region Variables

        private Guid activeProjectId;

        /// <summary>
        /// distanceUnit, mouseWheelZoomMode, cacheClearMode and miniModeQuestion start at their
        /// type's default, the zero enum value or false.
        /// </summary>
        private DistanceUnitEx distanceUnit;

        private AreaUnitEx areaUnit = AreaUnitEx.Hectares;

        private SpatialMode spatialMode = SpatialMode.Intersecting;

        private bool spatialModeNegation = false;

        private MapResizeModeEx mapResizeMode = MapResizeModeEx.PreserveScaleAndCenter;

        private MapMouseWheelZoomMode mouseWheelZoomMode;

        private bool featuresSearchEnabled = true;

        /// <summary>
        /// Radius in pixels and limit as a count; the setters accept any int, including zero and
        /// negative values.
        /// </summary>
        private int featuresSearchRadius = 20;

        private int featuresSearchLimit = 10;

        private bool shapesDimensionsVisible = true;

        private bool userTipsVisible = true;

        private bool miniModeQuestion;

        /// <summary>
        /// ReadXml falls back to the literal 250 when cacheSizeMB is missing, so change both
        /// together.
        /// </summary>
        private int cacheSizeMB = 250;

        private bool outdatedSisVisible = true;

        private CacheClearMode cacheClearMode;


        #endregion

        #region MapGeneralConfig Constructors

        /// <summary>
        /// Initializes a new instance of the MapGeneralConfig class.
        /// </summary>
        /// <param name="sectionName">Section name.</param>
        public MapGeneralConfig(string sectionName)
            : base(sectionName)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the active project id.
        /// </summary>
        /// <value>The active project id.</value>
        public Guid ActiveProjectId
        {
            get { return this.activeProjectId; }
            // Unlike the other setters, this raises no ConfigSectionChanged: a new active project
            // is not reported through MapConfig.ConfigChanged, though WriteXml still saves it.
            set
            {
                if (this.activeProjectId != value)
                {
                    this.activeProjectId = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the distance unit.
        /// </summary>
        /// <value>The distance unit.</value>
        public DistanceUnitEx DistanceUnit
        {
            get { return this.distanceUnit; }
            set
            {
                // This and every setter below raise ConfigSectionChanged only when the value
                // differs.
                if (this.distanceUnit != value)
                {
                    this.distanceUnit = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the area unit.
        /// </summary>
        /// <value>The area unit.</value>
        public AreaUnitEx AreaUnit
        {
            get { return this.areaUnit; }
            set
            {
                if (this.areaUnit != value)
                {
                    this.areaUnit = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the spatial mode.
        /// </summary> <value>The spatial mode.</value>
        public SpatialMode SpatialMode
        {
            get { return this.spatialMode; }
            set
            {
                if (this.spatialMode != value)
                {
                    this.spatialMode = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets if spatial mode negation is applied.
        /// </summary>
        /// <value>If spatial mode negation is applied.</value>
        public bool SpatialModeNegation
        {
            get { return this.spatialModeNegation; }
            set
            {
                if (this.spatialModeNegation != value)
                {
                    this.spatialModeNegation = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets map resize mode.
        /// min size is not used, we're using preserve scale and center.
        /// </summary>
        public MapResizeModeEx MapResizeMode
        {
            get { return this.mapResizeMode; }
            set
            {
                if (this.mapResizeMode != value)
                {
                    this.mapResizeMode = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the mouse wheel zoom mode.
        /// </summary>
        public MapMouseWheelZoomMode MouseWheelZoomMode
        {
            get { return this.mouseWheelZoomMode; }
            set
            {
                if (this.mouseWheelZoomMode != value)
                {
                    this.mouseWheelZoomMode = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether features search is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if search for features is enabled else, <c>false</c>.
        /// </value>
        public bool FeaturesSearchEnabled
        {
            get { return this.featuresSearchEnabled; }
            set
            {
                if (this.featuresSearchEnabled != value)
                {
                    this.featuresSearchEnabled = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the features search radius in pixels.
        /// </summary>
        public int FeaturesSearchRadius
        {
            get { return this.featuresSearchRadius; }
            set
            {
                if (this.featuresSearchRadius != value)
                {
                    this.featuresSearchRadius = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the features search limit.
        /// </summary>
        public int FeaturesSearchLimit
        {
            get { return this.featuresSearchLimit; }
            set
            {
                if (this.featuresSearchLimit != value)
                {
                    this.featuresSearchLimit = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether draw shapes dimensions is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if draw shapes dimensions is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool ShapesDimensionsVisible
        {
            get { return this.shapesDimensionsVisible; }
            set
            {
                if (this.shapesDimensionsVisible != value)
                {
                    this.shapesDimensionsVisible = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether user visual tips visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if user visual tips visible; otherwise, <c>false</c>.
        /// </value>
        public bool UserTipsVisible
        {
            get { return this.userTipsVisible; }
            set
            {
                if (this.userTipsVisible != value)
                {
                    this.userTipsVisible = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is displayed information about outdated SIS
        /// </summary>
        /// <value>
        /// <c>true</c> if information about outdated SIS displayed; otherwise, <c>false</c>.
        /// </value>
        public bool OutdatedSisVisible
        {
            get { return this.outdatedSisVisible; }
            set
            {
                if (this.outdatedSisVisible != value)
                {
                    this.outdatedSisVisible = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// When cacheSizeMB is missing from the XML, ReadXml resets this to 250 rather than keeping
        /// the current value.
        /// </summary>
        public int CacheSizeMB
        {
            get { return this.cacheSizeMB; }
            set
            {
                if (this.cacheSizeMB != value)
                {
                    this.cacheSizeMB = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the cache clear mode.
        /// </summary>
        public CacheClearMode CacheClearMode
        {
            get { return this.cacheClearMode; }
            set
            {
                if (this.cacheClearMode != value)
                {
                    this.cacheClearMode = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether miniMode should be asked before switching from miniMode to fullMode.
        /// </summary>
        /// <value>
        /// <c>true</c> if miniModeQuestion is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool MiniModeQuestion
        {
            get { return this.miniModeQuestion; }
            set
            {
                if (this.miniModeQuestion != value)
                {
                    this.miniModeQuestion = value;
                    this.OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Writes general configuration to XML.
        /// </summary>
        /// <param name="xmlElement">XML root element</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Enums are written as numbers and bools through ConvertHelper.ToString; ReadXmlCore
            // looks each element up by the same name, so names here and there must match.
            xmlElement.Add(new XElement("activeProjectId", this.activeProjectId));
            xmlElement.Add(new XElement("distanceUnit", (int)this.distanceUnit));
            xmlElement.Add(new XElement("areaUnit", (int)this.areaUnit));
            xmlElement.Add(new XElement("spatialMode", (int)this.spatialMode));
            xmlElement.Add(new XElement("spatialModeNegation", ConvertHelper.ToString(this.spatialModeNegation, true)));
            xmlElement.Add(new XElement("mapResizeMode", (int)this.mapResizeMode));
            xmlElement.Add(new XElement("mouseWheelZoomMode", (int)this.mouseWheelZoomMode));
            xmlElement.Add(new XElement("featuresSearchEnabled", ConvertHelper.ToString(this.featuresSearchEnabled, true)));
            xmlElement.Add(new XElement("featuresSearchRadius", this.featuresSearchRadius));
            xmlElement.Add(new XElement("featuresSearchLimit", this.featuresSearchLimit));
            xmlElement.Add(new XElement("shapesDimensionsVisible", ConvertHelper.ToString(this.shapesDimensionsVisible, true)));
            xmlElement.Add(new XElement("userTipsVisible", ConvertHelper.ToString(this.userTipsVisible, true)));
            xmlElement.Add(new XElement("cacheSizeMB", this.cacheSizeMB));
            xmlElement.Add(new XElement("miniModeQuestion", ConvertHelper.ToString(this.miniModeQuestion, true)));
            xmlElement.Add(new XElement("outdatedSisVisible", ConvertHelper.ToString(this.outdatedSisVisible, true)));
            xmlElement.Add(new XElement("cacheClearMode", (int)this.cacheClearMode));
        }

        /// <summary>
        /// Reads general configuration from XML.
        /// </summary>
        /// <param name="xmlElement">XML root element</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Elements from activeProjectId to userTipsVisible are required: a missing one throws
            // NullReferenceException, and because fields are set directly, those read before the
            // failure keep their new values and no change is raised. new Guid throws
            // FormatException when the text is not a GUID.
            this.activeProjectId = new Guid(xmlElement.Element("activeProjectId").Value);

            this.distanceUnit = ConvertHelper.ToEnum<DistanceUnitEx>(xmlElement.Element("distanceUnit").Value);

            this.areaUnit = ConvertHelper.ToEnum<AreaUnitEx>(xmlElement.Element("areaUnit").Value);

            this.spatialMode = ConvertHelper.ToEnum<SpatialMode>(xmlElement.Element("spatialMode").Value);

            this.spatialModeNegation = ConvertHelper.ToBool(xmlElement.Element("spatialModeNegation").Value);

            this.mapResizeMode = ConvertHelper.ToEnum<MapResizeModeEx>(xmlElement.Element("mapResizeMode").Value);

            this.mouseWheelZoomMode = ConvertHelper.ToEnum<MapMouseWheelZoomMode>(xmlElement.Element("mouseWheelZoomMode").Value);

            this.featuresSearchEnabled = ConvertHelper.ToBool(xmlElement.Element("featuresSearchEnabled").Value);

            // int.Parse throws FormatException for non-numeric text and OverflowException beyond
            // Int32, e.g. 3000000000.
            this.featuresSearchRadius = int.Parse(xmlElement.Element("featuresSearchRadius").Value);

            this.featuresSearchLimit = int.Parse(xmlElement.Element("featuresSearchLimit").Value);

            this.shapesDimensionsVisible = ConvertHelper.ToBool(xmlElement.Element("shapesDimensionsVisible").Value);

            this.userTipsVisible = ConvertHelper.ToBool(xmlElement.Element("userTipsVisible").Value);

            // Optional; unlike the optional elements below, a missing cacheSizeMB resets the value
            // to 250 instead of keeping the current one.
            var eleCacheSizeMB = xmlElement.Element("cacheSizeMB");
            if (eleCacheSizeMB != null)
            {
                this.cacheSizeMB = int.Parse(eleCacheSizeMB.Value);
            }
            else
            {
                this.cacheSizeMB = 250;
            }

            // Optional: when absent the current value is kept, false on a fresh instance.
            var eleMiniModeQuestion = xmlElement.Element("miniModeQuestion");
            if (eleMiniModeQuestion != null)
            {
                this.miniModeQuestion = ConvertHelper.ToBool(eleMiniModeQuestion.Value);
            }

            // Optional: when absent the current value is kept, true on a fresh instance.
            var eleOutdatedSisVisible = xmlElement.Element("outdatedSisVisible");
            if (eleOutdatedSisVisible != null)
            {
                this.outdatedSisVisible = ConvertHelper.ToBool(eleOutdatedSisVisible.Value);
            }

            // Optional: when absent the current value is kept, the zero enum value on a fresh
            // instance.
            var eleCacheClearMode = xmlElement.Element("cacheClearMode");
            if (eleCacheClearMode != null)
            {
                this.cacheClearMode = ConvertHelper.ToEnum<CacheClearMode>(eleCacheClearMode.Value);
            }
        }
        #endregion
    }
    #endregion
}
