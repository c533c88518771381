#region Using Directives
using System;
using System.Collections.Generic;

using Obvetor.Geo;
using Obvetor.Geo.Common;
#endregion

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    #region MapConfigChangedEventArgs Class
    /// <summary>
    /// Provides data for the MapConfig.ConfigChanged event.
    /// </summary>
    public class MapConfigChangedEventArgs : EventArgs
    {
        #region Variables

        private List<IMapConfigSection> modifiedSections;

        #endregion

        #region MapConfigChangedEventArgs Constructors

        /// <summary>
        /// Initializes a new instance of the MapConfigChangedEventArgs class.
        /// </summary>
        /// <param name="modifiedSections">A collection of map configuration sections that has been modified.</param>
        public MapConfigChangedEventArgs(IEnumerable<IMapConfigSection> modifiedSections)
        {
            // Copied because MapConfig clears its own list right after raising the event.
            this.modifiedSections = new List<IMapConfigSection>(modifiedSections);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of modified map configuration sections.
        /// </summary>
        public List<IMapConfigSection> ModifiedSections
        {
            get
            {
                // Returns the stored list itself, so every handler of one event sees changes
                // another handler makes to it.
                return this.modifiedSections;
            }
        }
        #endregion

    }
    #endregion
}
