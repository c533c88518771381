/*
 * Wraps a database connection described by an IDbConnectionConfig. It is opened, used to build
 * commands (optionally inside a transaction from BeginTransaction), given typed parameters, and
 * then closed. The client itself can be written to XML.
 */
using Obvetor.Geo.Common.Serialization;
using System.Data;

namespace Obvetor.MapaSTv3.Data
{
    public interface IDbClient : IXmlSerializable
    {
        IDbConnectionConfig DbConnectionConfig { get; set; }
        int CommandTimeout { get; set; }

        bool IsOpen { get;  }

        void Open();
        void Close();

        IDbCommand GetDbCommand(string sqlStatement, CommandType commandType);
        IDbCommand GetDbCommand(string sqlStatement, CommandType commandType, IDbTransaction transaction);

        void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, object value);
        void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, int size, object value);
        /// <summary>
        /// This overload sets scale and precision, which decimal parameters use; the overload above
        /// sets a size for variable-length types.
        /// </summary>
        void AddDbParameter(IDbCommand dbCommand, string parameterName, DbType dbType, byte scale, byte precision, object value);

        IDbTransaction BeginTransaction();
    }
}
