using Obvetor.MapaSTv3.Data.Services;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// A vector database layer in the database layers manager.
    /// </summary>
    public class DbFeatureLayerManagerEntry : DbLayerManagerEntry
    {
        public DbFeatureLayerManagerEntry(DbFeatureLayerConfig layerConfig, IFeatureSpatialService spatialService)
            : this(layerConfig, spatialService, null) { }

        public DbFeatureLayerManagerEntry(DbFeatureLayerConfig layerConfig, IFeatureSpatialService spatialService, DbFeatureLayerGenerator generator)
            : base(layerConfig, spatialService, generator) { }

        public new DbFeatureLayerConfig LayerConfig { get { return base.LayerConfig as DbFeatureLayerConfig; } }

        public new IFeatureSpatialService SpatialService { get { return base.SpatialService as IFeatureSpatialService; } }

        public new DbFeatureLayerGenerator Generator { get { return base.Generator as DbFeatureLayerGenerator; } }

        protected override void CreateLayer()
        {
            SpatialService.CreateLayer(LayerConfig, Generator.GetDbColumns(LayerConfig), Generator.GetFeatures(LayerConfig));
        }

        protected override void UpdateLayer()
        {
            SpatialService.UpdateLayer(LayerConfig);
        }

        protected override void DeleteLayer()
        {
            SpatialService.DeleteLayer(LayerConfig);
        }
    }
}
