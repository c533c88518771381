/*
 * Extends the SQL Server feature source so that table, id column and SRID come from a layer
 * configuration loaded through a feature spatial service. The connection string comes from the
 * service's database client, and the service's client is opened before the base source opens. The
 * layer extent comes from the table's spatial index when the data type is geometry, and from the
 * base calculation otherwise.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources.Base
{
  public class MsSql2008FeatureSourceEx : MsSql2008FeatureSource
  {
    int featureLayerConfigId;
    DbFeatureLayerConfig featureLayerConfig;
    IFeatureSpatialService featureSpatialService;

    public MsSql2008FeatureSourceEx(int featureLayerConfigId, IFeatureSpatialService featureSpatialService) 
      : base(featureSpatialService != null ? featureSpatialService.DbClient.DbConnectionConfig.GetConnectionString() : string.Empty, string.Empty, string.Empty)
    {
      this.featureLayerConfigId = featureLayerConfigId;
      this.featureSpatialService = featureSpatialService;
    }

    public int FeatureLayerConfigId
    {
      get
      {
        return featureLayerConfigId;
      }

      internal set
      {
        featureLayerConfigId = value;
      }
    }

    public IFeatureSpatialService FeatureSpatialService
    {
      get
      {
        return featureSpatialService;
      }

      internal set
      {
        featureSpatialService = value;
      }
    }

    public string SpatialColumn
    {
      get
      {
        return featureLayerConfig == null ? null : featureLayerConfig.SpatialColumnName;
      }
    }

    protected override void OpenCore()
    {
      // The connection string is re-read on every open, so a changed connection config takes
      // effect on the next open.
      ConnectionString = featureSpatialService.DbClient.DbConnectionConfig.GetConnectionString();

      if (!featureSpatialService.DbClient.IsOpen)
      {
        featureSpatialService.DbClient.Open();
      }

      if (featureLayerConfig == null)
      {
        // The config is loaded once per open cycle; CloseCore clears it so reopening reloads it
        // and resets TableName, FeatureIdColumn and Srid.
        featureLayerConfig = featureSpatialService.GetLayerConfig(featureLayerConfigId) as DbFeatureLayerConfig;
        TableName = featureLayerConfig.TableName;
        FeatureIdColumn = featureLayerConfig.IdColumnName;
        Srid = featureLayerConfig.SRID;
      }

      // The base open runs only after the table, id column and SRID are set from the config.
      base.OpenCore();
    }

    protected override void CloseCore()
    {
      featureLayerConfig = null;
      base.CloseCore();
    }

    protected override RectangleShape GetBoundingBoxCore()
    {
      CheckIsOpen();

      SpatialDataType dataType = base.SpatialDataType;

      // Only geometry columns use the spatial index box; other data types, and an index box that
      // converts to null, fall through to the base computation.
      if (dataType == SpatialDataType.Geometry && featureSpatialService.IsSpatialIndexExist(TableName))
      {
        RectangleShape boundingBox = featureSpatialService.GetSpatialIndexBoundingBox(TableName).ToRectangleShape();

        if (boundingBox != null)
        {
          return boundingBox;
        }
      }

      return base.GetBoundingBoxCore();
    }

    void CheckIsOpen()
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Źródło warstwy nie zostało otwarte.");
      }
    }
  }
}
