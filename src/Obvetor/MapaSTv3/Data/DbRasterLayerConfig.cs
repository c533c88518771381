/*
 * Extends the database layer configuration with the two extra column names a raster layer uses,
 * one for scale and one for the tile image.
 */
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Data;

namespace Obvetor.MapaSTv3.Data
{
    public class DbRasterLayerConfig : DbLayerConfig
    {
        private string scaleColumnName;
        private string tileImageColumnName;

        /// <summary>
        /// Unlike the base-class properties, these setters leave Modified unchanged.
        /// </summary>
        public string ScaleColumnName
        {
            get { return scaleColumnName; }
            set { scaleColumnName = value; }
        }

        public string TileImageColumnName
        {
            get { return tileImageColumnName; }
            set { tileImageColumnName = value; }
        }

        public DbRasterLayerConfig() 
            : base() 
        { 
        }
    }
}
