/*
 * Declares the operations a spatial service offers for vector feature layers, on top of the shared
 * layer and index contract. Layers are created, updated and deleted through a
 * DbFeatureLayerConfig, and single features can be inserted later. Features can be queried by
 * geocoded address, and speed aggregates can be read from a table.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common.Geocode;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Collections;

namespace Obvetor.MapaSTv3.Data.Services
{
    public interface IFeatureSpatialService : ISpatialService
    {
        void CreateLayer(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> columns, IEnumerable<Feature> features);
        void UpdateLayer(DbFeatureLayerConfig layerConfig);
        void DeleteLayer(DbFeatureLayerConfig layerConfig);

        void InsertFeature(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> columns, Feature feature);

        List<Feature> GetFeatures(GeoAddress address, string tableName, string idColumn, string roadColumn);

        double GetAllFeaturesMaxSpeed(string tableName, string speedColumn, double speedMultiplier, double speedOffset);

        /// <summary>
        /// Unlike GetAllFeaturesMaxSpeed, which takes only a table and speed column, this average
        /// also takes an area shape and an SRID.
        /// </summary>
        double GetFeaturesAvgSpeed(string tableName, string idColumn, string spatialColumn, string speedColumn,
            double speedMultiplier, double speedOffset, AreaBaseShape area, int srid);
    }
}
