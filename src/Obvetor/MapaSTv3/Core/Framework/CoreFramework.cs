/*
 * Holds the application's shared services in static properties, so any part of the core can reach
 * them without passing them around. Most services are created once when the class is first used
 * and stay fixed, though the tile cache can be replaced. The logger, logged-in user, data and web
 * service factories and device manager start null and must be assigned by start-up code before
 * anything reads them.
 */
using Obvetor.Geo.Common.Cache;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Common.Threading;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.Devices.Facade;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Data.Services;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.LogWriter;
using Obvetor.MapaSTv3.Core.Layers.Factory;

namespace Obvetor.MapaSTv3.Core.Framework
{
    public static class CoreFramework
    {
        #region Fields

        private static SimpleLogWriter logger;
        private static IMapUser loggedUser;
        private static IServiceTimeProvider serviceTimeProvider = new ServiceTimeProvider();
        private static GlobalConfigEntriesManager globalConfig = new GlobalConfigEntriesManager();
        private static UserConfigEntriesManager userConfig = new UserConfigEntriesManager();
        private static ILayerFactory layersFactory = new LayerFactory();
        private static IDataServiceFactory dataServiceFactory;
        private static IWebServiceFactory webServiceFactory;
        private static IStylesFactory stylesFactory = new StylesFactory();
        private static ZoomLevelList zoomLevels = new ZoomLevelList();
        private static IGeoBitmapTileCache geoBitmapTileCache = new GeoBitmapTileCache();
        private static BackgroundOpertationManager backgroundOpertationManager = new BackgroundOpertationManager();
        private static IDeviceManager deviceManager;

        #endregion

        #region Constructors

        /// <summary>
        /// Even though it is empty, an explicit static constructor makes the field initializers run
        /// just before the class is first accessed, instead of at a time the runtime chooses.
        /// </summary>
        static CoreFramework()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Always returns the same SRID from the repository, and it has no setter, so the map's
        /// spatial reference cannot change at runtime.
        /// </summary>
        public static Srid MapSrid { get { return SridRepository.EPSG_2180; } }
        /// <summary>
        /// Starts null; whatever start-up code assigns here is what every later reader receives.
        /// </summary>
        public static SimpleLogWriter Logger { get { return logger; } set { logger = value; } }
        public static IMapUser LoggedUser { get { return loggedUser; } set { loggedUser = value; } }
        public static IServiceTimeProvider ServiceTimeProvider { get { return serviceTimeProvider; } }
        public static GlobalConfigEntriesManager GlobalConfig { get { return globalConfig; } }
        public static UserConfigEntriesManager UserConfig { get { return userConfig; } }
        public static ILayerFactory LayersFactory { get { return layersFactory; } }
        public static IDataServiceFactory DataServiceFactory { get { return dataServiceFactory; } set { dataServiceFactory = value; } }
        public static IWebServiceFactory WebServiceFactory { get { return webServiceFactory; } set { webServiceFactory = value; } }
        public static IStylesFactory StylesFactory { get { return stylesFactory; } }
        public static ZoomLevelList ZoomLevels { get { return zoomLevels; } }
        /// <summary>
        /// The setter replaces the default cache created at type initialization, and later readers
        /// see the new one.
        /// </summary>
        public static IGeoBitmapTileCache GeoBitmapTileCache { get { return geoBitmapTileCache; } set { geoBitmapTileCache = value; } }
        public static BackgroundOpertationManager BackgroundOpertationManager { get { return backgroundOpertationManager; } }
        public static IDeviceManager DeviceManager { get { return deviceManager; } set { deviceManager = value; } }

        #endregion
    }
}
