// Stand-in for Oracle.DataAccess.Client (Oracle ODP.NET), which no registry serves for net48.
// No Oracle server can run here: the objects hold what the code sets, and opening a connection
// throws, saying so. The Oracle path of the program is followed through the code only.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    /// <summary>
    /// Only four of the ODP.NET types are here, and their numeric values are those the compiler
    /// gives them, not the ones ODP.NET assigns.
    /// </summary>
    public enum OracleDbType
    {
        Blob,
        Clob,
        TimeStampTZ,
        XmlType,
    }

    public sealed class OracleConnection : DbConnection
    {
        private string connectionString;
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Does nothing, since this stub keeps no pool, unlike ODP.NET, which closes the pooled
        /// connections.
        /// </summary>
        public static void ClearAllPools()
        {
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database => string.Empty;
        public override string DataSource => new OracleConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty }.DataSource;
        public override string ServerVersion => throw NoServer();
        public override ConnectionState State => state;

        public override void Open()
        {
            throw NoServer();
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw NoServer();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw NoServer();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand { Connection = this };
        }

        internal static InvalidOperationException NoServer()
        {
            return new InvalidOperationException("No Oracle server is here: the Oracle.DataAccess stand-in opens no connection.");
        }
    }

    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public bool BindByName { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override int ExecuteNonQuery() => throw OracleConnection.NoServer();
        public override object ExecuteScalar() => throw OracleConnection.NoServer();
        public override void Prepare() => throw OracleConnection.NoServer();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw OracleConnection.NoServer();
        protected override DbParameter CreateDbParameter() => new OracleParameter();
    }

    public sealed class OracleParameter : DbParameter
    {
        public OracleParameter()
        {
        }

        /// <summary>
        /// OracleDbType is not inferred from the value and keeps its default (Blob), unlike
        /// ODP.NET, which sets the type to match the value given.
        /// </summary>
        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public OracleParameter(string parameterName, OracleDbType type, ParameterDirection direction)
            : this(parameterName, type, null, direction)
        {
        }

        public OracleParameter(string parameterName, OracleDbType type, object value, ParameterDirection direction)
        {
            ParameterName = parameterName;
            OracleDbType = type;
            Value = value;
            Direction = direction;
        }

        public OracleDbType OracleDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.Object;
        }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly System.Collections.Generic.List<DbParameter> items = new System.Collections.Generic.List<DbParameter>();

        public override int Count => items.Count;
        public override object SyncRoot => items;

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((System.Collections.ICollection)items).CopyTo(array, index);
        public override System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = value;
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection connection)
            : this(new OracleCommand { CommandText = selectCommandText, Connection = connection })
        {
        }
    }

    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string UserID { get => Get("User Id"); set => this["User Id"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        /// <summary>
        /// Only the exact text False reads as off, so a connection string with pooling=false still
        /// gives true here, unlike ODP.NET, which parses the value as a boolean whatever its case.
        /// </summary>
        public bool Pooling { get => Get("Pooling") != "False"; set => this["Pooling"] = value; }
        public int ConnectionTimeout { get => int.Parse(Get("Connection Timeout") ?? "15"); set => this["Connection Timeout"] = value; }
        public int MinPoolSize { get => int.Parse(Get("Min Pool Size") ?? "1"); set => this["Min Pool Size"] = value; }
        public int MaxPoolSize { get => int.Parse(Get("Max Pool Size") ?? "100"); set => this["Max Pool Size"] = value; }

        private string Get(string key)
        {
            return TryGetValue(key, out object value) ? Convert.ToString(value) : null;
        }
    }
}

namespace Oracle.DataAccess.Types
{
    /// <summary>An Oracle TIMESTAMP WITH TIME ZONE value: a point in time with its offset.</summary>
    public struct OracleTimeStampTZ
    {
        private readonly DateTimeOffset value;

        public OracleTimeStampTZ(DateTimeOffset value)
        {
            this.value = value;
        }

        public DateTime Value => value.DateTime;

        public OracleTimeStampTZ ToUniversalTime()
        {
            return new OracleTimeStampTZ(value.ToUniversalTime());
        }
    }
}
