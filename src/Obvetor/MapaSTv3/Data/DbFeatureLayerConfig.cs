/*
 * Feature-layer configuration; adds no members to DbLayerConfig.
 */
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Data;

namespace Obvetor.MapaSTv3.Data
{
    public class DbFeatureLayerConfig : DbLayerConfig
    {
        public DbFeatureLayerConfig() : base() { }
    }
}
