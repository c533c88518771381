/*
 * Stores and reads map feature layers in SQL Server. Layer settings come from the
 * spFeatureLayerConfig procedure. CreateLayer runs, in one transaction, the inherited CreateTable,
 * the LayerConfig and FeatureLayerConfig inserts, one insert per feature and a MakeValid pass over
 * the geometries. Each insert's SQL text comes from GetColumnsNames and GetColumnsValues, which
 * must emit columns in the same order: the id, then the ordinary columns, then the spatial column.
 * Reads go through stored procedures: geocoder matches become Feature objects via
 * FeaturesFromDbReader, and the speed aggregates come back as a decimal scalar.
 */
using Obvetor.Geo.Common.Geocode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Data.Services
{
  public class FeatureSpatialService : SpatialService, IFeatureSpatialService
  {
    #region Konstruktori

    public FeatureSpatialService()
      : this(null)
    {
    }

    public FeatureSpatialService(IDbClient dbClient)
      : base(dbClient)
    {
    }

    #endregion

    #region Metode

    public override DbLayerConfig GetLayerConfig(int layerConfigId)
    {
      IDbCommand dbCmd = null;
      IDataReader dbReader = null;
      try
      {
        dbCmd = DbClient.GetDbCommand("spFeatureLayerConfig", CommandType.StoredProcedure);
        DbClient.AddDbParameter(dbCmd, "@layerConfigId", DbType.Int32, layerConfigId);
        dbReader = dbCmd.ExecuteReader();

        DbFeatureLayerConfig dbLayerConfig = null;
        if (dbReader.Read())
        {
          dbLayerConfig = new DbFeatureLayerConfig();
          dbLayerConfig.ID = Convert.ToInt32(dbReader["LayerConfigID"]);
          dbLayerConfig.Name = Convert.ToString(dbReader["Name"]);
          dbLayerConfig.TableName = Convert.ToString(dbReader["TableName"]);
          dbLayerConfig.IdColumnName = Convert.ToString(dbReader["IdColumnName"]);
          dbLayerConfig.SpatialColumnName = Convert.ToString(dbReader["SpatialColumnName"]);
          dbLayerConfig.SRID = Convert.ToInt32(dbReader["SRID"]);
          // IsVisible is stored as a one-character flag: 'Y' means true and any other character
          // means false. A null column makes Convert.ToChar throw.
          dbLayerConfig.IsVisible = (Convert.ToChar(dbReader["IsVisible"]) == 'Y' ? true : false);
          dbLayerConfig.Reset();
        }
        return dbLayerConfig;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
        if (dbReader != null)
        {
          dbReader.Dispose();
        }
      }
    }

    public override IEnumerable<DbLayerConfig> GetLayersConfigs(bool onlyVisible)
    {
      IDbCommand dbCmd = null;
      IDataReader dbReader = null;
      try
      {
        List<DbLayerConfig> dbLayersConfigs = new List<DbLayerConfig>();
        dbCmd = DbClient.GetDbCommand("spFeatureLayerConfig", CommandType.StoredProcedure);
        DbClient.AddDbParameter(dbCmd, "@onlyVisible", DbType.String, onlyVisible ? "Y" : "N");
        dbReader = dbCmd.ExecuteReader();
        while (dbReader.Read())
        {
          DbFeatureLayerConfig dbLayerConfig = new DbFeatureLayerConfig();
          dbLayerConfig.ID = Convert.ToInt32(dbReader["LayerConfigID"]);
          dbLayerConfig.Name = Convert.ToString(dbReader["Name"]);
          dbLayerConfig.TableName = Convert.ToString(dbReader["TableName"]);
          dbLayerConfig.IdColumnName = Convert.ToString(dbReader["IdColumnName"]);
          dbLayerConfig.SpatialColumnName = Convert.ToString(dbReader["SpatialColumnName"]);
          dbLayerConfig.SRID = Convert.ToInt32(dbReader["SRID"]);
          dbLayerConfig.IsVisible = (Convert.ToChar(dbReader["IsVisible"]) == 'Y' ? true : false);
          dbLayerConfig.Reset();
          dbLayersConfigs.Add(dbLayerConfig);
        }
        return dbLayersConfigs;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
        if (dbReader != null)
        {
          dbReader.Dispose();
        }
      }
    }

    /// <summary>
    /// The steps run in a fixed order on one transaction. First the table is created and the
    /// LayerConfig row inserted. Then the new ID is read and used for the FeatureLayerConfig row,
    /// the features are inserted, invalid geometries are repaired, and the transaction is
    /// committed. Any failing step rolls back and rethrows, so the later steps never run.
    /// </summary>
    public virtual void CreateLayer(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> columns, IEnumerable<Feature> features)
    {
      IDbTransaction dbTran = DbClient.BeginTransaction();

      IDbCommand dbCmd = null;

      try
      {
        // The table is created first so the feature inserts have a target. Its spatial column gets
        // the layer's SRID.
        CreateTable(layerConfig.TableName, layerConfig.IdColumnName, layerConfig.SpatialColumnName, columns, layerConfig.SRID, dbTran);
      }
      catch (Exception ex)
      {
        dbTran.Rollback();
        throw ex;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      const string templateSql2 = "INSERT INTO LayerConfig(Name, TableName, IdColumnName, SpatialColumnName, SRID, IsVisible) VALUES (@name, @tableName, @idColumnName, @spatialColumnName, @srid, @isVisible); ";
      try
      {
        string sql = templateSql2;
        dbCmd = DbClient.GetDbCommand(sql, CommandType.Text, dbTran);
        DbClient.AddDbParameter(dbCmd, "@name", DbType.String, layerConfig.Name);
        DbClient.AddDbParameter(dbCmd, "@tableName", DbType.String, layerConfig.TableName);
        DbClient.AddDbParameter(dbCmd, "@idColumnName", DbType.String, layerConfig.IdColumnName);
        DbClient.AddDbParameter(dbCmd, "@spatialColumnName", DbType.String, layerConfig.SpatialColumnName);
        DbClient.AddDbParameter(dbCmd, "@srid", DbType.Int32, layerConfig.SRID);
        DbClient.AddDbParameter(dbCmd, "@isVisible", DbType.String, layerConfig.IsVisible ? "Y" : "N");
        dbCmd.ExecuteNonQuery();
        // GetLastID runs on the same transaction right after the LayerConfig insert. The
        // FeatureLayerConfig insert below needs this ID as its key, so the two steps can't be
        // swapped.
        layerConfig.ID = GetLastID(dbTran);
      }
      catch (Exception ex)
      {
        dbTran.Rollback();
        throw ex;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      const string templateSql3 = "INSERT INTO FeatureLayerConfig(LayerConfigID) VALUES (@layerConfigID); ";
      try
      {
        string sql = templateSql3;
        dbCmd = DbClient.GetDbCommand(sql, CommandType.Text, dbTran);
        DbClient.AddDbParameter(dbCmd, "@layerConfigID", DbType.Int32, layerConfig.ID);
        dbCmd.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        dbTran.Rollback();
        throw ex;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      // The table name and column list are filled in once. Only {columnsValues} changes per
      // feature.
      string templateSql4 = "INSERT INTO {tableName} ({columnsNames}) VALUES ({columnsValues}); ";
      templateSql4 = templateSql4.Replace("{tableName}", layerConfig.TableName);

      // The id and spatial columns are removed by exact, case-sensitive name match, because
      // GetColumnsNames places them at fixed ends. Example: columns Id, Name, Geom with
      // IdColumnName "Id" and SpatialColumnName "Geom" leave only Name as ordinary, giving "Id,
      // Name, Geom".
      var ordinaryColumns = columns.Where(item => item.Name != layerConfig.IdColumnName && item.Name != layerConfig.SpatialColumnName);

      string columnsNames = GetColumnsNames(layerConfig, columns, ordinaryColumns);
      templateSql4 = templateSql4.Replace("{columnsNames}", columnsNames);

      // Each feature is its own INSERT with its values written into the SQL text. If one feature
      // fails, the whole layer is rolled back, including the table and the config rows.
      foreach (Feature feature in features)
      {
        try
        {
          string columnsValues = GetColumnsValues(layerConfig, ordinaryColumns, feature);
          string sql = templateSql4.Replace("{columnsValues}", columnsValues);

          dbCmd = DbClient.GetDbCommand(sql, CommandType.Text, dbTran);
          dbCmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
          dbTran.Rollback();
          throw ex;
        }
        finally
        {
          if (dbCmd != null)
          {
            dbCmd.Dispose();
          }
        }
      }

      // Runs once after all inserts. Only rows where STIsValid() isn't 1 are rewritten with
      // MakeValid(); valid geometries stay unchanged.
      string templateSql5 = "UPDATE {tableName} SET {spatialColumnName} = {spatialColumnName}.MakeValid() WHERE {spatialColumnName}.STIsValid() != 1; ";
      templateSql5 = templateSql5.Replace("{tableName}", layerConfig.TableName);
      templateSql5 = templateSql5.Replace("{spatialColumnName}", layerConfig.SpatialColumnName);
      try
      {
        string sql = templateSql5;
        dbCmd = DbClient.GetDbCommand(sql, CommandType.Text, dbTran);
        dbCmd.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        dbTran.Rollback();
        throw ex;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      layerConfig.Reset();

      // The commit comes last, so any failure before it leaves the work done on dbTran
      // uncommitted.
      dbTran.Commit();
    }

    /// <summary>
    /// Changes only Name and IsVisible; the table, id and spatial column names and the SRID stay as
    /// created. It runs without a transaction, and an ID that matches no row updates nothing
    /// without raising an error.
    /// </summary>
    public virtual void UpdateLayer(DbFeatureLayerConfig layerConfig)
    {
      const string sqlTemplate = "UPDATE LayerConfig SET Name = @name, IsVisible = @isVisible WHERE LayerConfigID = @id; ";

      IDbCommand dbCmd = null;
      try
      {
        string sql = sqlTemplate;
        dbCmd = DbClient.GetDbCommand(sql, CommandType.Text);
        DbClient.AddDbParameter(dbCmd, "@name", DbType.String, layerConfig.Name);
        DbClient.AddDbParameter(dbCmd, "@isVisible", DbType.String, layerConfig.IsVisible ? "Y" : "N");
        DbClient.AddDbParameter(dbCmd, "@id", DbType.Int32, layerConfig.ID);
        dbCmd.ExecuteNonQuery();
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      layerConfig.Reset();
    }

    public virtual void DeleteLayer(DbFeatureLayerConfig layerConfig)
    {
      IDbTransaction dbTran = DbClient.BeginTransaction();

      const string templateSql = "DELETE FROM FeatureLayerConfig WHERE LayerConfigID = @id; DELETE FROM LayerConfig WHERE LayerConfigID = @id; DROP TABLE {tableName}; ";

      IDbCommand dbCmd = null;
      try
      {
        string sql = templateSql;
        sql = sql.Replace("{tableName}", layerConfig.TableName);
        dbCmd = DbClient.GetDbCommand(sql, CommandType.Text, dbTran);
        DbClient.AddDbParameter(dbCmd, "@id", DbType.Int32, layerConfig.ID);
        dbCmd.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        dbTran.Rollback();
        throw ex;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }

      // This line is reached only when the batch succeeded, because the catch rethrows. The ID is
      // then set to -1.
      layerConfig.ID = -1;

      layerConfig.Reset();

      dbTran.Commit();
    }

    /// <summary>
    /// Builds the same INSERT that CreateLayer uses for each feature, but runs it without a
    /// transaction and without the MakeValid pass. An invalid geometry is therefore stored as
    /// given.
    /// </summary>
    public virtual void InsertFeature(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> columns, Feature feature)
    {
      var ordinaryColumns = columns.Where(item => item.Name != layerConfig.IdColumnName && item.Name != layerConfig.SpatialColumnName);

      string columnsNames = GetColumnsNames(layerConfig, columns, ordinaryColumns);

      string columnsValues = GetColumnsValues(layerConfig, ordinaryColumns, feature);

      const string templateSql = "INSERT INTO {tableName} ({columnsNames}) VALUES ({columnsValues}); ";
      StringBuilder sqlBuilder = new StringBuilder(templateSql);
      sqlBuilder.Replace("{tableName}", layerConfig.TableName);
      sqlBuilder.Replace("{columnsNames}", columnsNames);
      sqlBuilder.Replace("{columnsValues}", columnsValues);

      IDbCommand dbCmd = null;
      try
      {
        dbCmd = DbClient.GetDbCommand(sqlBuilder.ToString(), CommandType.Text);
        dbCmd.ExecuteNonQuery();
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }
    }

    /// <summary>
    /// Only the road column is passed; the administrative area, subadministrative area and locality
    /// column parameters are always empty strings. Every parameter has size 100.
    /// FeaturesFromDbReader turns the matching rows into Features using idColumn.
    /// </summary>
    public virtual List<Feature> GetFeatures(GeoAddress address, string tableName, string idColumn, string roadColumn)
    {
      IDbCommand dbCmd = null;
      IDataReader dbReader = null;
      try
      {
        dbCmd = DbClient.GetDbCommand("spGeocoderMatch", CommandType.StoredProcedure);
        DbClient.AddDbParameter(dbCmd, "@administrativeAreaName", DbType.String, 100, address.AdministrativeAreaName);
        DbClient.AddDbParameter(dbCmd, "@subadministrativeAreaName", DbType.String, 100, address.SubadministrativeAreaName);
        DbClient.AddDbParameter(dbCmd, "@localityName", DbType.String, 100, address.LocalityName);
        DbClient.AddDbParameter(dbCmd, "@roadName", DbType.String, 100, address.RoadName);
        DbClient.AddDbParameter(dbCmd, "@tableName", DbType.String, 100, tableName);
        DbClient.AddDbParameter(dbCmd, "@administrativeAreaColumn", DbType.String, 100, string.Empty);
        DbClient.AddDbParameter(dbCmd, "@subadministrativeAreaColumn", DbType.String, 100, string.Empty);
        DbClient.AddDbParameter(dbCmd, "@localityColumn", DbType.String, 100, string.Empty);
        DbClient.AddDbParameter(dbCmd, "@roadColumn", DbType.String, 100, roadColumn);

        dbReader = dbCmd.ExecuteReader();
        return FeaturesFromDbReader(dbReader, idColumn);
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
        if (dbReader != null)
        {
          dbReader.Close();
          dbReader.Dispose();
        }
      }
    }

    /// <summary>
    /// The scalar is unboxed as Decimal before conversion to Double. A DBNull or any non-decimal
    /// result therefore throws InvalidCastException.
    /// </summary>
    public virtual Double GetAllFeaturesMaxSpeed(string tableName, string speedColumn, double speedMultiplier, double speedOffset)
    {
      IDbCommand dbCmd = null;
      try
      {
        dbCmd = DbClient.GetDbCommand("spAllFeaturesMaxSpeed", CommandType.StoredProcedure);

        DbClient.AddDbParameter(dbCmd, "@tableName", DbType.AnsiString, 100, tableName);
        DbClient.AddDbParameter(dbCmd, "@speedColumn", DbType.AnsiString, 100, speedColumn);
        DbClient.AddDbParameter(dbCmd, "@speedMultiplier", DbType.Decimal, 5, 10, speedMultiplier);
        DbClient.AddDbParameter(dbCmd, "@speedOffset", DbType.Decimal, 5, 10, speedOffset);

        Double maxSpeed = (Double)(Decimal)dbCmd.ExecuteScalar();
        return maxSpeed;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }
    }

    /// <summary>
    /// The area is sent as well-known text in a parameter of size 4000, together with the SRID it
    /// is meant in. The result is unboxed the same way as in GetAllFeaturesMaxSpeed.
    /// </summary>
    public virtual Double GetFeaturesAvgSpeed(string tableName, string idColumn, string spatialColumn, string speedColumn, double speedMultiplier, double speedOffset, AreaBaseShape area, Int32 srid)
    {
      IDbCommand dbCmd = null;
      try
      {
        dbCmd = DbClient.GetDbCommand("spFeaturesAvgSpeed", CommandType.StoredProcedure);

        DbClient.AddDbParameter(dbCmd, "@tableName", DbType.AnsiString, 100, tableName);
        DbClient.AddDbParameter(dbCmd, "@spatialColumn", DbType.AnsiString, 50, spatialColumn);
        DbClient.AddDbParameter(dbCmd, "@idColumn", DbType.AnsiString, 50, idColumn);
        DbClient.AddDbParameter(dbCmd, "@speedColumn", DbType.AnsiString, 50, speedColumn);
        DbClient.AddDbParameter(dbCmd, "@speedMultiplier", DbType.Decimal, 5, 10, speedMultiplier);
        DbClient.AddDbParameter(dbCmd, "@speedOffset", DbType.Decimal, 5, 10, speedOffset);
        DbClient.AddDbParameter(dbCmd, "@areaAsWkt", DbType.AnsiString, 4000, area.GetWellKnownText());
        DbClient.AddDbParameter(dbCmd, "@srid", DbType.Int32, srid);

        Double avgSpeed = (Double)(Decimal)dbCmd.ExecuteScalar();
        return avgSpeed;
      }
      finally
      {
        if (dbCmd != null)
        {
          dbCmd.Dispose();
        }
      }
    }

    /// <summary>
    /// Each row becomes one Feature. A SqlGeometry or SqlGeography value becomes WKB bytes; the
    /// column whose name matches idColumn ignoring case becomes the id; every other column is
    /// stored as text. Example: with idColumn "id", the row (ID=7, Name='A', Geom=point) gives id
    /// "7", fields {Name: "A"} and the point's WKB. If there are several spatial columns, the last
    /// one wins. If there is none, the geometry bytes stay null.
    /// </summary>
    public static List<Feature> FeaturesFromDbReader(IDataReader dbReader, string idColumn)
    {
      List<Feature> features = new List<Feature>();
      while (dbReader.Read())
      {
        Int32 fieldCount = dbReader.FieldCount;

        Dictionary<string, string> fieldValues = new Dictionary<string, string>();
        string id = string.Empty;
        byte[] binaryRow = null;
        for (int i = 0; i < fieldCount; i++)
        {
          // A NULL geometry arrives as DBNull rather than a spatial type. It therefore lands in
          // fieldValues as an empty string, and the feature's geometry bytes stay null.
          if (!(dbReader[i] is Microsoft.SqlServer.Types.SqlGeometry || dbReader[i] is Microsoft.SqlServer.Types.SqlGeography))
          {
            string name = dbReader.GetName(i);
            string value = (dbReader[i]).ToString();
            if (name.ToLower() == idColumn.ToLower())
            {
              id = value;
            }
            else
            {
              // Dictionary.Add throws ArgumentException if the result has two non-id columns with
              // the same name.
              fieldValues.Add(name, value);
            }
          }
          else
          {
            if (dbReader[i] is Microsoft.SqlServer.Types.SqlGeometry)
            {
              binaryRow = (dbReader[i] as Microsoft.SqlServer.Types.SqlGeometry).STAsBinary().Value;
            }
            else
            {
              binaryRow = (dbReader[i] as Microsoft.SqlServer.Types.SqlGeography).STAsBinary().Value;
            }
          }
        }
        Feature feature = new Feature(binaryRow, id, fieldValues);
        features.Add(feature);
      }
      return features;
    }

    #endregion
    #region Pomocne metode

    /// <summary>
    /// Aggregate throws InvalidOperationException when there are no ordinary columns. The id column
    /// always comes first and the spatial column always last, matching the value order in
    /// GetColumnsValues.
    /// </summary>
    private string GetColumnsNames(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> allColumns, IEnumerable<DbColumn> ordinaryColumns)
    {
      string ordinaryColumnNames = ordinaryColumns.Select(item => item.Name).Aggregate((item1, item2) => item1 + ", " + item2);
      return layerConfig.IdColumnName + ", " + ordinaryColumnNames + ", " + layerConfig.SpatialColumnName;
    }

    /// <summary>
    /// Values must follow the exact order of GetColumnsNames. The id is always quoted as a string,
    /// whatever its column type. A feature without a value for an ordinary column throws
    /// KeyNotFoundException at the dictionary lookup.
    /// </summary>
    private string GetColumnsValues(DbFeatureLayerConfig layerConfig, IEnumerable<DbColumn> ordinaryColumns, Feature feature)
    {
      StringBuilder builder = new StringBuilder();
      builder.AppendFormat("'{0}', ", EscapeSqlString(feature.Id));

      foreach (var column in ordinaryColumns)
      {
        string value = feature.ColumnValues[column.Name];
        switch (column.Type)
        {
          case DbColumnType.Varchar:
          case DbColumnType.NVarchar:
            // Quotes are doubled by EscapeSqlString. A null value formats as empty, so it is
            // inserted as an empty string rather than NULL.
            builder.AppendFormat("'{0}', ", EscapeSqlString(value));
            break;

          case DbColumnType.Decimal:
            // An empty value becomes 0, and commas become dots before invariant parsing: "3,5" is
            // written as 3.5. A value with grouping, such as "1.234,5", becomes "1.234.5", which
            // fails parsing and throws FormatException.
            builder.AppendFormat("{0}, ", FormatNumber(string.IsNullOrEmpty(value) ? "0" : value.Replace(',', '.'), NumberStyles.Float));
            break;

          case DbColumnType.Int:
          case DbColumnType.Bigint:
            // No comma replacement happens here. NumberStyles.Integer allows only surrounding
            // whitespace and a leading sign, so "12.0" or "1,000" throws FormatException.
            builder.AppendFormat("{0}, ", FormatNumber(string.IsNullOrEmpty(value) ? "0" : value, NumberStyles.Integer));
            break;

          default:
            // Any other column type is written as a quoted string, the same way as the varchar
            // types.
            builder.AppendFormat("'{0}', ", EscapeSqlString(value));
            break;
        }
      }

      // The shape's WKT comes last to match the spatial column at the end of the name list. It is
      // turned into a geometry with the layer's SRID.
      builder.AppendFormat("geometry::STGeomFromText('{0}', {1})", EscapeSqlString(feature.GetShape().GetWellKnownText()), layerConfig.SRID);

      return builder.ToString();
    }

    /// <summary>
    /// Doubles each apostrophe so it can't end the SQL literal: it's becomes it''s. Null passes
    /// through as null.
    /// </summary>
    private static string EscapeSqlString(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Parses only to check the value; it returns the trimmed original text, not the parsed
    /// decimal, so the digits are written as given. Example: " 42 " becomes 42, and "abc" or null
    /// throws FormatException.
    /// </summary>
    private static string FormatNumber(string value, NumberStyles styles)
    {
      decimal number;
      if (value == null || !decimal.TryParse(value, styles, CultureInfo.InvariantCulture, out number))
      {
        throw new FormatException("Invalid numeric value: " + value);
      }
      return value.Trim();
    }

    #endregion
  }
}
