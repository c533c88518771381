/*
 * Client for a map image service that turns a map view (extent plus canvas size) into bitmaps. It
 * runs in either tiled or single-image mode. The constructor reads the service capabilities and
 * picks the tile sets or layer names to use. GetMap then either builds grid tiles from a cached
 * tile matrix or one whole-view image, and serves what the shared tile cache already holds. It
 * queues the rest for background workers, which take tiles from a shared stack, retry failed
 * requests, store results in the cache and restart each other until the stack is empty. All of the
 * queues and the worker counter are changed under syncRoot.
 */
namespace Obvetor.MapaSTv3.Core.WMS
{
	using Obvetor.Geo.Common;
	using Obvetor.MapaSTv3.Core.Configuration;
	using Obvetor.MapaSTv3.Core.Configuration.Global;
	using Obvetor.MapaSTv3.Core.Framework;
	using Obvetor.MapaSTv3.Core.Helpers;
	using Obvetor.MapaSTv3.Core.Projection;
	using Obvetor.MapaSTv3.Core.WMS.Capabilities;
	using Obvetor.MapaSTv3.Core.WMS.Common;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Threading;
	using ThinkGeo.MapSuite.Core;

	/// <summary>
	/// Client do usług WMS z obsługą pobrań sekwencyjnych i jednowatkowych
	/// </summary>
	public partial class WmsClient : IDisposable
	{
		#region Constructors

		public WmsClient(IWebMapService webMapService, GeographyUnit boundingBoxUnit)
		{
			this.webMapService = webMapService;
			this.boundingBoxUnit = boundingBoxUnit;

			tiled = webMapService.UrlConfig.Tiled;

			// DefaultLayers is a ';'-separated list of patterns. When it is empty, neither
			// TileSetConfigs nor LayersNames is filled, and GetMap returns no tiles.
			if (!String.IsNullOrEmpty(webMapService.UrlConfig.DefaultLayers))
			{
				var layers = webMapService.UrlConfig.DefaultLayers.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				var srid = webMapService.UrlConfig.DefaultSrid;
				if (tiled)
				{
					foreach (var tileSetInfo in webMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets)
					{
						// Regex.IsMatch finds the pattern anywhere in the CRS string, so "2180"
						// also matches "EPSG:2180". An empty DefaultSrid accepts every CRS.
						bool isSridMatched = String.IsNullOrEmpty(srid) || Regex.IsMatch(tileSetInfo.CRS, srid);
						// A tile set is kept only if its format contains "png8" and some pattern
						// either equals its Layers string or matches it as a regex.
						bool isLayerMatched = tileSetInfo.Format.Contains("png8") && layers.Where(item => item.Equals(tileSetInfo.Layers) || Regex.IsMatch(tileSetInfo.Layers, item)).Any();
						if (isSridMatched && isLayerMatched)
						{
							// For the globally configured service, tile sets whose layer name
							// contains both "mapa" and "active" go to the end of the list and all
							// others go to the front. This order is later reversed by GetMap.
							if (UrlsGlobalConfigEntry.ObvetorWmsConfig.Id == webMapService.UrlConfig.Id)
							{
								if (tileSetInfo.Layers.ToLower().Contains("mapa") && tileSetInfo.Layers.ToLower().Contains("active"))
								{
									this.TileSetConfigs.Insert(this.TileSetConfigs.Count, new WmsTileSetConfig(tileSetInfo.CRS, tileSetInfo.Format, tileSetInfo.Layers));
								}
								else
								{
									this.TileSetConfigs.Insert(0, new WmsTileSetConfig(tileSetInfo.CRS, tileSetInfo.Format, tileSetInfo.Layers));
								}
							}
							else
							{
								this.TileSetConfigs.Add(new WmsTileSetConfig(tileSetInfo.CRS, tileSetInfo.Format, tileSetInfo.Layers));
							}
						}
					}
				}
				else
				{
					// In single-image mode, only named layers count, and a layer is kept if any
					// pattern regex-matches its name, e.g. pattern "road" keeps "roads_main".
					var layersNames = webMapService.GetCapabilities().CapabilitiesInfo.Capability.Layer.Layers
						.Where(item => item.Name != null)
						.Select(item => item.Name)
						.ToArray();

					for (int i = 0; i < layersNames.Length; i++)
					{
                        bool isLayerMatched = layers.Where(item => Regex.IsMatch(layersNames[i], item)).Any();
                        if (isLayerMatched)
						{
							this.layersNames.Add(layersNames[i]);
						}
					}
				}
			}
		}

		#endregion Constructors

		#region Events

		public event EventHandler Downloading;

		public event EventHandler Downloaded;

		public event EventHandler TileDownloading;

		public event GeoTileEventHandler TileDownloaded;

		#endregion Events

		#region Fields

