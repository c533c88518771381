#region Using Directives
using System;
using System.Xml.Linq;

using Obvetor.Geo;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
#endregion

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapConfigSection Class
    /// <summary>
    /// Represents a map configuration section.
    /// </summary>
    public abstract class MapConfigSection : IMapConfigSection
    {
        #region Variables

        private string sectionName;

        #endregion
        #region MapConfigSection Constructors

        /// <summary>
        /// Initializes a new instance of the MapConfigSection class.
        /// </summary>
        /// <param name="sectionName">Section name (root XML element name).</param>
        public MapConfigSection(string sectionName)
        {
            // MapConfig uses this as an XML element name, so it must be a valid XML name and
            // distinct from the other sections' names; MapConfig.ReadXml finds only the first
            // element with it.
            this.sectionName = sectionName;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when any of the config section properties changes.
        /// </summary>
        public event EventHandler ConfigSectionChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets config section name (root XML element name).
        /// </summary>
        public string SectionName
        {
            get { return this.sectionName; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the XML specific for the section.
        /// </summary>
        /// <param name="xmlElement">Section root element.</param>
        protected abstract void WriteXmlCore(XElement xmlElement);

        /// <summary>
        /// Reads the XML specific for the section.
        /// </summary>
        /// <param name="xmlElement">Section root element.</param>
        protected abstract void ReadXmlCore(XElement xmlElement);

        /// <summary>
        /// Creates a deep copy of the current Object.
        /// </summary>
        /// <returns>A clone of the current Object.</returns>
        public virtual IMapConfigSection CloneDeep()
        {
            // Shallow copy: value and string fields are copied, reference fields are shared, and
            // the ConfigSectionChanged delegate is copied too, so the clone notifies the
            // original's subscribers until they are removed. A section holding mutable reference
            // fields needs its own override.
            return this.MemberwiseClone() as IMapConfigSection;
        }

        /// <summary>
        /// Writes the config section to XML.
        /// </summary>
        /// <param name="xmlElement">Section root element.</param>
        public void WriteXml(XElement xmlElement)
        {
            // Write section content
            this.WriteXmlCore(xmlElement);
        }

        /// <summary>
        /// Reads the config section from XML.
        /// </summary>
        /// <param name="xmlElement">Section root element.</param>
        public void ReadXml(XElement xmlElement)
        {
            // Read section content
            this.ReadXmlCore(xmlElement);

            // Raise ConfigSectionChanged event
            this.OnConfigSectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raises the ConfigSectionChanged event.
        /// </summary>
        /// <param name="args">An EventArgs object that contains the event data.</param>
        protected virtual void OnConfigSectionChanged(EventArgs args)
        {
            // ReadXml calls this once after every read, whether or not any value differed, unlike
            // the property setters.
            if (this.ConfigSectionChanged != null)
            {
                this.ConfigSectionChanged(this, args);
            }
        }
        #endregion

    }
    #endregion
}
