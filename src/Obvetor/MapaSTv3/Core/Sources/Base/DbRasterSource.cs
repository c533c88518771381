/*
 * Renders a raster layer stored as image tiles in a database table. Opening connects the service's
 * database client and loads the layer configuration, whose table and column names feed every later
 * query. For each map request, the source looks up the tile records for the current scale and
 * extent, takes already cached bitmaps from the shared tile cache and fetches only the missing
 * ones, which are then cached. It merges all the bitmaps into one image and renders the requested
 * view through an in-memory raster source. Each data call throws unless the source has been opened
 * first.
 */
using System;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources.Base
{
  public class DbRasterSource : RasterSource
  {
    int rasterLayerConfigId;
    /// <summary>
    /// Null until OpenCore loads it, so the column and table properties below return null, and Srid
    /// returns 0, while the source is closed.
    /// </summary>
    DbRasterLayerConfig rasterLayerConfig;
    IRasterSpatialService rasterSpatialService;
    /// <summary>
    /// Computed once on first request and not reset by CloseCore, so it survives a close and
    /// reopen.
    /// </summary>
    RectangleShape boundingBox;

    public DbRasterSource(int rasterLayerConfigId, IRasterSpatialService rasterSpatialService)
    {
      this.rasterLayerConfigId = rasterLayerConfigId;
      this.rasterSpatialService = rasterSpatialService;
    }

    public int RasterLayerConfigId
    {
      get
      {
        return rasterLayerConfigId;
      }

      internal set
      {
        rasterLayerConfigId = value;
      }
    }

    public IRasterSpatialService RasterSpatialService
    {
      get
      {
        return rasterSpatialService;
      }

      internal set
      {
        rasterSpatialService = value;
      }
    }

    public string TableName
    {
      get
      {
        return rasterLayerConfig == null ? null : rasterLayerConfig.TableName;
      }
    }

    public string IdColumn
    {
      get
      {
        return rasterLayerConfig == null ? null : rasterLayerConfig.IdColumnName;
      }
    }

    public string ScaleColumn
    {
      get
      {
        return rasterLayerConfig == null ? null : rasterLayerConfig.ScaleColumnName;
      }
    }

    public string SpatialColumn
    {
      get
      {
        return rasterLayerConfig == null ? null : rasterLayerConfig.SpatialColumnName;
      }
    }

    public string TileImageColumn
    {
      get
      {
        return rasterLayerConfig == null ? null : rasterLayerConfig.TileImageColumnName;
      }
    }

    public int Srid
    {
      get
      {
        return rasterLayerConfig == null ? 0 : rasterLayerConfig.SRID;
      }
    }

    protected override void OpenCore()
    {
      if (!rasterSpatialService.DbClient.IsOpen)
      {
        rasterSpatialService.DbClient.Open();
      }

      if (rasterLayerConfig == null)
      {
        // The "as" cast leaves the config null when the service returns some other config type,
        // and the later queries then get null table and column names.
        rasterLayerConfig = rasterSpatialService.GetLayerConfig(rasterLayerConfigId) as DbRasterLayerConfig;
      }
    }

    protected override void CloseCore()
    {
      // Clearing the config forces the next OpenCore to reload it from the service.
      rasterLayerConfig = null;
      base.CloseCore();
    }

    protected override RectangleShape GetBoundingBoxCore()
    {
      CheckIsOpen();

      if (boundingBox == null)
      {
        // The spatial index extent is preferred; the full-column extent query runs only when there
        // is no index or its box converts to null.
        if (rasterSpatialService.IsSpatialIndexExist(TableName))
        {
          boundingBox = rasterSpatialService.GetSpatialIndexBoundingBox(TableName).ToRectangleShape();
        }

        if (boundingBox == null)
        {
          boundingBox = rasterSpatialService.GetBoundingBox(TableName, SpatialColumn).ToRectangleShape();
        }
      }

      return boundingBox;
    }

    protected override GeoImage GetImageCore(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
    {
      CheckIsOpen();

      // The scale is computed from the extent width over the canvas width in meters and selects
      // which tile level the query returns.
      double scale = ExtentHelper.GetScale(worldExtent, canvasWidth, GeographyUnit.Meter);

      var queryTiles = rasterSpatialService.GetTilesByBoundingBox(
        TableName,
        IdColumn,
        ScaleColumn,
        SpatialColumn,
        scale,
        worldExtent.ToGeoRectangle(),
        Srid
      );

      if (queryTiles.Count == 0)
      {
        // No tile records means an empty image rather than an error.
        return new GeoImage();
      }

      // Cache keys combine connection config id, table name and tile id, so the same tile id in
      // different tables or databases never collides.
      var queryTilesUniqueIds = queryTiles.Select(item => GetTileUniqueId(item));

      var cachedTiles = new DisposableList<GeoBitmapTile>(CoreFramework.GeoBitmapTileCache.GetTiles(queryTilesUniqueIds));

      var cachedTilesIds = cachedTiles.Select(item => item.Id);

      // Only the tile ids missing from the cache are fetched from the database, compared by plain
      // tile Id and not by the cache key.
      var queryTilesIds = queryTiles.Select(item => item.Id).Except(cachedTilesIds);

      if (queryTilesIds.Any())
      {
        var otherTiles = rasterSpatialService.GetBitmapTilesByIds(
          TableName,
          IdColumn,
          ScaleColumn,
          SpatialColumn,
          TileImageColumn,
          queryTilesIds
        );

        otherTiles.ForEach(item =>
          {
            // Fetched tiles get their cache key here, before they are put into a dictionary by
            // that key; duplicate keys would make ToDictionary throw.
            item.UniqueId = GetTileUniqueId(item);
          }
        );

        var otherTilesDict = otherTiles.ToDictionary(item => item.UniqueId);

        CoreFramework.GeoBitmapTileCache.AddTiles(otherTilesDict);

        cachedTiles.AddRange(otherTiles);
      }

      // All cached and fetched tiles are combined into one bitmap covering their joint extent; the
      // tile list is disposed once the merged copy exists.
      var mergedTile = new GeoBitmapTileArray(cachedTiles).Combine();

      cachedTiles.Dispose();

      // The merged bitmap is cut and scaled to the requested extent and canvas by an in-memory
      // source, and it is disposed only after GetImage has produced the PNG-backed result.
      var inMemoryRasterSource = new InMemoryRasterSourceEx(
        mergedTile.Bitmap.Image,
        mergedTile.BoundingBox.ToRectangleShape()
      );
      inMemoryRasterSource.Open();

      var geoImage = inMemoryRasterSource.GetImage(worldExtent, canvasWidth, canvasHeight);

      mergedTile.Dispose();

      return geoImage;
    }

    void CheckIsOpen()
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Źródło warstwy nie zostało otwarte.");
      }
    }

    string GetTileUniqueId(GeoTile tile)
    {
      // Example: connection config id 3, table "Ortho" and tile id 42 give "3.Ortho.42".
      return string.Format(
        "{0}.{1}.{2}",
        rasterSpatialService.DbClient.DbConnectionConfig.Id.ToString(),
        TableName,
        tile.Id.ToString()
      );
    }
  }
}
