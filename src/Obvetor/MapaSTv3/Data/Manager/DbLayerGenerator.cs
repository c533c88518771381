using System.Collections.Generic;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// Base of the generators that turn a map layer into a database table: the layer and the
    /// table's column list.
    /// </summary>
    public abstract class DbLayerGenerator
    {
        /// <summary>
        /// Name of the geometry column of a generated table (the layer managers' default).
        /// </summary>
        public const string SPATIAL_COLUMN_NAME = "GEOM";

        protected DbLayerGenerator(LayerWrp layer)
        {
            Layer = layer;
        }

        public LayerWrp Layer { get; set; }

        public abstract List<DbColumn> GetDbColumns(DbLayerConfig dbLayerConfig);
    }
}
