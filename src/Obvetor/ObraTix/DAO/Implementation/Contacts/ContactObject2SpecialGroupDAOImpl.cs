/*
 * Maps the link between a contact object and a special group to and from the database. Read takes
 * both ids from the current reader row, under the column suffix it is given. AddProcedureParams
 * writes the same two ids for the insert, update and delete procedures named by
 * GetIOUProcedurePrefix.
 */
namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.Contacts;
    using Obvetor.ObraTix.Model.Entities.Contacts;

    public class ContactObject2SpecialGroupDAOImpl : AbstractDAO<ContactObject2SpecialGroup>, IContactObject2SpecialGroupDAO
    {
        public override bool Read(ContactObject2SpecialGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // If initialRead is false, the reader must already sit on the row to map; if true, an
            // empty reader makes the method return false without touching the entity.
            if (initialRead && !rdr.Read())
                return false;

            // The inherited entity columns are read before this type's own ones, using the same
            // suffix.
            this.ReadEntityFromReader(o, rdr, columnSuffix);

            o.SpecialGroupId = this.DBAccess.GetColumnValue<long>(rdr, "special_group_id" + columnSuffix);
            o.ContactObjectId = this.DBAccess.GetColumnValue<long>(rdr, "contact_object_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.ContactObject = null;

            return true;
        }

        public override object Clone()
        {
            var newDAO = new ContactObject2SpecialGroupDAOImpl();
            // The new DAO is handed to CloneDAO with this instance as the source, and it comes
            // back typed as object to match the Clone signature.
            this.CloneDAO<ContactObject2SpecialGroup>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONTACTS_SPECIAL_";
        }

        protected override void AddProcedureParams(ContactObject2SpecialGroup o, IDbCommand cmd)
        {
            this.AddProcedureEntityParams(o, cmd);

            // Parameter names are p_ plus the column names that Read uses, so a new field must be
            // added to both methods to keep reads and writes matched.
            this.DBAccess.AddParameter("p_special_group_id", o.SpecialGroupId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
        }
    }
}