		public const string DEFAULT_INFO_FORMAT = "text/xml";
		/// <summary>
		/// Static, so the limit is shared by all clients, but each client counts its own workers in
		/// downloadersCount.
		/// </summary>
		public static int MaxTileDownloadCount = 8;
		/// <summary>
		/// Worker limit for single-image mode, used by RunTileDownloading instead of
		/// MaxTileDownloadCount.
		/// </summary>
		public static int MaxWmsDownloadCount = 1;
		/// <summary>
		/// When true, TileDownloadCallback draws a red frame and the tile's row, column, scale and
		/// bounds onto every downloaded image.
		/// </summary>
		public static bool ShowTileIds = false;

		private IWebMapService webMapService;
		private GeographyUnit boundingBoxUnit;

		private List<WmsTileSetConfig> tileSetConfigs = new List<WmsTileSetConfig>();

		private int tileWidth = 256;
		private int tileHeight = 256;

		private bool tiled;

		private List<string> layersNames = new List<string>();

		/// <summary>
		/// Used as the CRS of single-image requests and feature-info requests, and to filter layer
		/// bounding boxes in GetBoundingBox.
		/// </summary>
		private string crs;

		private string imageFormat;

		private int dpi = 96;

		private int downloadExpandCoefficient = 1;

		private int downloadTryCount = 2;

		/// <summary>
		/// Tile matrix sets built by GetTileMatrix, keyed by the position of the tile set in the
		/// capabilities TileSets list.
		/// </summary>
		private Dictionary<int, TileMatrixSet> tileSetMatrices = new Dictionary<int, TileMatrixSet>();

		/// <summary>
		/// Tiles waiting for a worker. Workers pop from this stack, so the most recently requested
		/// tiles are fetched first.
		/// </summary>
		private Stack<WmsGeoBitmapTile> tilesRequested = new Stack<WmsGeoBitmapTile>();

		/// <summary>
		/// Tiles queued or in flight. Entries are removed by UniqueId when a worker finishes with
		/// them, and GetMap uses this list to avoid requesting the same tile twice.
		/// </summary>
		private List<WmsGeoBitmapTile> tilesDownloading = new List<WmsGeoBitmapTile>();

		/// <summary>
		/// Tiles that failed every attempt. GetMap skips them until ClearCache empties this list.
		/// </summary>
		private List<WmsGeoBitmapTile> tilesFailed = new List<WmsGeoBitmapTile>();

		/// <summary>
		/// Number of workers started and not yet finished. Only changed under syncRoot.
		/// </summary>
		private int downloadersCount;

		private object syncRoot = new object();
		private bool disposed = false;
		#endregion Fields

		#region Properties

		/// <summary>
		/// Serwis WMS
		/// </summary>
		public IWebMapService WebMapService
		{
			get { return webMapService; }
			set { webMapService = value; }
		}



		/// <summary>
		/// Jednostka współrzędnych
		/// </summary>
		public GeographyUnit BoundingBoxUnit
		{
			get { return boundingBoxUnit; }
		}

		public List<WmsTileSetConfig> TileSetConfigs
		{
			get { return tileSetConfigs; }
		}

		/// <summary>
		/// Szerokość kafla
		/// </summary>
		public int TileWidth
		{
			get { return tileWidth; }
			set
			{
				if (tileWidth != value)
				{
					tileWidth = value;
				}
			}
		}

		/// <summary>
		/// Wysokość kafla
		/// </summary>
		public int TileHeight
		{
			get { return tileHeight; }
			set
			{
				if (tileHeight != value)
				{
					tileHeight = value;
				}
			}
		}

		/// <summary>
		/// Flaga zezwalająca na pobieranie danych jako podzielonych na kafelki
		/// </summary>
		public bool Tiled
		{
			get { return tiled; }
			set
			{
				if (tiled != value)
				{
					tiled = value;
				}
			}
		}

		public List<string> LayersNames
		{
			get { return layersNames; }
		}

		/// <summary>
		/// Układ współrzędnych
		/// </summary>
		public string Crs
		{
			get { return crs; }
			set
			{
				if (crs != value)
				{
					crs = value;
				}
			}
		}

		/// <summary>
		/// Format mapy
		/// </summary>
		public string ImageFormat
		{
			get { return imageFormat; }
			set
			{
				if (imageFormat != value)
				{
					imageFormat = value;
				}
			}
		}

		public int DownloadExpandCoefficient
		{
			get { return downloadExpandCoefficient; }
			set
			{
				if (downloadExpandCoefficient != value)
				{
					downloadExpandCoefficient = value;
				}
			}
		}

		/// <summary>
		/// Ilość prób pobrania kafla
		/// </summary>
		public int DownloadTryCount
		{
			get { return downloadTryCount; }
			set
			{
				if (downloadTryCount != value)
				{
					downloadTryCount = value;
				}
			}
		}

