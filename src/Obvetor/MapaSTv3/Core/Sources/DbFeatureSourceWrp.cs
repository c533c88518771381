/*
 * Abstract base for feature sources backed by a database table. Subclasses supply the table, id,
 * name and spatial columns, SRID, connection string and a spatial service. GetFeatures looks up
 * the features that match a geocoded address, but only after confirming that the source is open
 * and that the name column exists.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.Geo.Common.Geocode;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public abstract class DbFeatureSourceWrp : RichFeatureSourceWrp
    {
        #region props

        public abstract int FeatureLayerConfigId { get; internal set; }
        public abstract IFeatureSpatialService FeatureSpatialService { get; internal set; }

        public abstract string TableName { get; }
        public abstract string IdColumn { get; }
        public abstract int Srid { get; }
        public abstract string ConnectionString { get; }
        public abstract string SpatialColumn { get; }
        #endregion

        #region constructors
        public DbFeatureSourceWrp(FeatureSource featureSource, DbFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
        }
        #endregion

        public override List<Feature> GetFeatures(GeoAddress address)
        {
            CheckIsOpen();

            // A missing name column fails fast with a dedicated exception rather than passing a
            // bad column name to the spatial service.
            if (!HasColumn(NameColumn))
            {
                throw new FeatureSourceMissingColumnException(string.Format("Column missing: {0}", NameColumn));
            }

            // Only the table, id and name columns go to the service, so the spatial column, SRID
            // and connection string are not used by this lookup.
            return FeatureSpatialService.GetFeatures(address, TableName, IdColumn, NameColumn);
        }
    }
}
