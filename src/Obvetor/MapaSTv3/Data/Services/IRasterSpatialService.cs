/*
 * Declares the operations a spatial service offers for raster layers stored as bitmap tiles. Each
 * tile is inserted with a scale, a bounding box and an SRID. Reads happen in two forms: tile
 * records found by scale and bounding box, and tile bitmaps fetched by a list of ids.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Data.Services
{
    public interface IRasterSpatialService : ISpatialService
    {
        void CreateLayer(DbRasterLayerConfig layerConfig, IEnumerable<DbColumn> columns, IEnumerable<GeoBitmapTile> tiles);
        void UpdateLayer(DbRasterLayerConfig layerConfig);
        void DeleteLayer(DbRasterLayerConfig layerConfig);

        void InsertTile(string tableName, string idColumn, string scaleColumn, string tileImageColumn, string spatialColumn,
            double scale, GeoBitmapTile tile, GeoRectangle boundingBox, int srid);

        List<GeoTile> GetTilesByBoundingBox(string tableName, string idColumn, string scaleColumn, string spatialColumn,
            double scale, GeoRectangle boundingBox, int srid);

        /// <summary>
        /// The result is a DisposableList of bitmap tiles, so the caller holds the returned bitmaps
        /// and should dispose the list when done.
        /// </summary>
        DisposableList<GeoBitmapTile> GetBitmapTilesByIds(string tableName, string idColumn, string scaleColumn, string spatialColumn,
            string tileImageColumn, IEnumerable<int> idsList);
    }
}
