/*
 * Builds a database column schema from a wrapped feature layer and reads that layer's features.
 * GetDbColumns puts the id column first, then one nullable column for each source column, mapped
 * by its type name, and the spatial column last. GetFeatures opens the layer and returns all of
 * its features.
 */
using Obvetor.MapaSTv3.Core.Layers;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using System;

namespace Obvetor.MapaSTv3.Data.Manager
{
    public class DbFeatureLayerGenerator : DbLayerGenerator
    {
        public DbFeatureLayerGenerator(FeatureLayerWrp featureLayer) :
            base(featureLayer) { }

        /// <summary>
        /// Hides the base property; the getter gives null when base.Layer is not a FeatureLayerWrp.
        /// </summary>
        public new FeatureLayerWrp Layer { get { return base.Layer as FeatureLayerWrp; } set { base.Layer = value; } }
        
        public override List<DbColumn> GetDbColumns(DbLayerConfig dbLayerConfig )
        {
            // dbLayerConfig must be a DbFeatureLayerConfig; otherwise the cast gives null, and
            // reading IdColumnName below throws.
            DbFeatureLayerConfig dbFeatureLayerConfig = dbLayerConfig as DbFeatureLayerConfig;

            var featureColumns = Layer.FeatureSource.GetColumns();

            List<DbColumn> dbColumns = new List<DbColumn>();

            // Kolumna zawierająca Id warstwy
            dbColumns.Add(new DbColumn(dbFeatureLayerConfig.IdColumnName, DbColumnType.NVarchar, 255, false));

            // Kolumny mogące być NULL-ami
            foreach (FeatureSourceColumn column in featureColumns)
            {
                DbColumn dbColumn = new DbColumn(column.ColumnName);
                dbColumn.IsNullable = true;

                // Matching ignores case, so "NVARCHAR" becomes NVarchar sized by MaxLength; any
                // other name, such as "integer", becomes Unknown with no size.
                switch (column.TypeName.ToLower())
                {
                    case "string":
                    case "varchar":
                    case "nvarchar":
                        dbColumn.Type = DbColumnType.NVarchar;
                        dbColumn.Size = column.MaxLength;
                        break;
                    case "double":
                        dbColumn.Type = DbColumnType.Real;
                        break;
                    default:
                        dbColumn.Type = DbColumnType.Unknown;
                        break;
                }

                dbColumns.Add(dbColumn);
            }

            // Kolumna Geometry
            dbColumns.Add(new DbColumn(SPATIAL_COLUMN_NAME, DbColumnType.Geometry, true));
            
            return dbColumns;
        }

        public virtual List<Feature> GetFeatures(DbFeatureLayerConfig dbFeatureLayerConfig)
        {
            // The layer is opened before its FeatureSource is read and is not closed here.
            Layer.Open();
            return Layer.FeatureSource.GetAllFeatures();
        }
    }
}
