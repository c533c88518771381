/*
 * Maps ReserveFormDirection rows, each tied to a reserve by ReserveId, between the database and
 * the entity. Read copies the current row's columns into the entity, and AddProcedureParams writes
 * the same fields back as lower-case p_ parameters. Both build on the shared entity helpers of
 * AbstractDAO.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Implementation.Reserves
{
    [Serializable]
    public class ReserveFormDirectionDAOImpl : AbstractDAO<ReserveFormDirection>, IReserveFormDirectionDAO
    {
        #region IDAO methods
        public override bool Read(ReserveFormDirection o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // Only an initial read advances the reader, and a false result here tells the caller
            // that the result set is empty.
            if (initialRead && !rdr.Read()) return false;
            ReadEntityFromReader(o, rdr, columnSuffix);
            o.ReserveId = DBAccess.GetColumnValue<long>(rdr, "reserve_id" + columnSuffix);
            o.Direction = DBAccess.GetColumnValue<string>(rdr, "direction" + columnSuffix);
            o.Spot = DBAccess.GetColumnValue<string>(rdr, "spot" + columnSuffix);
            o.Delay = DBAccess.GetColumnValue<string>(rdr, "delay" + columnSuffix);
            // Coordinates are nullable doubles, so a direction may be stored without a position.
            o.Latitude = DBAccess.GetColumnValue<double?>(rdr, "latitude" + columnSuffix);
            o.Longitude = DBAccess.GetColumnValue<double?>(rdr, "longitude" + columnSuffix);
            // Reserve is reset rather than filled, so only ReserveId comes from this row, and an
            // entity reused for another row does not keep an earlier Reserve.
            o.Reserve = null;
            return true;
        }

        public override Object Clone()
        {
            ReserveFormDirectionDAOImpl clone = new ReserveFormDirectionDAOImpl();
            CloneDAO<ReserveFormDirection>(clone);
            return clone;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RESERVES_FORM_D";
        }

        protected override void AddProcedureParams(ReserveFormDirection o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_reserve_id", o.ReserveId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_direction", o.Direction, DbType.String, cmd);
            DBAccess.AddParameter("p_spot", o.Spot, DbType.String, cmd);
            DBAccess.AddParameter("p_delay", o.Delay, DbType.String, cmd);
            DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
        }
        #endregion
    }
}
