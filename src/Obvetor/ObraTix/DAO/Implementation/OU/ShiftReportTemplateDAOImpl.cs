/*
 * Maps shift report templates, each a name and a text, between database rows and
 * ShiftReportTemplate entities. Read fills an entity from a row, and AddProcedureParams and
 * GetIOUProcedurePrefix supply the parameters and prefix for the stored procedures that write
 * them.
 */
using System;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.OU
{
    /// <summary>
    /// Implementacja interface'u IShiftReportTemplateDAO.
    /// </summary>
    [Serializable()]
    public class ShiftReportTemplateDAOImpl : AbstractDAO<ShiftReportTemplate>, IShiftReportTemplateDAO
    {
        /// <see cref="AbstractEntity.Clone()"/>
        public override object Clone()
        {
            ShiftReportTemplateDAOImpl result = new ShiftReportTemplateDAOImpl();
            this.CloneDAO<ShiftReportTemplate>(result);
            return result;
        }

        /// <see cref="AbstractDAO.Read(AbstractEntity, IDataReader, bool, string)"/> 
        public override bool Read(ShiftReportTemplate o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // The reader is advanced here only when initialRead is true, and false is returned on
            // an empty result. Otherwise the method reads the row the caller has already moved to.
            if (initialRead) { if (!rdr.Read()) return false; }

            ReadEntityFromReader(o, rdr, columnSuffix);

            o.TplName = this.DBAccess.GetColumnValue<string>(rdr, "tpl_name" + columnSuffix);
            o.TplText = this.DBAccess.GetColumnValue<string>(rdr, "tpl_text" + columnSuffix);

            return true;
        }

        /// <see cref="AbstractDAO.GetIOUProcedurePrefix()"/>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_SUM_SHIFT_REPORTS_TP";
        }

        /// <see cref="AbstractDAO.AddProcedureParams(AbstractEntity, IDbCommand)"/>
        protected override void AddProcedureParams(ShiftReportTemplate o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);

            // Both strings go as DbType.String, after the base entity parameters, under the same
            // names as the columns Read uses with p_ in front.
            this.DBAccess.AddParameter("p_tpl_name", o.TplName, DbType.String, cmd);
            this.DBAccess.AddParameter("p_tpl_text", o.TplText, DbType.String, cmd);
        }
    }
}
