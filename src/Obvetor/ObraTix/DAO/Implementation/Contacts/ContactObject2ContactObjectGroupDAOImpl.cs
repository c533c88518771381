/*
 * Maps the membership row that places one contact object in one contact object group. Read copies
 * both ids from a reader row, AddProcedureParams sends them back as parameters, and Clone produces
 * a fresh DAO of this type.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;
using System.Data;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    public class ContactObject2ContactObjectGroupDAOImpl : AbstractDAO<ContactObject2ContactObjectGroup>, IContactObject2ContactObjectGroupDAO
    {
        public override object Clone()
        {
            ContactObject2ContactObjectGroupDAOImpl dao = new ContactObject2ContactObjectGroupDAOImpl();
            CloneDAO<ContactObject2ContactObjectGroup>(dao);
            return dao;
        }

        /// <summary>
        /// Reads the current row as is when initialRead is false; otherwise it advances the reader
        /// first and returns false at the end of the data. No related objects are loaded here.
        /// </summary>
        public override bool Read(ContactObject2ContactObjectGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ContactObjectId = DBAccess.GetColumnValue<long>(rdr, "contact_object_id" + columnSuffix);
                o.ContactObjectGroupId = DBAccess.GetColumnValue<long>(rdr, "contact_obj_group_id" + columnSuffix);

                return true;
            }
            return false;
        }

        #region IOU settings
        /// <summary>
        /// Common entity parameters go first, then the two ids.
        /// </summary>
        protected override void AddProcedureParams(ContactObject2ContactObjectGroup o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_contact_obj_group_id", o.ContactObjectGroupId, DbType.Int64, cmd);
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONT_OBJ_2_CONT_O";
        }
        #endregion
    }
}
