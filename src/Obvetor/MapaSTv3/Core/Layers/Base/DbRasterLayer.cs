/*
 * Shows a raster image read through a DbRasterSource, which is built from a raster layer config id
 * and an IRasterSpatialService. Drawing is left to the base RasterLayer. Any exception thrown
 * while drawing is logged through CoreFramework.Logger and does not reach the map.
 */
using System;
using System.Collections.ObjectModel;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources.Base;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Base
{
    public class DbRasterLayer : RasterLayer
    {
        #region Konstruktori

        public DbRasterLayer(int rasterLayerConfigId, IRasterSpatialService rasterSpatialService)
        {
            base.ImageSource = new DbRasterSource(rasterLayerConfigId, rasterSpatialService);
        }

        #endregion

        #region Svojstva

        public override bool HasBoundingBox
        {
            get { return true; }
        }

        /// <summary>
        /// This gives a typed view of the base ImageSource. The as-cast returns null if the base
        /// source has been replaced by an object that is not a DbRasterSource.
        /// </summary>
        public DbRasterSource ImageSource
        {
            get { return base.ImageSource as DbRasterSource; }
        }

        #endregion

        #region Metode

        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            // A failure while drawing this layer is logged and swallowed, so other layers in the
            // same pass can still draw.
            try
            {
                base.DrawCore(canvas, labelsInAllLayers);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
            }
        }

        #endregion
    }
}
