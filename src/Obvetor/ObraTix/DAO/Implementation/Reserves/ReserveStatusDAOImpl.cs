/*
 * Maps ReserveStatus rows between the database and the entity. Read fills in the reserve, status
 * unit and reporter ids plus an availability flag, and AddProcedureParams sends these back as
 * procedure parameters after the shared entity parameters.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Implementation.Reserves
{
    [Serializable]
    public class ReserveStatusDAOImpl : AbstractDAO<ReserveStatus>, IReserveStatusDAO
    {
        #region IDAO methods
        public override bool Read(ReserveStatus o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read()) return false;
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReserveId = DBAccess.GetColumnValue<long>(rdr, "reserve_id" + columnSuffix);
            o.GsStatusOuId = DBAccess.GetColumnValue<long>(rdr, "gs_status_ou_id" + columnSuffix);
            o.GsStatusReporterBsisId = DBAccess.GetColumnValue<long>(rdr, "gs_status_reporter_bsis_id" + columnSuffix);
            // The flag column is compared to "Y" ignoring case, so "Y" or "y" gives true, while
            // "N", any other text or a null value gives false.
            o.GsAvailable = StringComparer.OrdinalIgnoreCase.Equals("Y",DBAccess.GetColumnValue<string>(rdr, "f_gs_available" + columnSuffix));
            // Both navigation references are cleared so that a reused entity keeps no objects from
            // an earlier row; only their ids are read.
            o.Reserve = null;
            o.GsStatusReporter=null;
            return true;
        }


        public override Object Clone()
        {
            ReserveStatusDAOImpl clone = new ReserveStatusDAOImpl();
            CloneDAO<ReserveStatus>(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RESERVE_STATUS";
        }

        protected override void AddProcedureParams(ReserveStatus o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_reserve_id", o.ReserveId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_gs_status_ou_id", o.GsStatusOuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_gs_status_reporter_bsis_id", o.GsStatusReporterBsisId, DbType.Int64, cmd);
            // Unlike the other parameters, the boolean is passed without a DbType, which leaves
            // its conversion to this AddParameter overload.
            DBAccess.AddParameter("p_f_gs_available", o.GsAvailable, cmd);
        }
        #endregion
    }
}
