/*
 * Maps dispatch event rows between a data reader and DispatchEvent objects, and fills stored
 * procedure parameters from them. AbstractDAO supplies the shared entity columns and the rest of
 * the data access flow.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.ObraTix.DAO.Implementation.Incidents
{
    public class DispatchEventDAOImpl : AbstractDAO<DispatchEvent>, IDispatchEventDAO
    {
        public override bool Read(DispatchEvent o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // With initialRead true, the reader is advanced here first and false is returned when
            // no row remains. Otherwise the caller has already positioned the reader on a row.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.DispatchId = DBAccess.GetColumnValue<Int64>(rdr, "dispatch_id" + columnSuffix);
                // event_no is stored as a 16-bit number and cast to the enum, matching the Int16
                // cast in AddProcedureParams.
                o.EventNo = (DispatchEventNumber) DBAccess.GetColumnValue<Int16>(rdr, "event_no" + columnSuffix);
                o.EventTime = DBAccess.GetColumnValue<DateTime?>(rdr, "event_time" + columnSuffix);

                o.Dispatch = null;

                return true;
            }
            return false;
        }

        public override object Clone()
        {
            DispatchEventDAOImpl o = new DispatchEventDAOImpl();
            CloneDAO(o);
            return o;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_INC_DISPATCH_EVENTS";
        }

        protected override void AddProcedureParams(DispatchEvent o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_dispatch_id", o.DispatchId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_event_no", (Int16) o.EventNo, DbType.Int16, cmd);
            DBAccess.AddParameter("p_event_time", o.EventTime, DbType.DateTime, cmd);
        }
    }
}
