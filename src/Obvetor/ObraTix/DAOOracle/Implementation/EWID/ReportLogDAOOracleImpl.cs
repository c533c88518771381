/*
 * Binds ReportLog entities to Oracle stored procedures. After the shared entity parameters it adds
 * the summary id and the operation as a 16-bit number. Then come session and recipient strings,
 * two user headers, summary metadata as XMLType, summary data as CLOB and the execution time.
 * Clone returns a new instance of this class passed through the base CloneDAO.
 */
namespace Obvetor.ObraTix.DAOOracle.Implementation.EWID
{
    using System;
    using System.Data;
    using Obvetor.ObraTix.Model.Entities.EWID;
    using Obvetor.ObraTix.Model;
    using Obvetor.ObraTix.DAO.Implementation.EWID;
    using Obvetor.ObraTix.DAO;
    using Oracle.DataAccess.Client;

    /// <summary>
    /// Definicja klasy ReportLogDAOOracleImpl
    /// </summary>
    public class ReportLogDAOOracleImpl : ReportLogDAOImpl
    {
        /// <summary>
        /// Klonuje obiekt DAO
        /// </summary>
        /// <returns>Obiekt DAO</returns>
        public override object Clone()
        {
            // A new object of this class, not of ReportLogDAOImpl, so the copy keeps these
            // Oracle-specific parameter overrides.
            ReportLogDAOOracleImpl result = new ReportLogDAOOracleImpl();
            base.CloneDAO<ReportLog>(result);
            return result;
        }

        /// <summary>
        /// Dodaje parametry (określone encją) do procedury
        /// </summary>
        /// <param name="o">Encja</param>
        /// <param name="cmd">Obiekt polecenia</param>
        protected override void AddProcedureParams(ReportLog o, IDbCommand cmd)
        {
            // Standard Persistent
            this.AddProcedureEntityParams(o, cmd);
            // SummaryId
            base.DBAccess.AddParameter("p_summary_id", o.SummaryId, DbType.Int64, cmd);
            // Operation
            base.DBAccess.AddParameter("p_operation", (short)o.Operation, DbType.Int16, cmd);
            // SessionGuid
            base.DBAccess.AddParameter("p_session_guid", o.SessionGuid, DbType.String, cmd);
            // Destination
            base.DBAccess.AddParameter("p_destination", o.Destination, DbType.String, cmd);
            // ExternalReceiver
            base.DBAccess.AddParameter("p_external_receiver", o.ExternalReceiver, DbType.String, cmd);
            // ExternalReceiverEmail
            base.DBAccess.AddParameter("p_external_receiver_email", o.ExternalReceiverEmail, DbType.String, cmd);
            // UserHeader1
            base.DBAccess.AddParameter("p_user_header1", o.UserHeader1, DbType.String, cmd);
            // UserHeader2
            base.DBAccess.AddParameter("p_user_header2", o.UserHeader2, DbType.String, cmd);
            // SumMetadata
            OracleParameter dbSumMetadataParam = new OracleParameter("p_sum_metadata", OracleDbType.XmlType, o.SumMetadata, ParameterDirection.Input);
            // Metadata goes as an Oracle XMLType parameter added straight to the command's
            // collection, which requires cmd to belong to the Oracle provider.
            cmd.Parameters.Add(dbSumMetadataParam);
            // SumData
            OracleParameter dbSumDataParam = new OracleParameter("p_sum_data", OracleDbType.Clob, o.SumData, ParameterDirection.Input);
            // SumData is bound as a CLOB in the same direct way; p_execution_time follows it as
            // the last parameter added.
            cmd.Parameters.Add(dbSumDataParam);
            // ExecutionTime
            base.DBAccess.AddParameter("p_execution_time", o.ExecutionTime, DbType.Int64, cmd);
        }
    }
}
