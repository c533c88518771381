/*
 * Hands out spatial, feature and raster service objects that share one cached, open IDbClient for
 * each connection config id. Each public overload gets a config id in one of three ways: from a
 * config object, passed in directly, or by matching IP, port and database name against the
 * manager's configs. It passes that id to GetDbClient. GetDbClient looks up the current config,
 * then either reuses the cached client or replaces it, and opens the client if it is closed. Every
 * call builds a new service object; only the clients are cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Data;

namespace Obvetor.MapaSTv3.Data.Services
{
    public class DataServiceFactory : IDataServiceFactory
    {
        private IDbConnectionConfigManager dbConnectionConfigManager;
        /// <summary>
        /// Keyed by config id and kept for the life of the factory, so services made for the same
        /// config share one client.
        /// </summary>
        private Dictionary<Guid, IDbClient> dbClients = new Dictionary<Guid, IDbClient>();

        public DataServiceFactory(IDbConnectionConfigManager dbConnectionConfigManager)
        {
            this.dbConnectionConfigManager = dbConnectionConfigManager;
        }

        public IDbConnectionConfigManager DbConnectionConfigManager
        {
            get { return dbConnectionConfigManager; }
        }

        public ISpatialService GetSpatialService(IDbConnectionConfig dbConnectionConfig)
        {
            return GetSpatialService(dbConnectionConfig.Id);
        }

        public ISpatialService GetSpatialService(Guid dbConnectionConfigId)
        {
            IDbClient dbClient = GetDbClient(dbConnectionConfigId);
            return new SpatialService(dbClient);
        }


        public IFeatureSpatialService GetFeatureService(IDbConnectionConfig dbConnectionConfig)
        {
            return GetFeatureService(dbConnectionConfig.Id);
        }

        public IFeatureSpatialService GetFeatureService(Guid dbConnectionConfigId)
        {
            IDbClient dbClient = GetDbClient(dbConnectionConfigId);
            return new FeatureSpatialService(dbClient);
        }

        public IFeatureSpatialService GetFeatureService(string ipAddress, string port, string databaseName)
        {
            // When several configs match, the first one wins. When none match, FirstOrDefault
            // gives the default Guid, which is passed on unchanged to GetDbClient.
            Guid dbConnectionConfigId = dbConnectionConfigManager.Configs
                .Where(item => item.IpAddress == ipAddress && item.Port == port && item.DatabaseName == databaseName)
                .Select(item => item.Id)
                .FirstOrDefault();

            IDbClient dbClient = GetDbClient(dbConnectionConfigId);
            return new FeatureSpatialService(dbClient);
        }

        public IRasterSpatialService GetRasterService(IDbConnectionConfig dbConnectionConfig)
        {
            return GetRasterService(dbConnectionConfig.Id);
        }

        public IRasterSpatialService GetRasterService(Guid dbConnectionConfigId)
        {
            IDbClient dbClient = GetDbClient(dbConnectionConfigId);
            return new RasterSpatialService(dbClient);
        }

        public IRasterSpatialService GetRasterService(string ipAddress, string port, string databaseName)
        {
            Guid dbConnectionConfigId = dbConnectionConfigManager.Configs
                .Where(item => item.IpAddress == ipAddress && item.Port == port && item.DatabaseName == databaseName)
                .Select(item => item.Id)
                .FirstOrDefault();

            IDbClient dbClient = GetDbClient(dbConnectionConfigId);
            return new RasterSpatialService(dbClient);
        }

        #region Private methods

        /// <summary>
        /// Returns the client for a config id, making it on first use, replacing it when the config
        /// has changed, and making sure it is open.
        /// </summary>
        private IDbClient GetDbClient(Guid dbConnectionConfigId)
        {
            // The config is read before the cache check because the comparison below needs the
            // current config, not only the one the cached client was built with.
            var dbConnectionConfig = dbConnectionConfigManager.GetConfigById(dbConnectionConfigId);

            if (!dbClients.ContainsKey(dbConnectionConfigId))
            {
                dbClients.Add(dbConnectionConfigId, dbConnectionConfig.GetDbClient());
            }

            var dbClient = dbClients[dbConnectionConfigId];

            // if dbCLient has diffent connection config then create new dbClient
            if (!dbConnectionConfig.Equals(dbClient.DbConnectionConfig))
            {
                dbClient = dbConnectionConfig.GetDbClient();
                dbClients[dbConnectionConfigId] = dbClient;
            }

            // Opened here so every service gets a client that is ready for commands.
            if (!dbClient.IsOpen)
            {
                dbClient.Open();
            }

            return dbClient;
        }

        #endregion
    }
}
