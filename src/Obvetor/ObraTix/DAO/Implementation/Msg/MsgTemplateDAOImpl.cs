/*
 * Maps message template rows to MsgTemplate objects and back. Read copies one data reader row into
 * an entity, and AddProcedureParams fills stored procedure parameters from one, with AbstractDAO
 * calling both.
 */
using System;
using System.Data;

using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.Model.Entities.Msg;


namespace Obvetor.ObraTix.DAO.Implementation.Msg
{
    public class MsgTemplateDAOImpl : AbstractDAO<MsgTemplate>, IMsgTemplateDAO
    {
        public override bool Read(MsgTemplate o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true the reader is advanced first, and false is returned if no
            // row is left; when it is false, the caller has already placed the reader on the row
            // to copy.
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // columnSuffix is appended to every column name, so a suffix of "_2" reads
                // "title_2", "ou_id_2" and so on.
                o.Title = DBAccess.GetColumnValue<string>(rdr, "title" + columnSuffix);
                o.OuId = DBAccess.GetColumnValue<long?>(rdr, "ou_id" + columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                o.Value = DBAccess.GetColumnValue<string>(rdr, "value" + columnSuffix);
                // Only "Y", in either case, sets Editable; "N", any other text or a null column
                // gives false.
                o.Editable = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_editable" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            MsgTemplateDAOImpl msgtemplatedaoimpl = new MsgTemplateDAOImpl();
            CloneDAO(msgtemplatedaoimpl);
            return msgtemplatedaoimpl;
        }

        #region "Procedures"


        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_MSG_TEMPLATES";
        }

        protected override void AddProcedureParams(MsgTemplate o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_title", o.Title, DbType.String, cmd);
            DBAccess.AddParameter("p_ou_id", o.OuId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            DBAccess.AddParameter("p_value", o.Value, DbType.String, cmd);
            DBAccess.AddParameter("p_f_editable", o.Editable, cmd);
        }
        #endregion "Procedures"

    }

}
