/*
 * Maps records that tie a disabled contact object to an optional person contact object and an
 * optional institution contact object. Read loads only the three ids and clears the matching
 * object references. AddProcedureParams sends the same ids back after the common entity
 * parameters.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;
using System.Data;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    public class ContactObjectDisabledDAOImpl : AbstractDAO<ContactObjectDisabled>, IContactObjectDisabledDAO
    {
        public override bool Read(ContactObjectDisabled o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // Both owner ids are nullable, so a record may carry either, both or neither of
                // them. Only the disabled contact object id is read as a plain long.
                o.PersonContactObjectId = DBAccess.GetColumnValue<Nullable<long>>(rdr, "person_contact_object_id" + columnSuffix);
                o.InstitutionContactObjectId = DBAccess.GetColumnValue<Nullable<long>>(rdr, "institution_contact_object_id" + columnSuffix);
                o.DisabledContactObjectId = DBAccess.GetColumnValue<long>(rdr, "disabled_contact_object_id" + columnSuffix);

                // References are reset so a reused instance does not keep objects loaded for an
                // earlier row.
                o.PersonContactObject = null;
                o.InstitutionContactObject = null;
                o.DisabledContactObject = null;
                

                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ContactObjectDisabledDAOImpl dao = new ContactObjectDisabledDAOImpl();
            CloneDAO<ContactObjectDisabled>(dao);
            return dao;
        }

        #region IOU settings
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_DISABLED";
        }

        /// <summary>
        /// The ids follow the common entity parameters, and null owner ids are passed as null.
        /// </summary>
        protected override void AddProcedureParams(ContactObjectDisabled o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_person_contact_object_id", o.PersonContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_stitution_contact_object_id", o.InstitutionContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_disabled_contact_object_id", o.DisabledContactObjectId, DbType.Int64, cmd);

        }
        #endregion
    }
}
