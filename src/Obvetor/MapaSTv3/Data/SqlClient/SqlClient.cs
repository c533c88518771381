/*
 * A DbClient for SQL Server whose connections come from its config's connection string.
 */
using System.Data.SqlClient;
using System.Data;

namespace Obvetor.MapaSTv3.Data.SqlClient
{
    public class SqlClient : Common.DbClient
    {
        public SqlClient()
            : this(null)
        {
        }

        public SqlClient(SqlConnectionConfig sqlConnectionConfig)
            : base(sqlConnectionConfig)
        {
        }

        /// <summary>
        /// Returns a new, unopened SqlConnection on each call, built from DbConnectionConfig.
        /// </summary>
        public override IDbConnection GetDbConnection()
        {
            return new SqlConnection(DbConnectionConfig.GetConnectionString());
        }
    }
}
