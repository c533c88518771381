/*
 * Oracle variant of the shift-report DAO that changes only how a ShiftReport becomes
 * stored-procedure parameters. It binds the entity parameters, unit and shift identification,
 * shift times, a run of counters, free-text notes as a CLOB and three BSIS person IDs. Clone
 * returns this Oracle type, so copies keep the mapping.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.DAOOracle.Implementation.OU
{
    public class ShiftReportOracleDAOImpl: ShiftReportDAOImpl
    {
        #region Implementacja metod IAbstractDAO
        /// <summary>
        /// Włączenie interfejsu ICloneable w metodzie obsługi bazy danych
        /// Obiekt posiada dane statyczne i nie podpadają pod klonowanie
        /// </summary>
        public override object Clone()
        {
            // Creating the Oracle subclass keeps the parameter override on the copy; CloneDAO is
            // handed the new instance.
            ShiftReportOracleDAOImpl dao = new ShiftReportOracleDAOImpl();
            CloneDAO(dao);
            return dao;
        }
        #endregion //Implementacja metod IAbstractDAO

        /// <summary>
        /// Parameter order, including the notes placed between the counters and the BSIS IDs, must
        /// match the procedure when binding is positional.
        /// </summary>
        protected override void AddProcedureParams(ShiftReport o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_shift_id", o.ShiftId, DbType.Int64, cmd);
            // ShiftNumber is bound as Int16 without a cast, unlike the counters that follow.
            DBAccess.AddParameter("p_shift_no", o.ShiftNumber, DbType.Int16, cmd);
            DBAccess.AddParameter("p_shift_start", o.ShiftStart, DbType.DateTime, cmd);
            DBAccess.AddParameter("p_shift_end", o.ShiftEnd, DbType.DateTime, cmd);
            // Each counter is cast to long, so the value passed matches DbType.Int64 whatever
            // numeric or enum type the property has.
            DBAccess.AddParameter("p_ff_pb", (long)o.FfPb, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ff_sk", (long)o.FfSk, DbType.Int64, cmd);
            DBAccess.AddParameter("p_p_last_shift", (long)o.PLastShift, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mz_last_shift", (long)o.MzLastShift, DbType.Int64, cmd);
            DBAccess.AddParameter("p_af_last_shift", (long)o.AfLastShift, DbType.Int64, cmd);
            DBAccess.AddParameter("p_p_new", (long)o.PNew, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mz_new", (long)o.MzNew, DbType.Int64, cmd);
            DBAccess.AddParameter("p_af_new", (long)o.AfNew, DbType.Int64, cmd);
            DBAccess.AddParameter("p_p_finished", (long)o.PFinished, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mz_finished", (long)o.MzFinished, DbType.Int64, cmd);
            DBAccess.AddParameter("p_af_finished", (long)o.AfFinished, DbType.Int64, cmd);
            DBAccess.AddParameter("p_p_4next_shift", (long)o.P4nextShift, DbType.Int64, cmd);
            DBAccess.AddParameter("p_mz_4next_shift", (long)o.Mz4nextShift, DbType.Int64, cmd);
            // DbType has no CLOB member, so the notes are bound with OracleDbType.Clob directly,
            // keeping their place in the parameter sequence.
            Oracle.DataAccess.Client.OracleParameter p = new Oracle.DataAccess.Client.OracleParameter("p_notes", Oracle.DataAccess.Client.OracleDbType.Clob,
                o.Notes, System.Data.ParameterDirection.Input);
            cmd.Parameters.Add(p);
            DBAccess.AddParameter("p_passing_bsis_id", o.PassingBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_supervisor_bsis_id", o.SupervisorBsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_taking_over_bsis_id", o.TakingOverBsisId, DbType.Int64, cmd);
        }
    }
}
