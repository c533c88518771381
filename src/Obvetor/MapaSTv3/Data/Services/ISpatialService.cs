/*
 * Defines the contract shared by the feature and raster spatial services. It covers looking up
 * layer configs by id or visibility, managing the spatial indexes of a table, and reading bounding
 * boxes for a table.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Data.Services
{
    public interface ISpatialService : IBasicService
    {
        DbLayerConfig GetLayerConfig(int layerConfigId);
        IEnumerable<DbLayerConfig> GetLayersConfigs(bool onlyVisible);

        bool IsSpatialIndexExist(string tableName);
        /// <summary>
        /// Creating the index needs an explicit bounding box for the spatial column.
        /// </summary>
        void CreateSpatialIndex(string tableName, string spatialColumn,  GeoRectangle boundingBox);
        void DropSpatialIndexes(string tableName, IEnumerable<string> indexesNames = null);
        List<string> GetSpatialIndexesNames(string tableName);
        GeoRectangle GetSpatialIndexBoundingBox(string tableName);

        GeoRectangle GetBoundingBox(string tableName, string spatialColumn);
    }
    
}
