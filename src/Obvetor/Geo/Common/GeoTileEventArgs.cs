/*
 * Event data that carries one GeoTile, fixed at construction and exposed read-only. The reference
 * is stored as passed, null included.
 */
using System;

namespace Obvetor.Geo.Common
{
    public class GeoTileEventArgs : EventArgs
    {
        #region Constructors

        public GeoTileEventArgs(GeoTile tile)
        {
            this.tile = tile;
        }
        #endregion

        public GeoTile Tile
        {
            get
            {
                return this.tile;
            }
        }

        #region Privates
        private GeoTile tile;
        #endregion
    }
}
