/*
 * Maps an SMS template, with its text, name and default flag, between reader rows and the entity,
 * and builds the p_ parameters that the inherited write path uses.
 */
using System;
using System.Data;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.DAO.Facade.SMS;
using Obvetor.ObraTix.DAO.Abstract;

namespace Obvetor.ObraTix.DAO.Implementation.SMS
{
    public class SMSTemplateDAOImpl : AbstractDAO<SMSTemplate>, ISMSTemplateDAO
    {
        public override bool Read(SMSTemplate o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (initialRead && !rdr.Read())
            {
                return false;
            }

            ReadEntityFromReader(o, rdr, columnSuffix);
            o.Template = DBAccess.GetColumnValue<String>(rdr, "template" + columnSuffix);
            o.Name = DBAccess.GetColumnValue<String>(rdr, "name" + columnSuffix);
            // Only the exact char 'Y' makes the template default; any other char, lower-case 'y'
            // included, gives false.
            o.IsDefault = DBAccess.GetColumnValue<char>(rdr, "f_default" + columnSuffix).Equals('Y');

            return true;
        }

        /// <summary>
        /// Clones the DAO through CloneDAO, not a template.
        /// </summary>
        public override Object Clone()
        {
            SMSTemplateDAOImpl objectToReturn = new SMSTemplateDAOImpl();
            CloneDAO(objectToReturn);
            return objectToReturn;
        }

        protected override String GetIOUProcedurePrefix()
        {
            return "SWD_SMS_TEMPLATE";
        }

        /// <summary>
        /// Parameters mirror the columns Read uses; IsDefault goes out as a bool through the
        /// overload without a DbType.
        /// </summary>
        protected override void AddProcedureParams(SMSTemplate o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_template", o.Template, DbType.String, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            DBAccess.AddParameter("p_f_default", o.IsDefault, cmd);
        }
    }
}
