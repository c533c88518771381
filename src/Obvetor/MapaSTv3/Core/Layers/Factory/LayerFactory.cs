/*
 * Builds map layer wrappers from files, WMS servers, database layer configs and SWD filter
 * definitions, and gives each one shared default settings. The batch loaders queue a background
 * operation whose work method calls the matching public Get method once per input and collects
 * every success or failure into one LayerProcessReport; the completed method then passes that
 * report to the caller's callback. Each public Get method wraps a protected virtual Core method,
 * logs any exception it catches and turns it into a failed LayerProcessResult with a user message.
 * The Core methods create the wrapper, run InitializeFeatureLayer or InitializeRasterLayer (both
 * go through InitializeLayer) and then set the layer name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Helpers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Capabilities;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Services;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers.Factory
{
    /// <summary>
    /// Core methods are protected virtual, so a subclass can change how a layer is built and still
    /// keep the error handling in the public wrappers.
    /// </summary>
    public class LayerFactory : ILayerFactory
    {
        /// <summary>
        /// Feature count threshold. A file-based feature layer with at least this many features
        /// gets feature buffering in InitializeFeatureLayer: 10000 features turns it on, 9999 does
        /// not. It is also the starting value of swdLayerMaxObjectsCount.
        /// </summary>
        private const int FILE_FEATURE_LAYER_BUFFER_SIZE = 10000;

        /// <summary>
        /// Created in the constructor with this factory passed in; the property setter can replace
        /// it.
        /// </summary>
        private ILayerTransformationManager layersTransformationManager;
        /// <summary>
        /// Copied into the filter's MaxRows when an SWD layer is created, so a later change only
        /// affects layers built after it.
        /// </summary>
        private int swdLayerMaxObjectsCount = FILE_FEATURE_LAYER_BUFFER_SIZE;

        public LayerFactory()
        {
            this.layersTransformationManager = new LayerTransformationManager(this);
        }

        public ILayerTransformationManager LayersTransformationManager
        {
            get { return this.layersTransformationManager; }
            set { this.layersTransformationManager = value; }
        }

        public int SwdLayerMaxObjectsCount
        {
            get { return this.swdLayerMaxObjectsCount; }
            set { this.swdLayerMaxObjectsCount = value; }
        }

        /// <summary>
        /// Returns at once. The paths are processed in order by LoadFileLayers_WorkMethod, and the
        /// callback gets one report holding a result for each path.
        /// </summary>
        public void LoadFileLayers(IEnumerable<string> layersPaths, LayerProcessCompletedCallback loadCompletedCallback)
        {
            ThreadData<IEnumerable<string>, LayerProcessReport, LayerProcessCompletedCallback> threadData
                = new ThreadData<IEnumerable<string>, LayerProcessReport, LayerProcessCompletedCallback>(
                    layersPaths, new LayerProcessReport(), loadCompletedCallback);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(LoadFileLayers_WorkMethod,
               LoadLayers_CompletedMethod, threadData, "Trwa ładowanie warstw...", true, true);
        }

        /// <summary>
        /// Each service is handled by GetWmsRasterLayer on the background operation, and the
        /// results are gathered into one report for the callback.
        /// </summary>
        public void LoadWmsRasterLayers(IEnumerable<IWebMapService> webMapServices, LayerProcessCompletedCallback loadCompletedCallback)
        {
            ThreadData<IEnumerable<IWebMapService>, LayerProcessReport, LayerProcessCompletedCallback> threadData
                = new ThreadData<IEnumerable<IWebMapService>, LayerProcessReport, LayerProcessCompletedCallback>(
                    webMapServices, new LayerProcessReport(), loadCompletedCallback);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(LoadWmsRasterLayers_WorkMethod,
               LoadLayers_CompletedMethod, threadData, "Trwa ładowanie warstw...", true, true);
        }

        /// <summary>
        /// The one connection config is shared by every layer config in the batch; each config is
        /// routed to the feature or raster builder by its runtime type.
        /// </summary>
        public void LoadDbLayers(IEnumerable<DbLayerConfig> dbLayersConfigs, IDbConnectionConfig dbConnectionConfig,
            LayerProcessCompletedCallback loadCompletedCallback)
        {
            ThreadData<IEnumerable<DbLayerConfig>, IDbConnectionConfig, LayerProcessReport, LayerProcessCompletedCallback> threadData
                = new ThreadData<IEnumerable<DbLayerConfig>, IDbConnectionConfig, LayerProcessReport, LayerProcessCompletedCallback>(
                    dbLayersConfigs, dbConnectionConfig, new LayerProcessReport(), loadCompletedCallback);

            CoreFramework.BackgroundOpertationManager.StartBackgroundOperation(LoadDbLayers_WorkMethod,
               LoadLayers_CompletedMethod, threadData, "Trwa ładowanie warstw...", true, true);
        }

        /// <summary>
        /// The more specific exception types are caught first, so a missing world file gets its own
        /// message rather than the generic one. Every failure is logged and returned with the path
        /// as its key. A layer that fails TryOpen comes back as a failed result without going
        /// through these handlers.
        /// </summary>
        public LayerProcessResult<LayerWrp> GetFileLayer(string layerPath)
        {
            try
            {
                return GetFileLayerCore(layerPath);
            }
            catch (WorldFileNotFoundException ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<LayerWrp>(layerPath, ex, "Brak pliku z koordynatami mapowania.");
            }
            catch (FileNotFoundException ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<LayerWrp>(layerPath, ex, "Plik warstwy nie istnieje.");
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<LayerWrp>(layerPath, ex, "Błąd podczas tworzenia warstwy.");
            }
        }

        /// <summary>
        /// Reads the capabilities before building the layer and rejects servers that cannot serve
        /// EPSG:2180. The returned rejection result carries no exception. If the capabilities,
        /// their Capability or root Layer are null, the check is skipped and the layer is built
        /// anyway.
        /// </summary>
        public LayerProcessResult<WmsRasterLayerWrp> GetWmsRasterLayer(IWebMapService webMapService)
        {
            try
            {
                WmsClient wmsClient = new WmsClient(webMapService, GeographyUnit.Meter);
                WmsCapabilitiesResult capabilitiesResult = wmsClient.WebMapService.GetCapabilities();

                if (capabilitiesResult != null && capabilitiesResult.CapabilitiesInfo != null &&
                    capabilitiesResult.CapabilitiesInfo.Capability != null &&
                    capabilitiesResult.CapabilitiesInfo.Capability.Layer != null)
                {
                    // && binds tighter than ||, so a server is rejected when the root CRS list is
                    // non-empty and lacks EPSG:2180, or when no named child layer either lists no
                    // CRS or lists EPSG:2180. Example: root CRS {EPSG:4326} is rejected even if a
                    // child lists EPSG:2180; root CRS {} with a named child whose CRS is {}
                    // passes.
                    if (capabilitiesResult.CapabilitiesInfo.Capability.Layer.CRS.Count > 0 &&
                        !capabilitiesResult.CapabilitiesInfo.Capability.Layer.CRS.Contains(
                            SridRepository.EPSG_2180.Id) ||
                        !capabilitiesResult.CapabilitiesInfo.Capability.Layer.Layers.Any(
                            l => l.Name != null && (l.CRS.Count == 0 || l.CRS.Contains(SridRepository.EPSG_2180.Id))))
                    {
                        return new LayerProcessResult<WmsRasterLayerWrp>(webMapService.UrlConfig.Name, null,
                            "Serwer który chcesz dodać nie posiada zgodnego z systemem SWD-ST układu odniesienia (EPSG:2180). " + 
                            "Skontaktuj się z właścicielem serwera WMS i przeczytaj mu treść tego komunikatu lub poproś o udostępnienie warstw w układzie EPSG:2180");
                    }
                }

                // For untiled services, GetWmsRasterLayerCore calls GetCapabilities a second time
                // to fill in missing client settings.
                return GetWmsRasterLayerCore(wmsClient);
            }
            catch (WebException ex)
            {
                // Network failures are reported with a hint that the proxy settings may be wrong;
                // the message uses <BR> for the line break.
                CoreFramework.Logger.Error(ex);
                return
                    new LayerProcessResult<WmsRasterLayerWrp>(webMapService.UrlConfig.Name, ex,
                        "Błąd połączenia z serwerem WMS.<BR>Możliwe, że konfiguracja serwera PROXY jest niewłaściwa.");
            }
            catch (UriFormatException ex)
            {
                CoreFramework.Logger.Error(ex);
                return
                    new LayerProcessResult<WmsRasterLayerWrp>(webMapService.UrlConfig.Name, ex,
                        "Niewłaściwy format adresu URL");
            }
            catch (WmsResponseException ex)
            {
                CoreFramework.Logger.Error(ex);
                return
                    new LayerProcessResult<WmsRasterLayerWrp>(webMapService.UrlConfig.Name, ex,
                        "Błędna odpowiedź serwera WMS.");
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                return
                    new LayerProcessResult<WmsRasterLayerWrp>(webMapService.UrlConfig.Name, ex,
                        "Nie można nawiązać połączenia z serwerem WMS.<BR>Warstwa nie może zostać utworzona.");
            }
        }

        /// <summary>
        /// Any exception is logged and reported under the config's Name with a generic
        /// creation-failure message.
        /// </summary>
        public LayerProcessResult<DbFeatureLayerWrp> GetDbFeatureLayer(DbFeatureLayerConfig dbFeatureLayerConfig,
            IDbConnectionConfig connectionConfig)
        {
            try
            {
                return GetDbFeatureLayerCore(dbFeatureLayerConfig, connectionConfig);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<DbFeatureLayerWrp>(dbFeatureLayerConfig.Name, ex, "Błąd podczas tworzenia warstwy.");
            }
        }

        /// <summary>
        /// Same pattern as GetDbFeatureLayer, but for raster configs.
        /// </summary>
        public LayerProcessResult<DbRasterLayerWrp> GetDbRasterLayer(DbRasterLayerConfig dbRasterLayerConfig,
            IDbConnectionConfig connectionConfig)
        {
            try
            {
                return GetDbRasterLayerCore(dbRasterLayerConfig, connectionConfig);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<DbRasterLayerWrp>(dbRasterLayerConfig.Name, ex,
                    "Błąd podczas tworzenia warstwy.");
            }
        }

        /// <summary>
        /// Failures are keyed by the requested wrapper type's name, since there is no path or
        /// config name to use.
        /// </summary>
        public LayerProcessResult<SwdFeatureLayerWrp> GetSwdFeatureLayer<LayerT>(SwdFilterMode filterMode) where LayerT : SwdFeatureLayerWrp
        {
            try
            {
                return GetSwdFeatureLayerCore<LayerT>(filterMode);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                return new LayerProcessResult<SwdFeatureLayerWrp>(typeof(LayerT).Name, ex,
                    "Błąd podczas tworzenia warstwy.");
            }
        }

        /// <summary>
        /// Unlike the other Get methods, this one has no try/catch, so exceptions reach the caller.
        /// It passes true to InitializeFeatureLayer so the new layer gets the default zoom level
        /// set and styles.
        /// </summary>
        public LayerProcessResult<EditableFeatureLayerWrp> GetEditableFeatureLayer()
        {
            EditableFeatureLayerWrp editableFeatureLayer = new EditableFeatureLayerWrp();
            editableFeatureLayer.Name = "Warstwa edytowalna";
            InitializeFeatureLayer(editableFeatureLayer, true);
            return new LayerProcessResult<EditableFeatureLayerWrp>(editableFeatureLayer);
        }

        protected virtual LayerProcessResult<LayerWrp> GetFileLayerCore(string layerPath)
        {
            // The FileNotFoundException thrown here is caught by GetFileLayer and becomes a "file
            // does not exist" result.
            if (!File.Exists(layerPath))
            {
                throw new FileNotFoundException("Layer file not found");
            }

            LayerWrp layer = null;
            // The extension is lowercased, so "ROADS.SHP" takes the ".shp" branch.
            switch (Path.GetExtension(layerPath).ToLower())
            {
                case ".shp":
                    layer = GetShpFileFeatureLayer(layerPath);
                    break;
                case ".tab":
                    layer = GetTabFileFeatureLayer(layerPath);
                    break;
                case ".melx":
                    // .melx files hold a serialized editable layer, not raw geometry.
                    layer = GetEditableFeatureLayer(layerPath);
                    break;
                case ".tif":
                case ".tiff":
                case ".bmp":
                case ".jpg":
                case ".jpeg":
                case ".png":
                    // Common image formats go through the GDI+ wrapper, which requires a world
                    // file next to the image.
                    layer = GetGdiPlusFileRasterLayer(layerPath);
                    break;
                case ".jp2":
                    layer = GetJpeg2000FileRasterLayer(layerPath);
                    break;
                case ".sid":
                    layer = GetMrSidFileRasterLayer(layerPath);
                    break;
            }

            Exception exception = null;

            // An open failure is returned as a failed result carrying TryOpen's exception rather
            // than being thrown.
            if (!layer.TryOpen(out exception))
            {
                return new LayerProcessResult<LayerWrp>(layerPath, exception, "Nie można otworzyć warstwy.");
            }

            if (layer is FeatureLayerWrp)
            {
                // Editable layers loaded from .melx keep the zoom level set they were saved with;
                // every other feature layer gets the default set.
                InitializeFeatureLayer(layer as FeatureLayerWrp, !(layer is EditableFeatureLayerWrp));
            }
            else
            {
                InitializeRasterLayer(layer as RasterLayerWrp);
            }

            // The name is set after initialization, from the file name alone: "roads.shp" becomes
            // "roads".
            layer.Name = Path.GetFileNameWithoutExtension(layerPath);
            return new LayerProcessResult<LayerWrp>(layer, layerPath);
        }

        /// <summary>
        /// Tiled services only get the wrapper and its initialization. Untiled ones also have any
        /// missing CRS, image format or layer name filled in from the capabilities.
        /// </summary>
        protected virtual LayerProcessResult<WmsRasterLayerWrp> GetWmsRasterLayerCore(WmsClient wmsClient)
        {
            WmsRasterLayerWrp wmsRasterLayer = new WmsRasterLayerWrp(wmsClient);
            InitializeRasterLayer(wmsRasterLayer);

            if (!wmsClient.WebMapService.UrlConfig.Tiled)
            {
                WmsCapabilitiesInfo capabilitiesInfo = wmsClient.WebMapService.GetCapabilities().CapabilitiesInfo;

                if (string.IsNullOrEmpty(wmsClient.Crs))
                {
                    // Uses the root layer's CRS list when it has one; otherwise uses the distinct
                    // union of the child layers' CRS lists.
                    string[] mapCrs =
                        capabilitiesInfo.Capability.Layer.CRS.Any()
                            ? capabilitiesInfo.Capability.Layer.CRS.ToArray()
                            : capabilitiesInfo.Capability.Layer.Layers.SelectMany(item => item.CRS).Distinct().ToArray();
                    // Prefers the first entry containing "2180": {"EPSG:4326","EPSG:2180"} gives
                    // "EPSG:2180", while {"EPSG:4326"} falls back to the first entry, "EPSG:4326".
                    string value = mapCrs.FirstOrDefault(item => item.Contains("2180"));
                    wmsClient.Crs = string.IsNullOrEmpty(value) ? mapCrs.First() : value;
                }

                if (string.IsNullOrEmpty(wmsClient.ImageFormat))
                {
                    // Takes the first GetMap format the server advertises.
                    wmsClient.ImageFormat = capabilitiesInfo.Capability.Request.GetMap.Formats.First();
                }

                // Runs only when no layer names are configured. It adds the first named child
                // layer that passes the same CRS test GetWmsRasterLayer uses; if none passes, the
                // list stays empty.
                if (!wmsClient.LayersNames.Any())
                {
                    if (capabilitiesInfo.Capability.Layer.Layers.Any(
                            l => l.Name != null && (l.CRS.Count == 0 || l.CRS.Contains(SridRepository.EPSG_2180.Id))))
                    {
                        wmsClient.LayersNames.Add(
                            capabilitiesInfo.Capability.Layer.Layers.First(
                                    l => l.Name != null && (l.CRS.Count == 0 || l.CRS.Contains(SridRepository.EPSG_2180.Id)))
                                .Name);
                    }
                }
            }

            // The display name comes from the service's URL config, the same name used as the key
            // for failed results.
            wmsRasterLayer.Name = wmsClient.WebMapService.UrlConfig.Name;
            return new LayerProcessResult<WmsRasterLayerWrp>(wmsRasterLayer);
        }
        
        /// <summary>
        /// Gets a feature service for the connection and builds the layer from the config's ID;
        /// default zoom levels and styles are applied before the name is set.
        /// </summary>
        protected virtual LayerProcessResult<DbFeatureLayerWrp> GetDbFeatureLayerCore(
            DbFeatureLayerConfig dbFeatureLayerConfig, IDbConnectionConfig connectionConfig)
        {
            IFeatureSpatialService featureService = CoreFramework.DataServiceFactory.GetFeatureService(connectionConfig);
            DbFeatureLayerWrp dbFeatureLayer = new MsSql2008FeatureLayerWrp(dbFeatureLayerConfig.ID, featureService);
            InitializeFeatureLayer(dbFeatureLayer, true);
            dbFeatureLayer.Name = dbFeatureLayerConfig.Name;
            return new LayerProcessResult<DbFeatureLayerWrp>(dbFeatureLayer);
        }

        /// <summary>
        /// Mirrors GetDbFeatureLayerCore with a raster service, and with raster initialization,
        /// which adds no zoom levels or styles.
        /// </summary>
        protected virtual LayerProcessResult<DbRasterLayerWrp> GetDbRasterLayerCore(DbRasterLayerConfig dbRasterLayerConfig, IDbConnectionConfig connectionConfig)
        {
            IRasterSpatialService rasterService = CoreFramework.DataServiceFactory.GetRasterService(connectionConfig);
            DbRasterLayerWrp dbRasterLayer = new DbRasterLayerWrp(dbRasterLayerConfig.ID, rasterService);
            InitializeRasterLayer(dbRasterLayer);
            dbRasterLayer.Name = dbRasterLayerConfig.Name;
            return new LayerProcessResult<DbRasterLayerWrp>(dbRasterLayer);
        }
        /// <summary>
        /// Activator.CreateInstance(Type) needs a public parameterless constructor on LayerType.
        /// The layer first gets the default feature setup, including the default zoom level set,
        /// which the later steps then trim for SWD use.
        /// </summary>
        protected virtual LayerProcessResult<SwdFeatureLayerWrp> GetSwdFeatureLayerCore<LayerType>(SwdFilterMode filterMode) where LayerType : SwdFeatureLayerWrp
        {
            SwdFeatureLayerWrp swdFeatureLayer = (SwdFeatureLayerWrp)Activator.CreateInstance(typeof(LayerType));
            InitializeFeatureLayer(swdFeatureLayer, true);
            swdFeatureLayer.FeatureSource.Filter.Mode = filterMode;
            // Only SWD layers defined by a filter are persisted.
            swdFeatureLayer.IsPersistable = filterMode == SwdFilterMode.Filter;
            swdFeatureLayer.IsVisibleInObjectsManager = true;

            // Caps the rows the filter may return at the factory's current limit (10000 unless
            // changed).
            swdFeatureLayer.FeatureSource.Filter.GeneralSection.MaxRows = swdLayerMaxObjectsCount;

            // When the filter has a time section, it is limited to the current-service range;
            // filters without one are left as they are.
            TimeFilterSection timeFilterSection =
                swdFeatureLayer.FeatureSource.Filter.FilterSections.FirstOrDefault(
                    item => item is TimeFilterSection) as TimeFilterSection;

            if (timeFilterSection != null)
            {
                timeFilterSection.DateTimeRangeKind = DateTimeRangeKind.CurrentService;
            }

            // Both variables refer to the same first custom zoom level, which
            // AssignDefaultZoomLevelSetConfig filled with the default line, point, area and, when
            // there is a display column, text styles.
            ZoomLevelWrp zoomLevelWrp = swdFeatureLayer.ZoomLevelSet.CustomZoomLevels.First();
            ZoomLevelWrp customZoomLevel = swdFeatureLayer.ZoomLevelSet.CustomZoomLevels.First();
            // Removing line and area styles leaves the point style and any text style.
            customZoomLevel.CustomStyles.RemoveAll(
                item => item is LineStyleWrp || item is AreaStyleWrp);

            // In Identifiers mode, labels are adjusted per layer type, and only when the default
            // text style is present. INC layers switch their display column to "OPIS" and replace
            // the labels with three columns. REP layers add "NUMER" after the label column already
            // set from the display column.
            if (filterMode == SwdFilterMode.Identifiers)
            {
                TextStyleWrp textStyleWrp =
                    zoomLevelWrp.CustomStyles.FirstOrDefault(item => item is TextStyleWrp) as TextStyleWrp;

                if (textStyleWrp != null)
                {
                    if (swdFeatureLayer is IncFeatureLayerWrp)
                    {
                        swdFeatureLayer.FeatureSource.DisplayColumn = "OPIS";
                        textStyleWrp.TextColumnsNames.Clear();
                        textStyleWrp.TextColumnsNames.Add("MIEJSCOWOSC");
                        textStyleWrp.TextColumnsNames.Add("OPIS");
                        textStyleWrp.TextColumnsNames.Add("NR_ZLECENIA");
                    }
                    else if (swdFeatureLayer is RepFeatureLayerWrp)
                    {
                        textStyleWrp.TextColumnsNames.Add("NUMER");
                    }
                }
            }

            return new LayerProcessResult<SwdFeatureLayerWrp>(swdFeatureLayer);
        }

        /// <summary>
        /// The .dbf path is derived from the source's FilePath: "roads.shp" gives "roads.dbf".
        /// </summary>
        private ShapeFileFeatureLayerWrp GetShpFileFeatureLayer(string layerPath)
        {
            ShapeFileFeatureLayerWrp shapeFeatureLayer = new ShapeFileFeatureLayerWrp(layerPath);
            string dbfFilePath = Path.ChangeExtension(shapeFeatureLayer.FeatureSource.FilePath, ".dbf");

            try
            {
                // Any IOException from this helper call is caught and ignored, so the layer still
                // loads.
                FileHelper.ReplaceByte(dbfFilePath, 29, 0x57, 0x00);   
            }
            catch(IOException)
            {

            }
           
            // A missing spatial index is built before the layer is opened, in Rebuild mode.
            if (!shapeFeatureLayer.FeatureSource.IsIndexFileExist)
            {
                ShapeFileFeatureLayerWrp.BuildIndexFile(shapeFeatureLayer.FeatureSource.FilePath,
                    BuildIndexMode.Rebuild);
            }

            return shapeFeatureLayer;
        }

        /// <summary>
        /// Same index handling as the shapefile path, for MapInfo .tab files.
        /// </summary>
        private TabFileFeatureLayerWrp GetTabFileFeatureLayer(string layerPath)
        {
            TabFileFeatureLayerWrp tabFeatureLayer = new TabFileFeatureLayerWrp(layerPath);

            if (!tabFeatureLayer.FeatureSource.IsIndexFileExist)
            {
                TabFileFeatureLayerWrp.BuildIndexFile(tabFeatureLayer.FeatureSource.FilePath,
                    BuildIndexMode.Rebuild);
            }

            return tabFeatureLayer;
        }


        /// <summary>
        /// Checks for the world file first and throws WorldFileNotFoundException, which
        /// GetFileLayer reports as a missing coordinates file.
        /// </summary>
        private GeoTiffRasterLayerWrp GetTiffFileRasterLayer(string layerPath)
        {
            string worldFilePath =
                  WorldFileEx.GetWorldFilePath(layerPath);

            if (!File.Exists(worldFilePath))
            {
                throw new WorldFileNotFoundException("World file not found", worldFilePath);
            }

            return new GeoTiffRasterLayerWrp(layerPath);
        }

        /// <summary>
        /// A missing world file throws WorldFileNotFoundException; GetFileLayer turns it into its
        /// own failed result instead of the generic message.
        /// </summary>
        private GdiPlusRasterLayerWrp GetGdiPlusFileRasterLayer(string layerPath)
        {
            string worldFilePath =
                  WorldFileEx.GetWorldFilePath(layerPath);

            if (!File.Exists(worldFilePath))
            {
                throw new WorldFileNotFoundException("World file not found", worldFilePath);
            }

            return new GdiPlusRasterLayerWrp(layerPath);
        }

        /// <summary>
        /// No world file check is made for JPEG 2000; the wrapper is created directly from the
        /// path.
        /// </summary>
        private Jpeg2000RasterLayerWrp GetJpeg2000FileRasterLayer(string layerPath)
        {
            return new Jpeg2000RasterLayerWrp(layerPath);
        }

        private MrSidRasterLayerWrp GetMrSidFileRasterLayer(string layerPath)
        {
            return new MrSidRasterLayerWrp(layerPath);
        }

        /// <summary>
        /// Loads the whole XML document and deserializes it; the result is cast to
        /// EditableFeatureLayerWrp with "as".
        /// </summary>
        private EditableFeatureLayerWrp GetEditableFeatureLayer(string layerPath)
        {
            return XmlSerializationHelper.Deserialize(System.Xml.Linq.XDocument.Load(layerPath)) as EditableFeatureLayerWrp;
        }

        /// <summary>
        /// The order matters. The display column is set before the zoom levels, because
        /// AssignDefaultZoomLevelSetConfig labels text with it. Callers pass false to keep a zoom
        /// level set the layer already has.
        /// </summary>
        protected void InitializeFeatureLayer(FeatureLayerWrp featureLayer, bool assignDefaultZoomLevelSet)
        {
            InitializeLayer(featureLayer);

            featureLayer.FeatureSource.DisplayColumn = GeoHelper.GetLayerDefaultColumnName(featureLayer);
            // Every column of the source is made visible in the Informations scope.
            featureLayer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations].AddRange(
                featureLayer.FeatureSource.GetColumns().Select(item => item.ColumnName));

            featureLayer.IsInfoEnabled = true;
            featureLayer.InfoFontColorName = System.Drawing.Color.Transparent.Name;

            if (assignDefaultZoomLevelSet)
            {
                // Replaces any existing zoom level set with one built from the global zoom levels,
                // then fills it with default styles.
                featureLayer.ZoomLevelSet = CoreFramework.ZoomLevels.ToZoomLevelSet();
                AssignDefaultZoomLevelSetConfig(featureLayer.ZoomLevelSet, featureLayer.FeatureSource.DisplayColumn);
            }

            // Because of short-circuit evaluation, GetCount is called only for file-based layers;
            // database and SWD layers are never buffered here.
            if (featureLayer is FileFeatureLayerWrp &&
                featureLayer.FeatureSource.GetCount() >= FILE_FEATURE_LAYER_BUFFER_SIZE)
            {
                featureLayer.FeatureSource.FeatureBufferEnabled = true;
            }
        }

        private void InitializeRasterLayer(RasterLayerWrp rasterLayer)
        {
            InitializeLayer(rasterLayer);
        }

        /// <summary>
        /// Shared by feature and raster layers: every layer is printable, and drawing errors use
        /// the DrawException mode.
        /// </summary>
        private void InitializeLayer(LayerWrp layer)
        {
            layer.IsPrintable = true;
            layer.DrawingExceptionMode = DrawingExceptionMode.DrawException;
        }

        /// <summary>
        /// Clears the styles and ApplyUntilZoomLevel on every custom level, then makes only the
        /// first level active up to Level20. That level gets deep clones of the global default
        /// line, point and area styles, plus a text style when a column name is given.
        /// </summary>
        private void AssignDefaultZoomLevelSetConfig(ZoomLevelSetWrp zoomLevelSet, string textColumnName)
        {
            foreach (ZoomLevelWrp zoomLevel in zoomLevelSet.CustomZoomLevels)
            {
                zoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.None;
                zoomLevel.CustomStyles.Clear();
            }

            ZoomLevelWrp customZoomLevel = zoomLevelSet.CustomZoomLevels.First();
            customZoomLevel.IsActive = true;
            customZoomLevel.ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level20;
            customZoomLevel.CustomStyles.Add(
                CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.DefaultStyle.CloneDeep());
            customZoomLevel.CustomStyles.Add(
                CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.DefaultStyle.CloneDeep());
            customZoomLevel.CustomStyles.Add(
                CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.DefaultStyle.CloneDeep());

            // With an empty or null column name, no text style is added, so the layer draws
            // without labels.
            if (!string.IsNullOrEmpty(textColumnName))
            {
                TextStyleWrp textStyle =
                    CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.DefaultStyle.CloneDeep() as TextStyleWrp;
                textStyle.TextColumnsNames.Add(textColumnName);
                customZoomLevel.CustomStyles.Add(textStyle);
            }
        }

        #region BackgroundWork

        /// <summary>
        /// e.Result is set before the loop, so the completed method gets the report. GetFileLayer
        /// catches every exception, so one bad path only adds a failed result and the rest still
        /// load.
        /// </summary>
        private void LoadFileLayers_WorkMethod(object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<IEnumerable<string>, LayerProcessReport, LayerProcessCompletedCallback>;
            IEnumerable<string> layersPaths = threadData.Param1;
            LayerProcessReport report = threadData.Param2;
            e.Result = new ThreadData<LayerProcessReport, LayerProcessCompletedCallback>(report, threadData.Param3);

            foreach (string layerPath in layersPaths)
            {
                report.Results.Add(GetFileLayer(layerPath));
            }
        }

        /// <summary>
        /// Same flow as LoadFileLayers_WorkMethod; a failed server only adds a failed result to the
        /// report.
        /// </summary>
        private void LoadWmsRasterLayers_WorkMethod(object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<IEnumerable<IWebMapService>, LayerProcessReport, LayerProcessCompletedCallback>;
            IEnumerable<IWebMapService> webMapServices = threadData.Param1;
            LayerProcessReport report = threadData.Param2;
            e.Result = new ThreadData<LayerProcessReport, LayerProcessCompletedCallback>(report, threadData.Param3);

            foreach (IWebMapService webMapService in webMapServices)
            {
                report.Results.Add(GetWmsRasterLayer(webMapService));
            }
        }

        /// <summary>
        /// The report sits at Param3 here because the connection config takes Param2.
        /// </summary>
        private void LoadDbLayers_WorkMethod(object sender, DoWorkEventArgs e)
        {
            var threadData = e.Argument as ThreadData<IEnumerable<DbLayerConfig>, IDbConnectionConfig, LayerProcessReport, LayerProcessCompletedCallback>;
            IEnumerable<DbLayerConfig> dbLayerConfigs = threadData.Param1;
            IDbConnectionConfig connectionConfig = threadData.Param2;
            LayerProcessReport report = threadData.Param3;
            e.Result = new ThreadData<LayerProcessReport, LayerProcessCompletedCallback>(report, threadData.Param4);

            foreach (DbLayerConfig config in dbLayerConfigs)
            {
                ILayerProcessResult result = null;
                // Any config that is not a DbFeatureLayerConfig is handed to the raster builder.
                if (config is DbFeatureLayerConfig)
                {
                    result = GetDbFeatureLayer(config as DbFeatureLayerConfig, connectionConfig);
                }
                else
                {
                    result = GetDbRasterLayer(config as DbRasterLayerConfig, connectionConfig);
                }
                report.Results.Add(result);
            }
        }

        /// <summary>
        /// All three work methods store the same ThreadData shape in e.Result, so one completed
        /// method serves every batch loader by passing the report to the stored callback.
        /// </summary>
        private void LoadLayers_CompletedMethod(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = e.Result as ThreadData<LayerProcessReport, LayerProcessCompletedCallback>;
            result.Param2(result.Param1);
        }

        #endregion BackgroundWork
    }
}
