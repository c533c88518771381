/*
 * Maps ReserveVisibility rows, each pairing a reserve id with an ou_id, between the database and
 * the entity. Read and AddProcedureParams mirror each other over these two columns on top of the
 * shared entity fields, and Clone returns a fresh instance prepared by CloneDAO.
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
    public class ReserveVisibilityDAOImpl : AbstractDAO<ReserveVisibility>, IReserveVisibilityDAO
    {
        #region IDAO methods
        public override bool Read(ReserveVisibility o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is false, the reader is expected to be on a row already, so this
            // method can also read rows that the caller iterates itself.
            if (initialRead && !rdr.Read()) return false;
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReserveId = DBAccess.GetColumnValue<long>(rdr, "reserve_id" + columnSuffix);
            o.OuId = DBAccess.GetColumnValue<long>(rdr, "ou_id" + columnSuffix);
            o.Reserve = null;
            return true;
        }


        public override Object Clone()
        {
            ReserveVisibilityDAOImpl clone = new ReserveVisibilityDAOImpl();
            CloneDAO<ReserveVisibility>(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RESERVE_VISIBIL";
        }

        protected override void AddProcedureParams(ReserveVisibility o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_reserve_id", o.ReserveId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
        }
        #endregion
    }
}
