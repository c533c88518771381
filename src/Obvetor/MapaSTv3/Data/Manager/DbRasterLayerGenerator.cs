using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// Builds a tile table definition from a raster layer, and cuts the layer's image (at its own
    /// resolution) into square tiles kept as PNG files in a cache folder.
    /// </summary>
    public class DbRasterLayerGenerator : DbLayerGenerator
    {
        public DbRasterLayerGenerator(RasterLayerWrp rasterLayer, int tileSize, string cacheDirectoryPath) :
            base(rasterLayer)
        {
            TileSize = tileSize;
            CacheDirectoryPath = cacheDirectoryPath;
        }

        public new RasterLayerWrp Layer { get { return base.Layer as RasterLayerWrp; } set { base.Layer = value; } }

        /// <summary>
        /// Width and height of a tile in pixels.
        /// </summary>
        public int TileSize { get; set; }

        public string CacheDirectoryPath { get; set; }

        /// <summary>
        /// The id, scale, tile image and geometry columns named by the raster config.
        /// </summary>
        public override List<DbColumn> GetDbColumns(DbLayerConfig dbLayerConfig)
        {
            var dbRasterLayerConfig = dbLayerConfig as DbRasterLayerConfig;

            return new List<DbColumn>
            {
                new DbColumn(dbRasterLayerConfig.IdColumnName, DbColumnType.Int, false),
                new DbColumn(dbRasterLayerConfig.ScaleColumnName, DbColumnType.Real, false),
                new DbColumn(dbRasterLayerConfig.TileImageColumnName, DbColumnType.Binary, false),
                new DbColumn(dbRasterLayerConfig.SpatialColumnName, DbColumnType.Geometry, false)
            };
        }

        /// <summary>
        /// Tiles numbered from 1, all at the scale of the layer's own resolution (as the database
        /// raster source computes it for a view); each tile's bitmap is saved under the cache folder
        /// and closed (the service opens it again to store it).
        /// </summary>
        public virtual List<GeoBitmapTile> GetTiles(DbRasterLayerConfig dbRasterLayerConfig)
        {
            Layer.Open();

            var boundingBox = Layer.GetBoundingBox();
            int width = Layer.RasterSource.GetImageWidth();
            int height = Layer.RasterSource.GetImageHeight();
            double scale = ExtentHelper.GetScale(boundingBox, width, GeographyUnit.Meter);

            GeoBitmap layerBitmap;
            using (var image = Layer.RasterSource.GetImage(boundingBox, width, height))
            {
                layerBitmap = image.ToGeoBitmap();
            }

            Directory.CreateDirectory(CacheDirectoryPath);

            var tiles = new List<GeoBitmapTile>();
            using (var layerTile = new GeoBitmapTile(0, scale, boundingBox.ToGeoRectangle(), layerBitmap))
            {
                var tileArray = layerTile.Split(new Size(TileSize, TileSize));

                for (int row = 0; row < tileArray.RowsCount; row++)
                {
                    for (int col = 0; col < tileArray.ColsCount; col++)
                    {
                        var tile = tileArray[row, col];
                        tile.Id = tiles.Count + 1;
                        tile.Bitmap.Path = Path.Combine(CacheDirectoryPath, tile.Id + ".png");
                        tile.Bitmap.SaveToFile(ImageFormat.Png);
                        tile.Bitmap.Close();
                        tiles.Add(tile);
                    }
                }
            }

            return tiles;
        }
    }
}
