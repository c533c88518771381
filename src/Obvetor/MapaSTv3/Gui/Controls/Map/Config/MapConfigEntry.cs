#region Using Directives
using System.Xml.Linq;

using Obvetor.Geo;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Configuration.Local;
#endregion

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapConfigEntry Class
    /// <summary>
    /// Represents a wrapper class for the <see cref="MapConfig"/>.
    /// </summary>
    public class MapConfigEntry : UserConfigEntry
    {
        #region Variables

        /// <summary>
        /// Created here and never replaced, so each entry owns one MapConfig with its own section
        /// wiring and change timer.
        /// </summary>
        private MapConfig mapConfig = new MapConfig();

        #endregion

        #region Properties

        /// <summary>
        /// Gets persist name of the <see cref="MapConfig"/> object.
        /// </summary>
        public override string PersistName
        {
            get { return "mapConfig"; }
        }

        /// <summary>
        /// Gets a value indicating whether the entry is empty.
        /// </summary>
        /// <value>
        /// <c>true</c> if empty; otherwise, <c>false</c>.
        /// </value>
        public override bool IsEmpty
        {
            // The field is set at construction and has no setter, so this is false for every
            // instance of this class.
            get { return this.mapConfig == null; }
        }
        /// <summary>
        /// Gets map config.
        /// </summary>
        public MapConfig MapConfig
        {
            // The same instance that WriteXmlCore writes and ReadXmlCore fills; edits made through
            // it are what gets written.
            get { return this.mapConfig; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Writes to XML.
        /// </summary>
         protected override void WriteXmlCore(XElement xmlElement)
         {
             // Save map config
             this.mapConfig.WriteXml(xmlElement);
         }

        /// <summary>
        /// Reads from XML.
        /// </summary>
         protected override void ReadXmlCore(XElement xmlElement)
         {
             // Load map config
             this.mapConfig.ReadXml(xmlElement);
         }
        #endregion

    }
    #endregion
}
