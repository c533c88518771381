/*
 * Binds Multimedia entities to Oracle stored procedures: after the shared entity parameters it
 * sends the name, the content as a BLOB, its MIME type, size and CRC32 value. The entity is
 * written with its full global:: name, which rules out any clash with the namespaces also called
 * Multimedia.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.Multimedia
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.Multimedia;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.Multimedia;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy MultimediaDAOOracleImpl
    /// </summary>
    public class MultimediaDAOOracleImpl : MultimediaDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // A new instance of this subclass, passed to CloneDAO typed with the fully qualified
            // entity.
            MultimediaDAOOracleImpl result = new MultimediaDAOOracleImpl();
            base.CloneDAO<global::Obvetor.ObraTix.Model.Entities.Multimedia.Multimedia>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(global::Obvetor.ObraTix.Model.Entities.Multimedia.Multimedia o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // Name
            base.DBAccess.AddParameter("P_NAME", o.Name, DbType.String, cmd);
            // Value
            OracleParameter dbValueParam = new OracleParameter("P_VALUE", OracleDbType.Blob, ParameterDirection.Input);
            // The BLOB value is set after construction and the parameter goes straight into
            // cmd.Parameters, so cmd must be an Oracle command; size and CRC32 follow as separate
            // parameters.
            dbValueParam.Value = o.Value;
            cmd.Parameters.Add(dbValueParam);
            // MimeType
            base.DBAccess.AddParameter("P_VALUE_MIME_TYPE", o.MimeType, DbType.String, cmd);
            // Size
            base.DBAccess.AddParameter("P_VALUE_SIZE", o.Size, DbType.Int64, cmd);
            // Crc32
            base.DBAccess.AddParameter("P_VALUE_CRC32", o.Crc32, DbType.Int32, cmd);
        }
    }
}
