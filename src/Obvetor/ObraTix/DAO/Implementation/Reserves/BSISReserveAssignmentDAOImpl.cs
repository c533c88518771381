/*
 * Maps rows that assign a reserve to a BSIS between database readers and BSISReserveAssignment
 * objects, and looks up the status row for an assignment's BSIS. Read fills the shared entity
 * columns through ReadEntityFromReader, then the assignment's own ids, backup flag and cryptonym.
 * AddProcedureParams writes the same fields as stored-procedure parameters named after those
 * columns with a p_ prefix. GetBsisReserveStatus runs its own query by BsisId and leaves the row
 * mapping to the BSISReserveStatus object. All database work goes through the inherited DBAccess
 * helper.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Implementation.Reserves
{
    public class BSISReserveAssignmentDAOImpl : AbstractDAO<BSISReserveAssignment>, IBSISReserveAssignmentDAO
    {
        /// <summary>
        /// Returns the status of the assignment's BSIS, or null when no status row exists for that
        /// BsisId; if several rows match, only the first is read.
        /// </summary>
        public BSISReserveStatus GetBsisReserveStatus(BSISReserveAssignment bsisReserveAssignment)
        {
            using (IDbConnection connection = this.DBAccess.GetConnection())
            {
                IDbCommand cmd = null;
                IDataReader rdr = null;
                try
                {
                    string sql = @"SELECT * FROM swd_bsis_reserve_bsis_status WHERE bsis_id = @id";
                    cmd = this.DBAccess.GetCommand(connection, sql);
                    this.DBAccess.AddParameter("id", bsisReserveAssignment.BsisId, DbType.Int64, cmd);
                    rdr = this.DBAccess.GetReader(cmd);
                    if (rdr.Read())
                    {
                        BSISReserveStatus bsisReserveStatus = new BSISReserveStatus();
                        bsisReserveStatus.Read(rdr);
                        return bsisReserveStatus;
                    }
                    return null;
                }
                finally
                {
                    // The reader is disposed before the command, and both before the using block
                    // closes the connection.
                    if (rdr != null) rdr.Dispose();
                    cmd.Dispose();
                }
            }
        }
        #region IGenericDAO<BSISReserveAssignment> implementation

        public override bool Read(BSISReserveAssignment o, IDataReader rdr, Boolean initialRead, String columnSuffix)
        {
          
            // With initialRead true, the reader is advanced here and false is returned once no
            // rows are left; with false, the caller has already positioned the reader on a row.
            if ((!initialRead || rdr.Read()))
            {
                

                ReadEntityFromReader(o, rdr, columnSuffix);
                
                // columnSuffix is appended to every column name, so the same mapping can read
                // columns that carry a suffix.
                o.ReserveId = this.DBAccess.GetColumnValue<Int64>(rdr, "reserve_id"+columnSuffix);
                o.BsisId = this.DBAccess.GetColumnValue<Int64>(rdr, "bsis_id"+columnSuffix);
                o.OuId = this.DBAccess.GetColumnValue<Int64>(rdr, "ou_id"+columnSuffix);
                o.FunctionCatId = this.DBAccess.GetColumnValue<Int64>(rdr, "function_cat_id"+columnSuffix);
                // Only "Y" in any letter case gives true: "y" gives true, while "N", other text or
                // a null value give false.
                o.Backup = ("Y".Equals(this.DBAccess.GetColumnValue<String>(rdr, "f_backup"+columnSuffix), StringComparison.OrdinalIgnoreCase));
                o.Cryptonym = this.DBAccess.GetColumnValue<String>(rdr, "cryptonym"+columnSuffix);
               
                // Related objects are not loaded here, so an assignment read this way carries only
                // the ids.
                o.Reserve = null;
                o.Bsis = null;
                o.BsisReserveStatus = null;
                return true;
            }

            return false;
        }

        public override object Clone()
        {
            BSISReserveAssignmentDAOImpl bsisReserveAssignmentDAOImpl = new BSISReserveAssignmentDAOImpl();
            CloneDAO(bsisReserveAssignmentDAOImpl);
            return bsisReserveAssignmentDAOImpl;
        }
        #endregion


        #region IIOUProcedureManager Members

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RESERVE_ASSIGNM";
        }

        protected override void AddProcedureParams(BSISReserveAssignment o, IDbCommand cmd)
        {
            // The entity's shared parameters come first; the rest mirror the columns used in Read.
            AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_reserve_id", o.ReserveId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_function_cat_id", o.FunctionCatId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_f_backup", o.Backup, cmd);
            this.DBAccess.AddParameter("p_cryptonym", o.Cryptonym, DbType.String, cmd);

        }
        #endregion
    }
}
