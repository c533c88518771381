/*
 * Persists BSISVehicleCrew rows through the SWD_BSIS_EQ_CREWS procedures. Create reads back the
 * new id. Delete keeps the row: it clears InUse and saves the entity with Update.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISVehicleCrewDAOImpl : AbstractDAO<BSISVehicleCrew>, IBSISVehicleCrewDAO
    {
        public override bool Read(BSISVehicleCrew o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.BsisVehicleId = DBAccess.GetColumnValue<long>(rdr, "bsis_vehicle_id" + columnSuffix);
                // FunctionId and BsisPersonId are nullable, so a NULL column stays null;
                // BsisVehicleId is read as a plain long.
                o.FunctionId = DBAccess.GetColumnValue<long?>(rdr, "function_id" + columnSuffix);
                o.BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "bsis_person_id" + columnSuffix);
                o.InUse = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_in_use" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                return true;
            }
            return false;
        }

        public override bool Create(BSISVehicleCrew o, IDbTransaction transaction)
        {
            // The procedure name is the prefix plus "_IOU_PRC", here SWD_BSIS_EQ_CREWS_IOU_PRC,
            // and it runs on the caller's transaction.
            string procedure = GetIOUProcedurePrefix() + "_IOU_PRC";
            var cmd = DBAccess.GetCommand(transaction, procedure);
            try
            {
                bool result = ExecuteIOUProcedure(o, transaction, true, AddProcedureParams, cmd);
                o.Id = -1;
                // The id assigned by the procedure comes back in the output parameter p_id, which
                // is read after ExecuteIOUProcedure has run.
                o.Id = DBAccess.ReadParameter<long>("p_id", cmd);
                return result;
            }
            finally
            {
                // The command is disposed whether the call succeeds or throws; the transaction
                // stays with the caller.
                cmd.Dispose();
            }
        }

        public override bool Delete(BSISVehicleCrew o, IDbTransaction transaction)
        {
            // Deletion is a flag change: the crew entry keeps its row with InUse false, and the
            // method returns Update's result.
            o.InUse = false;
            return Update(o, transaction);
        }

        public override object Clone()
        {
            var result = new BSISVehicleCrewDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_EQ_CREWS";
        }

        protected override void AddProcedureParams(BSISVehicleCrew o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_bsis_vehicle_id", o.BsisVehicleId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_function_id", o.FunctionId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_person_id", o.BsisPersonId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_f_in_use", o.InUse, cmd);
        }
    }
}
