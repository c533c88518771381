/*
 * Maps BSIS reserve status rows between database readers and BSISReserveStatus objects, and back
 * into stored-procedure parameters. Read fills the shared entity columns through
 * ReadEntityFromReader, then the BSIS id, name, category, user and operator unit ids and a status
 * code. AddProcedureParams writes the same fields as p_-prefixed parameters. The status is held as
 * a 16-bit number and is converted to and from BSISReserveStatusKind on both paths.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.DAO.Implementation.Reserves
{
    public class BSISReserveStatusDAOImpl : AbstractDAO<BSISReserveStatus>, IBSISReserveStatusDAO
    {
        #region IGenericDAO<BSISReserveStatus> implementation

        public override bool Read(BSISReserveStatus o, IDataReader rdr, Boolean initialRead, String columnSuffix)
        {
            
            // With initialRead true, this call advances the reader and returns false when no row
            // is left; otherwise the row the caller already selected is read.
            if ((!initialRead || rdr.Read()))
            {
               

                ReadEntityFromReader(o, rdr, columnSuffix);
                
                o.BsisId = this.DBAccess.GetColumnValue<Int64>(rdr, "bsis_id"+columnSuffix);
                o.BsisName = this.DBAccess.GetColumnValue<String>(rdr, "bsis_name"+columnSuffix);
                o.BsisCategoryId = this.DBAccess.GetColumnValue<Int64>(rdr, "bsis_cat_id"+columnSuffix);
                o.BsisUserOuId = this.DBAccess.GetColumnValue<Int64>(rdr, "bsis_user_ou_id"+columnSuffix);
                o.BsisOperatorOuId = this.DBAccess.GetColumnValue<Int64>(rdr, "bsis_operator_ou_id"+columnSuffix);
                // The Int16 value is cast straight to the enum, so a stored 2 becomes
                // (BSISReserveStatusKind)2 even when no named member has that value.
                o.BsisReserveStatus = (BSISReserveStatusKind)this.DBAccess.GetColumnValue<Int16>(rdr, "bsis_status"+columnSuffix);
               
                // Only BsisId is set; the Bsis object itself is not loaded here.
                o.Bsis = null;
                return true;
            }

            return false;
        }

        public override object Clone()
        {
            BSISReserveStatusDAOImpl bsisReserveStatusDAOImpl = new BSISReserveStatusDAOImpl();
            CloneDAO(bsisReserveStatusDAOImpl);
            return bsisReserveStatusDAOImpl;
        }
        #endregion


        #region IIOUProcedureManager Members

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RESERVE_BSIS_ST";
        }

        protected override void AddProcedureParams(BSISReserveStatus o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            this.DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_bsis_name", o.BsisName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_bsis_cat_id", o.BsisCategoryId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_bsis_user_ou_id", o.BsisUserOuId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_bsis_operator_ou_id", o.BsisOperatorOuId, DbType.Int64, cmd);
            // The enum is cast back to short so the parameter has the same Int16 type that Read
            // expects from the column.
            this.DBAccess.AddParameter("p_bsis_status", (short)o.BsisReserveStatus, DbType.Int16, cmd);
        }
        #endregion
    }
}
