/*
 * Database connection settings (name, IP address, port held as a string, database name and
 * timeout) that produce a connection string and an IDbClient.
 */
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Data
{
    public interface IDbConnectionConfig : IConfig, ISecureConfig
    {
        string Name { get; set; }
        string IpAddress { get; set; }
        string Port { get; set; }
        string DatabaseName { get; set; }
        int ConnectionTimeout { get; set; }

        string GetConnectionString();
        IDbClient GetDbClient();
    }
}
