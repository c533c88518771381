/*
 * Maps BSISVehicleCrewTemplate rows to and from the SWD_BSIS_EQ_CREW_TEMPLAT procedures. Read
 * fills the four optional person ids plus the required function and BSIS ids, and
 * AddProcedureParams sends the same six values back.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISVehicleCrewTemplateDAOImpl : AbstractDAO<BSISVehicleCrewTemplate>, IBSISVehicleCrewTemplateDAO
    {
        /// <summary>
        /// Returns false without touching o when initialRead is true and the reader has no further
        /// row.
        /// </summary>
        public override bool Read(BSISVehicleCrewTemplate o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The four person ids are long?, so NULL columns stay null; FunctionId and BsisId
                // are read as long.
                o.D4BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "d4_bsis_person_id" + columnSuffix);
                o.C3BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "c3_bsis_person_id" + columnSuffix);
                o.B2BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "b2_bsis_person_id" + columnSuffix);
                o.A1BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "a1_bsis_person_id" + columnSuffix);
                o.FunctionId = DBAccess.GetColumnValue<long>(rdr, "function_id" + columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
                // Only the ids are read here; the person and BSIS objects they point to are set to
                // null and loaded elsewhere.
                o.D4BsisPerson = null; //Lazy load
                o.C3BsisPerson = null; //Lazy load
                o.B2BsisPerson = null; //Lazy load
                o.A1BsisPerson = null; //Lazy load
                o.Bsis = null; //Lazy load
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            var result = new BSISVehicleCrewTemplateDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_EQ_CREW_TEMPLAT";
        }

        /// <summary>
        /// AddProcedureEntityParams adds the base entity parameters first, then one p_-prefixed
        /// parameter for each column Read takes.
        /// </summary>
        protected override void AddProcedureParams(BSISVehicleCrewTemplate o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // Null person ids are passed as they are with DbType.Int64, matching the nullable
            // columns that Read accepts.
            DBAccess.AddParameter("p_d4_bsis_person_id", o.D4BsisPersonId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_c3_bsis_person_id", o.C3BsisPersonId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_b2_bsis_person_id", o.B2BsisPersonId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_a1_bsis_person_id", o.A1BsisPersonId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_function_id", o.FunctionId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
        }
    }
}
