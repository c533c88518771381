using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Data.Services;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// A raster database layer (a table of image tiles) in the database layers manager.
    /// </summary>
    public class DbRasterLayerManagerEntry : DbLayerManagerEntry
    {
        public DbRasterLayerManagerEntry(DbRasterLayerConfig layerConfig, IRasterSpatialService spatialService)
            : this(layerConfig, spatialService, null) { }

        public DbRasterLayerManagerEntry(DbRasterLayerConfig layerConfig, IRasterSpatialService spatialService, DbRasterLayerGenerator generator)
            : base(layerConfig, spatialService, generator) { }

        public new DbRasterLayerConfig LayerConfig { get { return base.LayerConfig as DbRasterLayerConfig; } }

        public new IRasterSpatialService SpatialService { get { return base.SpatialService as IRasterSpatialService; } }

        public new DbRasterLayerGenerator Generator { get { return base.Generator as DbRasterLayerGenerator; } }

        protected override void CreateLayer()
        {
            // The tiles hold bitmaps (kept in the generator's cache folder): released once stored.
            using (var tiles = new DisposableList<Obvetor.Geo.Common.GeoBitmapTile>(Generator.GetTiles(LayerConfig)))
            {
                SpatialService.CreateLayer(LayerConfig, Generator.GetDbColumns(LayerConfig), tiles);
            }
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
