/*
 * Hands out spatial, feature and raster data services for a database. A service is chosen by
 * connection config or by config id; feature and raster services can also be chosen by IP address,
 * port and database name. The factory also exposes the DbConnectionConfigManager.
 */
using System;

using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Data.Services
{
    public interface IDataServiceFactory
    {
        IDbConnectionConfigManager DbConnectionConfigManager { get; }

        /// <summary>
        /// Unlike the feature and raster services, ISpatialService has no overload taking an
        /// address.
        /// </summary>
        ISpatialService GetSpatialService(IDbConnectionConfig dbConnectionConfig);
        ISpatialService GetSpatialService(Guid dbConnectionConfigId);

        IFeatureSpatialService GetFeatureService(IDbConnectionConfig dbConnectionConfig);
        IFeatureSpatialService GetFeatureService(Guid dbConnectionConfigId);
        IFeatureSpatialService GetFeatureService(string ipAddress, string port, string databaseName);

        IRasterSpatialService GetRasterService(IDbConnectionConfig dbConnectionConfig);
        IRasterSpatialService GetRasterService(Guid dbConnectionConfigId);
        IRasterSpatialService GetRasterService(string ipAddress, string port, string databaseName);
    }
}
