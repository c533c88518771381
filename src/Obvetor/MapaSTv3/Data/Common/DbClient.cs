using System.Data;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Data.Common
{
    /// <summary>
    /// A client holding one open connection built from its config; each provider gives the
    /// connection object.
    /// </summary>
    public abstract class DbClient : IDbClient
    {
        #region Fields

        private IDbConnectionConfig dbConnectionConfig;
        private IDbConnection dbConnection;
        private int commandTimeout = 30;

        #endregion

        #region Constructors

        protected DbClient(IDbConnectionConfig dbConnectionConfig)
        {
            this.dbConnectionConfig = dbConnectionConfig;
        }

        #endregion

        #region Properties

        public IDbConnectionConfig DbConnectionConfig
        {
            get { return dbConnectionConfig; }
            set { dbConnectionConfig = value; }
        }

        public int CommandTimeout
        {
            get { return commandTimeout; }
            set { commandTimeout = value; }
        }

        public bool IsOpen
        {
            get { return dbConnection != null && dbConnection.State == ConnectionState.Open; }
        }

        #endregion

        #region Methods

        public abstract IDbConnection GetDbConnection();

        public void Open()
        {
            if (IsOpen)
                return;
            dbConnection = GetDbConnection();
            dbConnection.Open();
        }

        public void Close()
        {
            if (dbConnection != null)
            {
                dbConnection.Close();
                dbConnection = null;
            }
        }

        public IDbCommand GetDbCommand(string sqlStatement, CommandType commandType)
        {
            return GetDbCommand(sqlStatement, commandType, null);
        }

        public IDbCommand GetDbCommand(string sqlStatement, CommandType commandType, IDbTransaction transaction)
        {
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandText = sqlStatement;
            dbCommand.CommandType = commandType;
            dbCommand.CommandTimeout = commandTimeout;
            dbCommand.Transaction = transaction;
            return dbCommand;
        }

        public void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, object value)
        {
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.DbType = dbType;
            parameter.Value = value ?? System.DBNull.Value;
            dbCommand.Parameters.Add(parameter);
        }

        public void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, int size, object value)
        {
            AddDbParameter(dbCommand, parameterName, dbType, value);
            ((IDbDataParameter)dbCommand.Parameters[parameterName]).Size = size;
        }

        public void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, byte scale, byte precision, object value)
        {
            AddDbParameter(dbCommand, parameterName, dbType, value);
            IDbDataParameter parameter = (IDbDataParameter)dbCommand.Parameters[parameterName];
            parameter.Scale = scale;
            parameter.Precision = precision;
        }

        public IDbTransaction BeginTransaction()
        {
            return dbConnection.BeginTransaction();
        }

        /// <summary>
        /// Writes the connection config with its type, so the client can be rebuilt from it.
        /// </summary>
        public void WriteXml(XElement xmlElement)
        {
            XElement configElement = new XElement("dbConnectionConfig");
            XmlSerializationHelper.WriteXml(configElement, dbConnectionConfig);
            xmlElement.Add(configElement);
        }

        public void ReadXml(XElement xmlElement)
        {
            IXmlReadable config;
            XmlSerializationHelper.ReadXml(xmlElement.Element("dbConnectionConfig"), out config);
            dbConnectionConfig = config as IDbConnectionConfig;
        }

        #endregion
    }
}
