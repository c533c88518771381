/*
 * Holds SQL Server connection settings, turns them into a SqlConnectionStringBuilder string, and
 * makes a matching SqlClient.
 */
using System;
using System.Data.SqlClient;

namespace Obvetor.MapaSTv3.Data.SqlClient
{
    public class SqlConnectionConfig : Common.DbConnectionConfig
    {
        public SqlConnectionConfig()
        {
        }

        public SqlConnectionConfig(string name, string ipAddress, string port, string user, string password, string databaseName)
            : base(name, ipAddress, port, user, password, databaseName)
        {
        }

        /// <summary>
        /// Uses SQL Server authentication with the decrypted password. DataSource is "host,port"
        /// when a port is given, so host "dbhost" and port "1433" give "dbhost,1433". An empty port
        /// leaves only the host.
        /// </summary>
        public override string GetConnectionString()
        {
            var connectionStringBuilder = new SqlConnectionStringBuilder();
            connectionStringBuilder.DataSource = IpAddress;

            if (!String.IsNullOrEmpty(Port))
            {
                connectionStringBuilder.DataSource += ("," + Port);
            }

            connectionStringBuilder.UserID = UserName;
            connectionStringBuilder.Password = DecryptPassword();
            connectionStringBuilder.InitialCatalog = DatabaseName;
            connectionStringBuilder.IntegratedSecurity = false;
            // With PersistSecurityInfo on, the password stays in the connection's ConnectionString
            // after it opens.
            connectionStringBuilder.PersistSecurityInfo = true;
            connectionStringBuilder.ConnectTimeout = ConnectionTimeout;

            return connectionStringBuilder.ConnectionString;
        }

        /// <summary>
        /// Returns a new SqlClient bound to this config. DataServiceFactory uses it to fill and
        /// refresh its client cache.
        /// </summary>
        public override IDbClient GetDbClient()
        {
            return new SqlClient(this);
        }
    }
}
