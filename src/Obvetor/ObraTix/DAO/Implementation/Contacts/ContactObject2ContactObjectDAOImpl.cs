/*
 * Maps rows that link an institution contact object to a person contact object, with an optional
 * institution function id and text, between the reader and procedure parameters. Read and
 * AddProcedureParams cover the same four fields after the common entity ones, and the prefix
 * override names the procedure set.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;
using System.Data;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    public class ContactObject2ContactObjectDAOImpl : AbstractDAO<ContactObject2ContactObject>, IContactObject2ContactObjectDAO
    {
        /// <summary>
        /// Advances the reader first only when initialRead is true, and returns false when that
        /// finds no row. columnSuffix is appended to each column name. InstitutionFunctionId is
        /// read as nullable, while the two contact object ids are read as plain longs.
        /// </summary>
        public override bool Read(ContactObject2ContactObject o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.InstitutionContactObjectId = DBAccess.GetColumnValue<long>(rdr, "institution_contact_object_id" + columnSuffix);
                o.PersonContactObjectId = DBAccess.GetColumnValue<long>(rdr, "person_contact_object_id" + columnSuffix);
                o.InstitutionFunctionId = DBAccess.GetColumnValue<Nullable<long>>(rdr, "institution_function_id" + columnSuffix);
                o.InstitutionFunction = DBAccess.GetColumnValue<string>(rdr, "institution_function" + columnSuffix);

                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ContactObject2ContactObjectDAOImpl dao = new ContactObject2ContactObjectDAOImpl();
            CloneDAO<ContactObject2ContactObject>(dao);
            return dao;
        }

        #region IOU settings
        /// <summary>
        /// Adds the common entity parameters first, then the link fields in the same order Read
        /// uses.
        /// </summary>
        protected override void AddProcedureParams(ContactObject2ContactObject o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_stitution_contact_object_id", o.InstitutionContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_person_contact_object_id", o.PersonContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_institution_function_id", o.InstitutionFunctionId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_institution_function", o.InstitutionFunction, DbType.String, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONT_OBJ_2_PD_CON";
        }
        #endregion
    }
}