		public int Dpi
		{
			get { return dpi; }
			set
			{
				if (dpi != value)
				{
					dpi = value;
				}
			}
		}

		public object SyncRoot
		{
			get { return syncRoot; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Zwraca obszar danych obsługiwanych przez serwis
		/// </summary>
		public GeoRectangle GetBoundingBox()
		{
			// Sources are tried in order: configured tile sets, then the selected layers' boxes in
			// the current CRS, then their geographic boxes, then the root layer's boxes. If none
			// of these gives a box, an empty rectangle is returned.
			var capability = this.webMapService.GetCapabilities().CapabilitiesInfo.Capability;

			#region TileSets

			if (this.tileSetConfigs.Any() &&
				capability.TileSets.Any())
			{
				// The join matches capabilities tile sets to configs on CRS, format and layers
				// together, and the union of their bounding boxes is returned.
				return GeoRectangle.Combine(capability.TileSets
					.Join(this.tileSetConfigs,
						  tileSet => new { tileSet.CRS, tileSet.Format, tileSet.Layers },
						  tileSetConfig => new { tileSetConfig.CRS, tileSetConfig.Format, tileSetConfig.Layers },
						  (tileSet, tileSetConfig) => new { tileSet, tileSetConfig })
					.Select(c => new { c.tileSet.BoundingBox })
					.Select(c => new GeoRectangle(c.BoundingBox.MinX, c.BoundingBox.MaxX, c.BoundingBox.MinY, c.BoundingBox.MaxY))
					.ToArray());
			}
			#endregion TileSets
			#region Layers

			var layer = webMapService.GetCapabilities().CapabilitiesInfo.Capability.Layer;

			var boundingBoxesInfo = layer.Layers
				.Join(this.layersNames,
					  layer2 => layer2.Name,
					  layerName => layerName,
					  (layer2, layerName) => new { layer2, layerName })
				.Select(c => c.layer2.BoundingBoxes)
				.SelectMany(c => c, (c, box) => new { c, box })
				.Where(c => !c.box.IsEmpty && c.box.CRS == crs)
				.Select(c => c.box)
				.ToArray();
			if (boundingBoxesInfo.Any())
			{
				// When the service declares latitude-first order, each box's X and Y are swapped
				// before the union. For example, MinX=49, MinY=14 becomes a rectangle starting at
				// x=14, y=49.
				if (this.webMapService.UrlConfig.BBoxCoordsCapability && this.webMapService.UrlConfig.BBoxCoordsOrder == CoordinatesOrder.LatitudeFirst)
				{
					return boundingBoxesInfo.Select(item => new GeoRectangle(item.MinY, item.MaxY, item.MinX, item.MaxX))
											 .Aggregate((item1, item2) => GeoRectangle.Union(item1, item2));
				}
				else
				{
					return boundingBoxesInfo.Select(item => new GeoRectangle(item.MinX, item.MaxX, item.MinY, item.MaxY))
											.Aggregate((item1, item2) => GeoRectangle.Union(item1, item2));
				}
			}

			var geoBoundingBoxesInfo = layer.Layers
				.Join(this.layersNames,
					  layer2 => layer2.Name,
					  layerName => layerName,
					  (layer2, layerName) => new { layer2, layerName })
				.Select(c => c.layer2)
				.Where(c => !c.GeographicBoundingBox.IsEmpty)
				.Select(c => c.GeographicBoundingBox)
				.ToArray();
			if (geoBoundingBoxesInfo.Any())
			{
				// Geographic boxes are in longitude/latitude, so their union is passed through the
				// default SRID converter to move it into map coordinates.
				var res = geoBoundingBoxesInfo.Select(item => new GeoRectangle(item.WestBoundLongitude, item.EastBoundLongitude, item.SouthBoundLatitude, item.NorthBoundLatitude))
					.Aggregate((item1, item2) => GeoRectangle.Union(item1, item2));
				return ShapeSridConverter.DefaultConverter.Convert(res.ToRectangleShape()).GetBoundingBox().ToGeoRectangle();
			}
			#endregion Layers
			#region Capability
			var boundingBoxesInfo2 = layer.BoundingBoxes
				.Where(item => !item.IsEmpty && item.CRS == crs).ToArray();

			if (boundingBoxesInfo2.Any())
			{
				// Only the first matching root-layer box is used, unlike the child layers, whose
				// boxes are combined.
				var res = boundingBoxesInfo2.First();
				if (this.webMapService.UrlConfig.BBoxCoordsCapability && this.webMapService.UrlConfig.BBoxCoordsOrder == CoordinatesOrder.LatitudeFirst)
				{
					return new GeoRectangle(res.MinY, res.MaxY, res.MinX, res.MaxX);
				}
				else
				{
					return new GeoRectangle(res.MinX, res.MaxX, res.MinY, res.MaxY);
				}
			}
			if (!layer.GeographicBoundingBox.IsEmpty)
			{
				var res = new GeoRectangle(layer.GeographicBoundingBox.WestBoundLongitude, layer.GeographicBoundingBox.EastBoundLongitude, layer.GeographicBoundingBox.SouthBoundLatitude, layer.GeographicBoundingBox.NorthBoundLatitude);
				return ShapeSridConverter.DefaultConverter.Convert(res.ToRectangleShape()).GetBoundingBox().ToGeoRectangle();
			}
			#endregion Capability

			return new GeoRectangle();
		}

		public List<BitmapTile> GetMap(RectangleShape extent, int canvasWidth, int canvasHeight)
		{
			// The scale is computed with the client's dpi. It chooses the tile matrix in tiled
			// mode and becomes part of the tile ID in single-image mode.
			var mapScale = ExtentHelper.GetScale(extent, canvasWidth, boundingBoxUnit, dpi);

			List<BitmapTile> bitmapTiles;
			if (tiled)
			{
				bitmapTiles = new List<BitmapTile>();
				foreach (var tileSetConfig in tileSetConfigs)
				{
					#region Tiles

					var tileSetInfo = webMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets
						.FirstOrDefault(item => tileSetConfig.MatchTileSetInfo(item));
					// Tile sets whose scale range excludes the current map scale add nothing for
					// this view.
					if (tileSetInfo != null && tileSetInfo.IsScaleInRange(mapScale))
					{
						int tileSetIndex = webMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets.IndexOf(tileSetInfo);

						var tileMatrix = GetTileMatrix(tileSetIndex, mapScale);

						var extentRange = tileMatrix.GetIntersectingRowColumnRange(extent);
						if (extentRange.MaxRowIndex >= extentRange.MinRowIndex &&
							extentRange.MaxColumnIndex >= extentRange.MinColumnIndex)
						{
							var matrixCells = tileMatrix.GetIntersectingCells(extent);
							var tiles = new List<WmsGeoBitmapTile>();
							foreach (var cell in matrixCells)
							{
								var tile = new WmsGeoBitmapTile(cell.Row, cell.Column);
								// The ID combines service URL, layers, the matrix scale truncated
								// to an integer, row and column. Equal cells at the same zoom
								// level therefore share a cache entry across calls.
								tile.UniqueId = GetTileUniqueId(tileSetInfo.Layers, (int)tileMatrix.Scale, cell.Row, cell.Column);
								tile.Width = tileSetInfo.Width;
								tile.Height = tileSetInfo.Height;
								tile.Scale = tileMatrix.Scale;
								tile.MapScale = mapScale;
								tile.Layers = tileSetInfo.Layers.Split(',');
								tile.Crs = tileSetInfo.CRS;
								tile.ImageFormat = tileSetInfo.Format;
								tile.BoundingBox = cell.BoundingBox.ToGeoRectangle();
								tiles.Add(tile);
							}

							// Checking the cache and the queues and enqueuing new tiles is done
							// under one lock, so a worker cannot finish a tile between the check
							// and the enqueue.
							lock (syncRoot)
							{
								var requestedTiles = CoreFramework.GeoBitmapTileCache.GetTiles(tiles.Select(item => item.UniqueId))
																					.Cast<WmsGeoBitmapTile>()
																					.ToArray();
								var existingTiles = requestedTiles
									.Concat(tilesDownloading)
									.Concat(tilesFailed);
								// Except relies on the tile type's own equality to drop tiles that
								// are already cached, downloading or failed.
								var tilesToDownload = tiles
									.Except(existingTiles)
									.ToArray();

								if (tilesToDownload.Any())
								{
									foreach (var tile in tilesToDownload)
									{
										AddTileToDownload(tile, false);
									}
								}
								// Called even when nothing new was queued. It only starts workers
								// if the stack is non-empty.
								RunTileDownloading();

								// Only tiles already in the cache are returned now. Missing ones
								// arrive later through TileDownloaded, and the caller is expected
								// to ask again.
								var adjustedTiles = requestedTiles
													.Select(item => new BitmapTile(item.Bitmap.Image, item.BoundingBox.ToRectangleShape(), item.Scale));
								bitmapTiles.AddRange(adjustedTiles);
							}
						}
					}
					#endregion Tiles
				}
				// Reversing the combined list also reverses the tile set order set up in the
				// constructor.
				bitmapTiles.Reverse();
			}
			else
			{
				#region Layers

				string tileId = String.Empty;
				lock (syncRoot)
				{
					if (layersNames.Count == 0)
					{
						return new List<BitmapTile>();
					}
					var layers = layersNames.Aggregate((item1, item2) => item1 + "," + item2);
					// In single-image mode the whole view is one tile. Its ID uses the lower-left
					// corner times 1000 as row and column, e.g. X=512.3456 becomes column 512345.
					tileId = GetTileUniqueId(layers, (int)mapScale, (long)(extent.LowerLeftPoint.Y * 1000.0d), (long)(extent.LowerLeftPoint.X * 1000.0d));

					// A tile that is cached, still downloading or failed is never requested again
					// here. If it has no open bitmap yet, an empty list is returned.
					WmsGeoBitmapTile tile = CoreFramework.GeoBitmapTileCache.GetTile(tileId) as WmsGeoBitmapTile ??
											tilesDownloading.FirstOrDefault(item => item.UniqueId == tileId) ??
											tilesFailed.FirstOrDefault(item => item.UniqueId == tileId);
					if (tile != null)
					{
						if (tile.Bitmap != null &&
							tile.Bitmap.IsOpen)
						{
							return new List<BitmapTile>()
							{
								new BitmapTile(tile.Bitmap.Image, tile.BoundingBox.ToRectangleShape(), tile.Scale)
							};
						}
						else
						{
							return new List<BitmapTile>();
						}
					}
					else
					{
						tile = new WmsGeoBitmapTile(0, 0);
						tile.UniqueId = tileId;
						tile.Scale = mapScale;
						tile.BoundingBox = extent.ToGeoRectangle();
						tile.MapScale = mapScale;
						tile.Width = canvasWidth;
						tile.Height = canvasHeight;
						tile.Layers = layersNames.ToArray();
						tile.Crs = crs;
						tile.ImageFormat = imageFormat;

						// reset=true discards every queued and in-flight entry, so only the latest
						// view is fetched in single-image mode.
						AddTileToDownload(tile, true);
						RunTileDownloading();
					}
				}

				#endregion Layers

				// Blocks the caller, polling every 500 ms, until no worker is running, then reads
				// the result from the cache.
				bool isDownloading;
				do
				{
					Thread.Sleep(500);
					lock (syncRoot)
					{
						isDownloading = downloadersCount > 0;
					}
				} while (isDownloading);
				lock (syncRoot)
				{
					// In single-image mode this is the only place Downloaded is raised, because
					// the worker skips its events when not tiled.
					OnDownloaded(EventArgs.Empty);
					WmsGeoBitmapTile tile = CoreFramework.GeoBitmapTileCache.GetTile(tileId) as WmsGeoBitmapTile ??
											tilesDownloading.FirstOrDefault(item => item.UniqueId == tileId) ??
											tilesFailed.FirstOrDefault(item => item.UniqueId == tileId);
					if (tile != null &&
						tile.Bitmap != null &&
						tile.Bitmap.IsOpen)
					{
						return new List<BitmapTile>()
						{
							new BitmapTile(tile.Bitmap.Image, tile.BoundingBox.ToRectangleShape(), tile.Scale)
						};
					}
					else
					{
						bitmapTiles = new List<BitmapTile>();
					}
				}
			}
			return bitmapTiles;
		}

		/// <summary>
		/// Zwraca dane obiektów aktywnych i queryable na podstawie układu współrzędnych globalnego okna mapy i współrzędnej mapy
		/// </summary>
		public WmsFeatureInfoResult GetFeatureInfo(RectangleShape worldExtent, int canvasWidth, int canvasHeight, int xPixel, int yPixel)
		{
			// Only layers that are queryable and visible at the current scale are queried, with
			// XML as the result format.
			var queryLayers = GetActiveLayersNames(worldExtent, canvasWidth, true);

			var result = webMapService.GetFeatureInfo(queryLayers, crs, worldExtent.ToGeoRectangle(), canvasWidth, canvasHeight, xPixel, yPixel, DEFAULT_INFO_FORMAT);

			return result;
		}

		/// <summary>
		/// Czyści pamięć podręczną
		/// </summary>
		public void ClearCache()
		{
			lock (this.syncRoot)
			{
				// Cache entries are removed by service URL, which is the first part of every tile
				// ID this client creates. Workers already running are not stopped.
				CoreFramework.GeoBitmapTileCache.RemoveTiles(webMapService.UrlConfig.Url);
				tilesRequested.Clear();
				tilesDownloading.Clear();
				tilesFailed.Clear();
			}
		}

		public List<string> GetActiveLayersNames(RectangleShape worldExtent, int canvasWidth, bool? queryable)
		{
			var c = webMapService.GetCapabilities().CapabilitiesInfo;

			IList<string> layersToProcess = layersNames;
			// Any non-null value, including false, restricts the list to selected layers whose
			// capabilities mark them as queryable.
			if (queryable != null)
			{
				layersToProcess = c.Capability.Layer.Layers
					.Where(item => item.Name != null && (item.Queryable != null && item.Queryable.Value))
					.Select(item => item.Name)
					.Intersect(layersNames)
					.ToList();
			}

            // Scale is computed in the client's bounding box unit.
            double mapScale = ExtentHelper.GetScale(worldExtent, canvasWidth, boundingBoxUnit);

			List<string> layers = new List<string>();
			foreach (var layersName in layersToProcess)
			{
				// The lookup uses the layer name as key into the capabilities layers collection.
				var layer = c.Capability.Layer.Layers[layersName];
				if (layer.IsScaleInRange(mapScale))
				{
					layers.Add(layersName);
				}
			}

			return layers;
		}

		public void Dispose()
		{
			// The disposed flag makes a second call do nothing. Handlers are cleared before the
			// cache, so no event reaches old subscribers afterwards.
			if (!disposed)
			{
				lock (syncRoot)
				{
					Downloading = null;
					Downloaded = null;
					TileDownloading = null;
					TileDownloaded = null;
					ClearCache();
				}
				disposed = true;
			}
		}

		private TileMatrix GetTileMatrix(int tileSetIndex, double mapScale)
		{
			TileMatrixSet tileSetMatrix = null;

			// The matrix set for a tile set is built once and reused. Neither ClearCache nor
			// Dispose empties this dictionary.
			if (!tileSetMatrices.TryGetValue(tileSetIndex, out tileSetMatrix))
			{
				TileSetInfo tileSetInfo = webMapService.GetCapabilities().CapabilitiesInfo.Capability.TileSets[tileSetIndex];

				// RectangleShape takes left, top, right, bottom, so MaxY is passed as the second
				// argument.
				var boundingBox = new RectangleShape(tileSetInfo.BoundingBox.MinX,
													 tileSetInfo.BoundingBox.MaxY,
													 tileSetInfo.BoundingBox.MaxX,
													 tileSetInfo.BoundingBox.MinY);

				tileSetMatrix = new TileMatrixSet();
				for (int i = 0; i < tileSetInfo.Resolutions.Length; i++)
				{
					// One matrix is built per resolution advertised by the tile set, with its
					// scale derived from that resolution and the client's dpi.
					var matrixScale = GeoHelper.GetScale(tileSetInfo.Resolutions[i], dpi);
					MapSuiteTileMatrix tileMatrix = new MapSuiteTileMatrix(matrixScale, tileWidth, tileHeight, boundingBoxUnit, boundingBox);
					tileSetMatrix.TileMatrices.Add(tileMatrix);
				}

				tileSetMatrices.Add(tileSetIndex, tileSetMatrix);
			}

			// Picks the matrix whose scale is closest to the map scale. For scales 5000, 10000 and
			// 20000 and a map scale of 12000, the 10000 matrix wins because the difference is
			// 2000.
			var resultTileMatrix = tileSetMatrix
				.TileMatrices
				.OrderBy(item => Math.Abs(item.Scale - mapScale))
				.FirstOrDefault();

			return resultTileMatrix;
		}
		#region Events

		protected virtual void OnDownloading(EventArgs args)
		{
			if (Downloading != null)
			{
				Downloading(this, args);
			}
		}

		protected virtual void OnDownloaded(EventArgs args)
		{
			if (Downloaded != null)
			{
				Downloaded(this, args);
			}
		}



		protected virtual void OnTileDownloading(EventArgs args)
		{
			if (TileDownloading != null)
			{
				TileDownloading(this, args);
			}
		}

		protected virtual void OnTileDownloaded(GeoTileEventArgs args)
		{
			if (TileDownloaded != null)
			{
				TileDownloaded(this, args);
			}
		}
		#endregion Events

		private void AddTileToDownload(WmsGeoBitmapTile tile, bool reset)
		{
			bool isDownloadBegin = false;
			lock (syncRoot)
			{
				// Downloading is raised only when both queues were empty before this tile, marking
				// the start of a new batch. It is raised outside the lock.
				isDownloadBegin = (tilesRequested.Count + tilesDownloading.Count) == 0;
				if (reset)
				{
					tilesRequested.Clear();
					tilesDownloading.Clear();
				}
				tilesRequested.Push(tile);
				tilesDownloading.Add(tile);
			}
			if (isDownloadBegin)
			{
				OnDownloading(EventArgs.Empty);
			}
		}

		private void RunTileDownloading()
		{
			lock (syncRoot)
			{
				if (tilesRequested.Any())
				{
					// Fills free worker slots up to the limit, e.g. a limit of 8 with 3 running
					// starts 5. Each finishing worker calls this again, keeping the pool full
					// while tiles remain. Workers that find the stack empty just decrement the
					// count.
					int maxCount = tiled ? WmsClient.MaxTileDownloadCount : WmsClient.MaxWmsDownloadCount;
					int newDownloaders = maxCount - downloadersCount;
					for (int i = 0; i < newDownloaders; i++)
					{
						downloadersCount++;

						if (tiled)
						{
							ThreadPool.QueueUserWorkItem(TileDownloadCallback);
						}
						else
						{
							// In single-image mode, the work runs as a background operation that
							// calls TileDownloadCallback once through DownloadTileSync.
							CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(DownloadTileSync, DownloadTileSyncFinished, 0, "Pobieranie danych...", false,false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Crops the image where the requested extent goes past the service bounding box and
		/// narrows mapExtent to match. croppedImage stays null when nothing needs cropping.
		/// </summary>
		private void AdjustImageToBoundingBox(Bitmap image, GeoRectangle worldExtent, out Bitmap croppedImage, out GeoRectangle mapExtent)
		{
			croppedImage = null;
			mapExtent = new GeoRectangle(worldExtent.XMin, worldExtent.XMax, worldExtent.YMin, worldExtent.YMax);

			var bbox = GetBoundingBox();
			if (bbox != null)
			{
				// Map units per pixel. For example, a width of 1000 units over 500 pixels gives 2,
				// so a bbox starting 100 units inside cuts 50 pixels.
				double xPixelSize = (worldExtent.Width) / image.Width;
				double yPixelSize = (worldExtent.Height) / image.Height;

				int xMinPixel = 0;
				int xMaxPixel = 0;
				int yMinPixel = 0;
				int yMaxPixel = 0;

				if (worldExtent.XMin < bbox.XMin)
				{
					mapExtent.XMin = bbox.XMin;
					xMinPixel = (int)((bbox.XMin - worldExtent.XMin) / xPixelSize);
				}
				if (worldExtent.XMax > bbox.XMax)
				{
					mapExtent.XMax = bbox.XMax;
					xMaxPixel = (int)((worldExtent.XMax - bbox.XMax) / xPixelSize);
				}
				if (worldExtent.YMin < bbox.YMin)
				{
					mapExtent.YMin = bbox.YMin;
					yMinPixel = (int)((bbox.YMin - worldExtent.YMin) / yPixelSize);
				}
				if (worldExtent.YMax > bbox.YMax)
				{
					mapExtent.YMax = bbox.YMax;
					yMaxPixel = (int)((worldExtent.YMax - bbox.YMax) / yPixelSize);
				}
				if ((xMinPixel + xMaxPixel + yMaxPixel + yMinPixel) > 0)
				{
					croppedImage = new Bitmap(image.Width - xMinPixel - xMaxPixel, image.Height - yMinPixel - yMaxPixel);
					Graphics g = Graphics.FromImage(croppedImage);

					// Image rows start at the top, so the vertical offset is the part cut above
					// bbox.YMax, not the part below YMin.
					Rectangle croppedBitmapRectangle = new Rectangle(xMinPixel, yMaxPixel, croppedImage.Width, croppedImage.Height);
					Rectangle resultRectangle = new Rectangle(0, 0, croppedImage.Width, croppedImage.Height);

					g.DrawImage(image, resultRectangle, croppedBitmapRectangle, GraphicsUnit.Pixel);
					g.Dispose();
				}
			}
		}


		private void TileDownloadCallback(object state)
		{
			WmsGeoBitmapTile tile = null;
			bool onTileDownload = false;
			lock (syncRoot)
			{
				// The mode is read under the lock so that the per-tile events match the mode that
				// was active when this tile was taken.
				onTileDownload = tiled;
				if (tilesRequested.Any())
				{
					tile = tilesRequested.Pop();
				}
				// An empty stack ends this worker at once, releasing its slot.
				if (tile == null)
				{
					downloadersCount--;
					return;
				}
			}
			if (onTileDownload)
			{
				OnTileDownloading(EventArgs.Empty);
			}
			int tryCounter = this.downloadTryCount;
			// The counter is decremented before each attempt. With downloadTryCount=2, the first
			// failure leaves 1 and the loop retries, and the second failure leaves 0 and is
			// recorded.
			while (tryCounter-- > 0)
			{
				try
				{
					var boundingBox = PrepareBoundingBox(tile.BoundingBox.ToRectangleShape()).ToGeoRectangle();

					using (WmsMapResult mapResult = webMapService.GetMap(tile.Layers, tile.Crs, tile.ImageFormat, boundingBox, tile.Width, tile.Height))
					{
						Bitmap finalBitmap = null;
						// When the matrix scale differs from the map scale (compared to 4
						// decimals), the image is resized by their ratio plus one pixel. For
						// example, Scale 2000 and MapScale 1000 turn 256 px into 513 px.
						if (Math.Round(tile.Scale, 4) != Math.Round(tile.MapScale, 4))
						{
							var scale = tile.Scale / tile.MapScale;
							var scaledWidth = (int)Math.Round(mapResult.Image.Width * scale) + 1;
							var scaledHeight = (int)Math.Round(mapResult.Image.Height * scale) + 1;

							finalBitmap = new Bitmap(scaledWidth, scaledHeight);
						}
						else
						{
							finalBitmap = new Bitmap(mapResult.Image.Width, mapResult.Image.Height);
						}

						using (Graphics graphics = Graphics.FromImage(finalBitmap))
						{
							var originalImageRectangle = new Rectangle(0, 0, mapResult.Image.Width, mapResult.Image.Height);
							var resultingImageRectangle = new Rectangle(0, 0, finalBitmap.Width, finalBitmap.Height);

							graphics.SmoothingMode = SmoothingMode.HighQuality;
							graphics.InterpolationMode = InterpolationMode.Low;
							graphics.CompositingQuality = CompositingQuality.HighQuality;
							graphics.DrawImage(mapResult.Image, resultingImageRectangle, originalImageRectangle, GraphicsUnit.Pixel);

							if (ShowTileIds)
							{
								using (Font font = new Font("Courier New", 8, FontStyle.Bold))
								{
									graphics.DrawRectangle(Pens.Red, resultingImageRectangle);
									string id = String.Format("R:{0}, C:{1}", tile.Row.ToString("0000"), tile.Column.ToString("0000")) + Environment.NewLine +
												"SCL: " + tile.Scale + Environment.NewLine +
												"XMIN: " + boundingBox.XMin + Environment.NewLine +
												"XMAX: " + boundingBox.XMax + Environment.NewLine +
												"YMIN: " + boundingBox.YMin + Environment.NewLine +
												"YMAX: " + boundingBox.YMax + Environment.NewLine;

									graphics.CompositingMode = CompositingMode.SourceCopy;
									graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

									graphics.DrawString(id, font, Brushes.Red, new PointF(5f, 5f));
								}
							}
						}
						// A successful attempt stores the bitmap and leaves the retry loop.
						tile.Bitmap = new GeoBitmap(finalBitmap, true);
						break;
					}
				}
				catch (Exception ex)
				{
					if (tryCounter == 0)
					{
						// This list is shared with other workers, so it is changed under syncRoot.
						lock (syncRoot)
						{
							tilesFailed.Add(tile);
						}
						CoreFramework.Logger.Error(new IOException("Błąd pobierania kafla o ID = " + tile.UniqueId + Environment.NewLine + ex.Message, ex));
					}
				}
			}
			bool isDownloadEnd = false;
			lock (syncRoot)
			{
				if (tile != null)
				{
					// Removal is by UniqueId, so duplicate entries for the same tile are all
					// cleared. Only tiles with an open bitmap enter the cache, so failed tiles
					// stay out of it.
					tilesDownloading.RemoveAll(item => item.UniqueId == tile.UniqueId);
					if (tile.Bitmap != null &&
						tile.Bitmap.IsOpen)
					{
						CoreFramework.GeoBitmapTileCache.AddTile(tile.UniqueId, tile);
					}
				}
				downloadersCount--;
				// Restarting workers before reading the count means isDownloadEnd is true only
				// when no tiles remain and no other worker is active.
				RunTileDownloading();
				isDownloadEnd = downloadersCount == 0;
			}
			// Events are raised outside the lock, and only in tiled mode. The single-image path
			// signals completion from GetMap instead.
			if (onTileDownload)
			{
				OnTileDownloaded(new GeoTileEventArgs(tile));

				if (isDownloadEnd)
				{
					OnDownloaded(EventArgs.Empty);
				}
			}

		}

		private string GetTileUniqueId(string layers, int scale, long row, long column)
		{
			// The service URL comes first in every ID, so ClearCache can remove this client's
			// entries by URL.
			return String.Format("{0}.{1}.{2}.{3}.{4}", webMapService.UrlConfig.Url, layers, scale, row, column);
		}

		private RectangleShape PrepareBoundingBox(RectangleShape boundingBox)
		{
			if (webMapService.UrlConfig.BBoxCoordsOrder == CoordinatesOrder.LongitudeFirst)
			{
				return boundingBox;
			}
			else
			{
				// For latitude-first services the X and Y axes are swapped. A box from (14, 49) to
				// (24, 55) is sent as X 49..55, Y 14..24.
				return new RectangleShape(boundingBox.LowerLeftPoint.Y, boundingBox.UpperRightPoint.X,
										  boundingBox.UpperRightPoint.Y, boundingBox.LowerLeftPoint.X);
			}
		}


		public void DownloadTileSync(object sender, DoWorkEventArgs e)
		{
			// Runs a single worker pass on the background operation. RunTileDownloading, called at
			// the end of that pass, starts the next one if tiles remain.
			this.TileDownloadCallback(null);
		}

		public void DownloadTileSyncFinished(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		#endregion Methods
	}
}
