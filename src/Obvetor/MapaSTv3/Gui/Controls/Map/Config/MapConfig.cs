#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

using Obvetor.Geo;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Configuration;
#endregion

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapConfig Class
    /// <summary>
    /// Represents a map configuration.
    /// </summary>
    public class MapConfig : Core.Configuration.Config
    {
        #region Variables

        /// <summary>
        /// Each section's name becomes its XML element name and its sort key in GetConfigSections,
        /// so names must stay distinct and valid as XML names.
        /// </summary>
        private MapGeneralConfig general = new MapGeneralConfig("general");

        private MapInfoConfig info = new MapInfoConfig("info");

        private MapAppearanceConfig appearance = new MapAppearanceConfig("appearance");

        private MapHighlightConfig highlight = new MapHighlightConfig("highlight");

        private MapRoutingConfig routing = new MapRoutingConfig("routing");

        private MapToolTipsConfig toolTips = new MapToolTipsConfig("toolTips");

        private MapCoordsConfig coords = new MapCoordsConfig("coords");

        private MapScaleBarConfig scaleBar = new MapScaleBarConfig("scaleBar");

        private MapLegendConfig legend = new MapLegendConfig("legend");

        private MapGuiConfig gui = new MapGuiConfig("gui");

        private MapSwdConfig swd = new MapSwdConfig("swd");

        /// <summary>
        /// Filled once in the constructor from the section properties; modifiedSections holds each
        /// changed section once until the next timer tick.
        /// </summary>
        private List<IMapConfigSection> sections = new List<IMapConfigSection>();

        private List<IMapConfigSection> modifiedSections = new List<IMapConfigSection>();

        /// <summary>
        /// Delay timer that every section change restarts, so a burst of changes closer together
        /// than one interval of 500 yields a single ConfigChanged.
        /// </summary>
        private TimerSafe configChangedDelayTimer = new TimerSafe("MapConfigChangedTimer", 500);

        #endregion

        #region MapConfig Constructors

        /// <summary>
        /// Initializes a new instance of the MapConfig class.
        /// </summary>
        public MapConfig()
        {
            this.configChangedDelayTimer.Tick += this.ConfigChangedDelayTimer_Tick;

            // Runs after the field initializers, so the reflected properties already return the
            // section instances created above.
            this.sections.AddRange(this.GetConfigSections());
            foreach (var section in this.sections)
            {
                // Every section change, including the one raised by each section's ReadXml, ends
                // up in the delayed ConfigChanged.
                section.ConfigSectionChanged += this.ConfigSection_ConfigSectionChanged;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when any config value has changed.
        /// </summary>
        public event EventHandler<MapConfigChangedEventArgs> ConfigChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the general map configuration.
        /// </summary>
        public MapGeneralConfig General
        {
            get { return this.general; }
        }

        /// <summary>
        /// Gets the map info configuration.
        /// </summary>
        public MapInfoConfig Info
        {
            get { return this.info; }
        }

        /// <summary>
        /// Gets the appearance map configuration.
        /// </summary>
        public MapAppearanceConfig Appearance
        {
            get { return this.appearance; }
        }

        /// <summary>
        /// Gets the highilight map configuration.
        /// </summary>
        public MapHighlightConfig Highlight
        {
            get { return this.highlight; }
        }

        /// <summary>
        /// Gets the routing map configuration.
        /// </summary>
        public MapRoutingConfig Routing
        {
            get { return this.routing; }
        }

        /// <summary>
        /// Gets the tool tips map configuration.
        /// </summary>
        public MapToolTipsConfig ToolTips
        {
            get { return this.toolTips; }
        }

        /// <summary>
        /// Gets the coordinates configuration.
        /// </summary>
        public MapCoordsConfig Coords
        {
            get { return this.coords; }
        }

        /// <summary>
        /// Gets the scale bar configuration.
        /// </summary>
        public MapScaleBarConfig ScaleBar
        {
            get { return this.scaleBar; }
        }

        /// <summary>
        /// Gets the legend configuration.
        /// </summary>
        public MapLegendConfig Legend
        {
            get { return this.legend; }
        }

        /// <summary>
        /// Gets the map GUI configuration.
        /// </summary>
        public MapGuiConfig Gui
        {
            get { return this.gui; }
        }

        /// <summary>
        /// Gets the SWD map configuration.
        /// </summary>
        public MapSwdConfig Swd
        {
            get { return this.swd; }
        }

        /// <summary>
        /// Gets a read-only list of map configuration sections.
        /// </summary>
        public ReadOnlyCollection<IMapConfigSection> Sections
        {
            // The wrapper blocks adding or removing sections, but the sections themselves stay
            // mutable.
            get { return this.sections.AsReadOnly(); }
        }

        /// <summary>
        /// Gets a value indicating whether config is empty. Any child or attribute is not included.
        /// </summary>
        public override bool IsEmpty
        {
            get { return false; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the config to the Serialization.XElement representation.
        /// </summary>
        /// <param name="xmlElement">Xml element to write to.</param>
        public override void WriteXml(XElement xmlElement)
        {
            // Base content first, then one child element per section, in SectionName order.
            base.WriteXml(xmlElement);

            // Save config sections
            foreach (IMapConfigSection section in this.GetConfigSections())
            {
                var sectionXml = new XElement(section.SectionName);
                section.WriteXml(sectionXml);

                xmlElement.Add(sectionXml);
            }
        }

        /// <summary>
        /// Deserialize config from specified XElement.
        /// </summary>
        /// <param name="xmlElement">Xml element to read from.</param>
        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);

            // Load config sections
            foreach (IMapConfigSection section in this.GetConfigSections())
            {
                var sectionXml = xmlElement.Element(section.SectionName);
                // A section without an element keeps its current values and raises no change, so
                // XML that lacks some sections still loads.
                if (sectionXml != null)
                {
                    // Raises ConfigSectionChanged for the section, so a full load is reported as
                    // one delayed ConfigChanged listing every section that was present.
                    section.ReadXml(sectionXml);
                }
            }
        }

        /// <summary>
        /// Creates a deep copy of the current Object.
        /// </summary>
        public override IConfig CloneDeep()
        {
            // Every field below is reassigned so the clone shares no section, list, timer or
            // handler with this instance.
            var res = base.CloneDeep() as MapConfig;

            res.general = this.general.CloneDeep() as MapGeneralConfig;
            res.info = this.info.CloneDeep() as MapInfoConfig;
            res.appearance = this.appearance.CloneDeep() as MapAppearanceConfig;
            res.highlight = this.highlight.CloneDeep() as MapHighlightConfig;
            res.routing = this.routing.CloneDeep() as MapRoutingConfig;
            res.toolTips = this.toolTips.CloneDeep() as MapToolTipsConfig;
            res.coords = this.coords.CloneDeep() as MapCoordsConfig;
            res.scaleBar = this.scaleBar.CloneDeep() as MapScaleBarConfig;
            res.legend = this.legend.CloneDeep() as MapLegendConfig;
            res.gui = this.gui.CloneDeep() as MapGuiConfig;
            res.swd = this.swd.CloneDeep() as MapSwdConfig;

            // Fresh list and timer: pending changes of this instance are not reported by the
            // clone, and neither instance's tick raises the other's event.
            res.modifiedSections = new List<IMapConfigSection>();
            res.configChangedDelayTimer = new TimerSafe("MapConfigChangedTimer", 500);
            res.configChangedDelayTimer.Tick += res.ConfigChangedDelayTimer_Tick;

            // Rebuilt from the clone's properties, which now return the cloned sections.
            res.sections = new List<IMapConfigSection>(res.GetConfigSections());
            foreach (var section in res.sections)
            {
                // MemberwiseClone in MapConfigSection copies the event's delegate, so a cloned
                // section still calls this instance's handler; it is swapped for the clone's own.
                section.ConfigSectionChanged -= this.ConfigSection_ConfigSectionChanged;
                section.ConfigSectionChanged += res.ConfigSection_ConfigSectionChanged;
            }

            return res;
        }

        /// <summary>
        /// Gets all config sections (i.e. implementing IMapConfigSection type).
        /// </summary>
        protected IEnumerable<IMapConfigSection> GetConfigSections()
        {
            // Uses the runtime type, so section properties added by a derived class are included
            // too.
            var props = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var res = new List<IMapConfigSection>();

            foreach (PropertyInfo prop in props)
            {
                // Matches only property types that implement IMapConfigSection; a property
                // declared as the interface itself is not picked up, because an interface's
                // GetInterfaces does not list the interface itself.
                if (prop.PropertyType.GetInterfaces().Any(item => item == typeof(IMapConfigSection)))
                {
                    // Get config section
                    var section = prop.GetValue(this, null) as IMapConfigSection;

                    res.Add(section);
                }
            }

            // Reflection does not guarantee property order; sorting by name keeps Sections and the
            // XML order stable, e.g. appearance, coords, general, gui.
            return res.OrderBy(item => item.SectionName);
        }

        /// <summary>
        /// Raises the ConfigChanged event.
        /// </summary>
        /// <param name="args">A MapConfigChangedEventArgs object that contains the event data.</param>
        protected virtual void OnConfigChanged(MapConfigChangedEventArgs args)
        {
            if (this.ConfigChanged != null)
            {
                this.ConfigChanged(this, args);
            }
        }

        #endregion

        #region Handlers

        private void ConfigSection_ConfigSectionChanged(object sender, EventArgs e)
        {
            // Disabled and re-enabled on each change so the countdown starts over; with an
            // interval of 500, changes at 0, 300 and 600 give one event near 1100.
            this.configChangedDelayTimer.Enabled = false;

            // A section changed several times within one burst is listed once.
            if (!this.modifiedSections.Contains(sender as IMapConfigSection))
            {
                this.modifiedSections.Add(sender as IMapConfigSection);
            }

            this.configChangedDelayTimer.Enabled = true;
        }

        private void ConfigChangedDelayTimer_Tick(object sender, EventArgs e)
        {
            // Stopped so the event fires once per burst, not on every interval.
            this.configChangedDelayTimer.Enabled = false;

            // The event args copy the list, so clearing it afterwards does not empty what handlers
            // received.
            this.OnConfigChanged(new MapConfigChangedEventArgs(this.modifiedSections));
            this.modifiedSections.Clear();
        }
        #endregion
    }
    #endregion
}
