/*
 * Exposes the database settings of a wrapped DbRasterSource, its table, columns and SRID, together
 * with its raster layer config id and spatial service. Every property reads or writes straight
 * through to that core object, so the wrapper keeps no state of its own. Assigning the config id
 * or service through the internal setters changes the core source itself.
 */
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Base;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class DbRasterSourceWrp : RasterSourceWrp
    {
        #region props
        /// <summary>
        /// The setter writes to the core source, so any code holding that source sees the new id
        /// too.
        /// </summary>
        public int RasterLayerConfigId { get { return RasterSourceCore.RasterLayerConfigId; } internal set { RasterSourceCore.RasterLayerConfigId = value; } }
        public IRasterSpatialService RasterSpatialService { get { return RasterSourceCore.RasterSpatialService; } internal set { RasterSourceCore.RasterSpatialService = value; } }
        public string TableName { get { return RasterSourceCore.TableName; } 
        }
        public string IdColumn { get { return RasterSourceCore.IdColumn; } }
        public string TileImageColumn { get{ return RasterSourceCore.TileImageColumn;} }
        public string ScaleColumn { get { return RasterSourceCore.ScaleColumn; } }
        public string SpatialColumn { get { return RasterSourceCore.SpatialColumn; } }
        public int Srid { get { return RasterSourceCore.Srid; } }
        
        /// <summary>
        /// The constructor accepts only a DbRasterSource and passes it to the base class, and this
        /// property casts the base's source back to that type. If the cast yields null, every
        /// forwarding property throws NullReferenceException.
        /// </summary>
        private DbRasterSource RasterSourceCore { get { return base.RasterSourceCore as DbRasterSource; } }
        
        #endregion

        #region constructors
        public DbRasterSourceWrp(DbRasterSource rasterSource, DbRasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        {
        }
        #endregion
    }
}
