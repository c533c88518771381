/*
 * Maps a BSISWithdraw row, which records a BSIS entry being withdrawn and later restored, to and
 * from the SWD_BSIS_WITHDRAWS procedures. Read copies every column into the entity, and
 * AddProcedureParams sends the same fields back as p_-prefixed parameters, so a new column means
 * changing both methods.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISWithdrawDAOImpl : AbstractDAO<BSISWithdraw>, IBSISWithdrawDAO
    {
        /// <summary>
        /// When initialRead is true, the reader is advanced and false is returned past the last
        /// row; otherwise the current row is used. columnSuffix is appended to every column name.
        /// </summary>
        public override bool Read(BSISWithdraw o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
                o.ReasonId = DBAccess.GetColumnValue<long>(rdr, "reason_id" + columnSuffix);
                // f_permanent and f_with_children are true only for "Y" in any case; NULL or other
                // text gives false.
                o.Permanent = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_permanent" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.WithdrawCount = DBAccess.GetColumnValue<int>(rdr, "withdraw_count" + columnSuffix);
                // WithdrawDt is read as a non-null DateTime, while the ETA and restore dates are
                // DateTime? and stay null when the column is NULL.
                o.WithdrawDt = DBAccess.GetColumnValue<DateTime>(rdr, "withdraw_dt" + columnSuffix);
                // The withdrawer and requestor are stored both as optional ids and as names, each
                // read from its own column.
                o.WithdrawerId = DBAccess.GetColumnValue<long?>(rdr, "withdrawer_id" + columnSuffix);
                o.WithdrawerName = DBAccess.GetColumnValue<string>(rdr, "withdrawer_name" + columnSuffix);
                o.RequestorId = DBAccess.GetColumnValue<long?>(rdr, "requestor_id" + columnSuffix);
                o.RequestorName = DBAccess.GetColumnValue<string>(rdr, "requestor_name" + columnSuffix);
                o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
                o.EtaNote = DBAccess.GetColumnValue<string>(rdr, "eta_note" + columnSuffix);
                o.EtaDt = DBAccess.GetColumnValue<DateTime?>(rdr, "eta_dt" + columnSuffix);
                // RestoreDt, RestorerId and RestoreRequestorId are nullable, so an entry with no
                // restore data reads them as null.
                o.RestoreDt = DBAccess.GetColumnValue<DateTime?>(rdr, "restore_dt" + columnSuffix);
                o.RestorerId = DBAccess.GetColumnValue<long?>(rdr, "restorer_id" + columnSuffix);
                o.RestorerName = DBAccess.GetColumnValue<string>(rdr, "restorer_name" + columnSuffix);
                o.RestoreRequestorId = DBAccess.GetColumnValue<long?>(rdr, "restore_requestor_id" + columnSuffix);
                o.RestoreRequestorName = DBAccess.GetColumnValue<string>(rdr, "restore_requestor_name" + columnSuffix);
                o.WithChildren = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_with_children" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            var result = new BSISWithdrawDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_WITHDRAWS";
        }

        /// <summary>
        /// AddProcedureEntityParams supplies the base entity parameters before the withdraw fields.
        /// </summary>
        protected override void AddProcedureParams(BSISWithdraw o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_reason_id", o.ReasonId, DbType.Int64, cmd);
            // Boolean flags are passed without a DbType, unlike the other fields.
            DBAccess.AddParameter("p_f_permanent", o.Permanent, cmd);
            DBAccess.AddParameter("p_withdraw_count", o.WithdrawCount, DbType.Int32, cmd);
            // Each nullable id and date is passed with its DbType even when it holds null.
            DBAccess.AddParameter("p_withdraw_dt", o.WithdrawDt, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_withdrawer_id", o.WithdrawerId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_withdrawer_name", o.WithdrawerName, DbType.String, cmd);
            DBAccess.AddParameter("p_requestor_id", o.RequestorId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_requestor_name", o.RequestorName, DbType.String, cmd);
            DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
            DBAccess.AddParameter("p_eta_note", o.EtaNote, DbType.String, cmd);
            DBAccess.AddParameter("p_eta_dt", o.EtaDt, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_restore_dt", o.RestoreDt, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_restorer_id", o.RestorerId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_restorer_name", o.RestorerName, DbType.String, cmd);
            DBAccess.AddParameter("p_restore_requestor_id", o.RestoreRequestorId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_restore_requestor_name", o.RestoreRequestorName, DbType.String, cmd);
            DBAccess.AddParameter("p_f_with_children", o.WithChildren, cmd);
        }
    }
}
