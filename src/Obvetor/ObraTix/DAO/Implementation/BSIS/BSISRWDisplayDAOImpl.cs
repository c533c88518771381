/*
 * Maps BSISRWDisplay rows between a data reader and the SWD_BSIS_RW_DISPLAY stored procedures.
 * Read fills an entity from one row, and AddProcedureParams supplies the write parameters for the
 * calls AbstractDAO makes.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    public class BSISRWDisplayDAOImpl : AbstractDAO<BSISRWDisplay>, IBSISRWDisplayDAO
    {
        /// <summary>
        /// With initialRead true, the reader is advanced first and false is returned when no row is
        /// left. With false, the current row is used, so a caller can read joined columns by
        /// passing a columnSuffix.
        /// </summary>
        public override bool Read(BSISRWDisplay o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.BsisId = DBAccess.GetColumnValue<long>(rdr, "bsis_id" + columnSuffix);
                // Only "Y", in any case, gives true; "N", any other text or NULL gives false.
                o.Buffer = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_buffer" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
                o.QuickDispatch = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_quick_dispatch" + columnSuffix), System.StringComparison.OrdinalIgnoreCase);
                o.Bsis = null; //Lazy load
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            var result = new BSISRWDisplayDAOImpl();
            CloneDAO(result);
            return result;
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_BSIS_RW_DISPLAY";
        }

        protected override void AddProcedureParams(BSISRWDisplay o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_f_buffer", o.Buffer, cmd);
            DBAccess.AddParameter("p_f_quick_dispatch", o.QuickDispatch, cmd);
        }
    }
}
