/*
 * Runs table-level work on SQL Server through an IDbClient: checking for and dropping tables
 * through stored procedures, creating tables from T-SQL built at run time, and reading the last
 * identity value. Each method gets a command from the client, runs it, and disposes it in a
 * finally block, so the command is released even when execution throws. The client lives in one
 * field, set by the constructor or the DbClient property, and must be set before any method runs.
 * Methods that take a transaction hand it to the command so their work joins the caller's
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace Obvetor.MapaSTv3.Data.Services
{
    public class BasicService : IBasicService
    {
        private IDbClient dbClient;

        public BasicService()
            : this(null)
        {
        }

        public BasicService(IDbClient dbClient)
        {
            this.dbClient = dbClient;
        }

        public IDbClient DbClient
        {
            get { return dbClient; }
            set { dbClient = value; }
        }

        /// <summary>
        /// Calls spIsTableExist without a transaction. The scalar is unboxed straight to int, so a
        /// null or non-int result throws instead of returning false.
        /// </summary>
        public virtual bool IsTableExist(string tableName)
        {
            IDbCommand dbCommand = null;

            try
            {
                dbCommand = dbClient.GetDbCommand("spIsTableExist", CommandType.StoredProcedure);

                DbClient.AddDbParameter(dbCommand, "@tableName", DbType.AnsiString, 100, tableName);

                int count = (int)dbCommand.ExecuteScalar();
                return (count > 0);
            }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();
            }
        }

        /// <summary>
        /// The idColumn and spatialColumn must be among the columns, because the primary key and
        /// the SRID check constraint refer to them by name. The constraint makes every row's
        /// geometry carry the given srid.
        /// </summary>
        protected virtual void CreateTable(string tableName, string idColumn, string spatialColumn, IEnumerable<DbColumn> columns, int srid, IDbTransaction transaction)
        {
            string rawQuery = "CREATE TABLE [{tableName}] ( "
                + "   {columnDefinitions} "
                + "   CONSTRAINT [PK_{tableName}] PRIMARY KEY CLUSTERED "
                + "   ( "
                + "       [{idColumn}] ASC "
                + "   ) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] "
                + ") ON [PRIMARY]; "

                + "ALTER TABLE [{tableName}] WITH CHECK ADD CONSTRAINT [enforce_srid_geometry_{tableName}] CHECK ([{spatialColumn}].[STSrid]={srid}); "
                + "ALTER TABLE [{tableName}] CHECK CONSTRAINT [enforce_srid_geometry_{tableName}]; ";

            StringBuilder columnDefinitions = new StringBuilder();

            // Every definition ends with ", ", which separates it from the next one and from the
            // CONSTRAINT clause that follows in the template.
            foreach (DbColumn item in columns)
            {
                columnDefinitions.AppendFormat("{0}, ", GetColumnDefinition(item));
            }

            StringBuilder query = new StringBuilder(rawQuery);
            // Replace changes every occurrence, so the PK_ and enforce_srid_geometry_ constraint
            // names also get the escaped table name.
            query.Replace("{tableName}", EscapeIdentifier(tableName));
            query.Replace("{columnDefinitions}", columnDefinitions.ToString());
            query.Replace("{idColumn}", EscapeIdentifier(idColumn));
            query.Replace("{spatialColumn}", EscapeIdentifier(spatialColumn));
            query.Replace("{srid}", srid.ToString());

            IDbCommand dbCommand = null;

            try
            {
                // The command joins the caller's transaction, so a rollback also undoes the CREATE
                // and ALTER statements.
                dbCommand = dbClient.GetDbCommand(query.ToString(), CommandType.Text, transaction);
                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();
            }
        }

        protected virtual void DropTable(string tableName, IDbTransaction transaction)
        {
            IDbCommand dbCommand = null;

            try
            {
                dbCommand = dbClient.GetDbCommand("spDropTable", CommandType.StoredProcedure, transaction);

                DbClient.AddDbParameter(dbCommand, "@tableName", DbType.AnsiString, 100, tableName);

                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();
            }
        }

        protected virtual int GetLastID(IDbTransaction transaction)
        {
            IDbCommand dbCommand = null;

            try
            {
                dbCommand = dbClient.GetDbCommand("SELECT @@IDENTITY", CommandType.Text, transaction);
                return Convert.ToInt32(dbCommand.ExecuteScalar());
            }
            finally
            {
                if (dbCommand != null)
                    dbCommand.Dispose();
            }
        }

        #region Private methods

        /// <summary>
        /// Builds "[name] [TYPE](size) NULL|NOT NULL". For example, NVarchar with Size 50 and
        /// IsNullable false gives "[Name] [NVARCHAR](50) NOT NULL", and Decimal with Precision 18
        /// and Scale 2 gives "[DECIMAL](18,2)". Types without a size leave the size empty.
        /// </summary>
        private string GetColumnDefinition(DbColumn column)
        {
            string rawQuery = "[{0}] [{1}]{2} {3}";
            string type = string.Empty;
            string size = string.Empty;

            switch (column.Type)
            {
                case DbColumnType.Int:
                    type = "INT";
                    break;
                case DbColumnType.Bigint:
                    type = "BIGINT";
                    break;
                case DbColumnType.Decimal:
                    type = "DECIMAL";
                    size = String.Format("({0},{1})", column.Precision, column.Scale);
                    break;
                case DbColumnType.Real:
                    type = "REAL";
                    break;
                case DbColumnType.Varchar:
                    type = "VARCHAR";
                    size = String.Format("({0})", column.Size);
                    break;
                case DbColumnType.NVarchar:
                    type = "NVARCHAR";
                    size = String.Format("({0})", column.Size);
                    break;
                // Binary columns are stored as the IMAGE type.
                case DbColumnType.Binary:
                    type = "IMAGE";
                    break;
                case DbColumnType.Geometry:
                    type = "GEOMETRY";
                    break;
                case DbColumnType.Geography:
                    type = "GEOGRAPHY";
                    break;
            }

            string isNull = column.IsNullable ? "NULL" : "NOT NULL";

            string result = String.Format(rawQuery,
                EscapeIdentifier(column.Name),
                type,
                size,
                isNull);

            return result;
        }

        /// <summary>
        /// Doubles every closing bracket so a name cannot end its bracketed identifier early. For
        /// example, "my]tab" becomes "my]]tab" and is written as [my]]tab]. A null name passes
        /// through unchanged.
        /// </summary>
        private static string EscapeIdentifier(string identifier)
        {
            return identifier == null ? identifier : identifier.Replace("]", "]]");
        }

        #endregion
    }
}
