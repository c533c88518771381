/*
 * Reads and writes log entries of summaries. Each entry is tied to a summary id and holds an
 * operation code, a session identifier, destination and external receiver details, two user
 * headers, sum metadata and data, and an optional execution time. Read and AddProcedureParams map
 * the same columns in both directions, and Clone produces a separate DAO through CloneDAO.
 */
using System;
using Obvetor.ObraTix.DAO.Facade.EWID;
using System.Data;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.EWID
{
    /// <summary>
    /// Data access object dla logu generacji sum kontrolnych dla podsumowań. 
    /// </summary>
    public class ReportLogDAOImpl : AbstractDAO<ReportLog>, IReportLogDAO
    {

        /// <summary>
        /// Odczytuje podstawowe atrybuty ze zbioru rekordów i wypełnia nimi atrybuty obiektu
        /// </summary>
        /// <param name="o">Wypełniany obiekt</param>
        /// <param name="rdr">Wejściowy zbiór danych</param>
        /// <param name="initialRead">Czy należy najpierw przejść do rekordu</param>
        public override bool Read(ReportLog o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true the reader is advanced first, and false is returned when it
            // has no more rows. With false the current row is read and true is returned.
            if (!initialRead || rdr.Read())
            {
                // Common entity fields come first; every column name below gets columnSuffix
                // appended.
                this.ReadEntityFromReader(o, rdr, columnSuffix);
                o.SummaryId = DBAccess.GetColumnValue<long>(rdr, "summary_id" + columnSuffix);
                // The operation is stored as a short code and cast to ReportLogKind.
                // AddProcedureParams casts it back to short, so both directions rely on the same
                // numbering.
                o.Operation = (ReportLogKind)DBAccess.GetColumnValue<short>(rdr, "operation" + columnSuffix);
                o.SessionGuid = DBAccess.GetColumnValue<string>(rdr, "session_guid" + columnSuffix);
                o.Destination = DBAccess.GetColumnValue<string>(rdr, "destination" + columnSuffix);
                o.ExternalReceiver = DBAccess.GetColumnValue<string>(rdr, "external_receiver" + columnSuffix);
                o.ExternalReceiverEmail = DBAccess.GetColumnValue<string>(rdr, "external_receiver_email" + columnSuffix);
                o.UserHeader1 = DBAccess.GetColumnValue<string>(rdr, "user_header1" + columnSuffix);
                o.UserHeader2 = DBAccess.GetColumnValue<string>(rdr, "user_header2" + columnSuffix);
                o.SumMetadata = DBAccess.GetColumnValue<string>(rdr, "sum_metadata" + columnSuffix);
                o.SumData = DBAccess.GetColumnValue<string>(rdr, "sum_data" + columnSuffix);
                // Execution time is read as a nullable long, so a row may carry no recorded time.
                o.ExecutionTime = DBAccess.GetColumnValue<long?>(rdr, "execution_time" + columnSuffix);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            // A new instance is created and passed to CloneDAO, which completes the copy from this
            // DAO.
            ReportLogDAOImpl clone = new ReportLogDAOImpl();
            CloneDAO(clone);
            return clone;
        }

        /// <summary>
        /// Zwraca prefiks nazwy procedury IOU
        /// </summary>
        /// <returns>Prefiks nazwy procedury</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_LOG";
        }

        /// <summary>
        /// Dodaje parametry wywołania procedury IOU
        /// </summary>
        /// <param name="o">Obiekt modelu</param>
        /// <param name="cmd">Istniejące polecenie IOU</param>
        protected override void AddProcedureParams(ReportLog o, IDbCommand cmd)
        {
            // Each field read in Read is sent back under its column name prefixed with p_, so
            // SumData goes as p_sum_data.
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_summary_id", o.SummaryId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_operation", (short)o.Operation, DbType.Int16, cmd);
            DBAccess.AddParameter("p_session_guid", o.SessionGuid, DbType.String, cmd);
            DBAccess.AddParameter("p_destination", o.Destination, DbType.String, cmd);
            DBAccess.AddParameter("p_external_receiver", o.ExternalReceiver, DbType.String, cmd);
            DBAccess.AddParameter("p_external_receiver_email", o.ExternalReceiverEmail, DbType.String, cmd);
            DBAccess.AddParameter("p_user_header1", o.UserHeader1, DbType.String, cmd);
            DBAccess.AddParameter("p_user_header2", o.UserHeader2, DbType.String, cmd);
            DBAccess.AddParameter("p_sum_metadata", o.SumMetadata, DbType.String, cmd);
            DBAccess.AddParameter("p_sum_data", o.SumData, DbType.String, cmd);
            // A null ExecutionTime reaches AddParameter as null, declared as Int64.
            DBAccess.AddParameter("p_execution_time", o.ExecutionTime, DbType.Int64, cmd);
        }
    }
}
