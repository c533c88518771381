/*
 * Maps the contact-to-KOG link entity between database rows and stored procedures. Read fills an
 * entity from the current reader row. AddProcedureParams passes the same three ids to the insert,
 * update and delete procedures, whose names start with the prefix from GetIOUProcedurePrefix.
 */
namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    using System.Data;

    using Obvetor.ObraTix.DAO.Abstract;
    using Obvetor.ObraTix.DAO.Facade;
    using Obvetor.ObraTix.DAO.Facade.Contacts;
    using Obvetor.ObraTix.Model.Entities.Contacts;

    public class Contact2KOGDAOImpl : AbstractDAO<Contact2KOG>, IContact2KOGDAO
    {
        public override bool Read(Contact2KOG o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            // When initialRead is true, this method advances the reader itself and returns false
            // for an empty result; when false, the caller has already put the reader on a row.
            if (initialRead && !rdr.Read())
                return false;

            this.ReadEntityFromReader(o, rdr, columnSuffix);

            // columnSuffix is appended to every column name, so with suffix "_c" this reads
            // contact_id_c; one joined row can then carry columns for several entities.
            o.ContactId = this.DBAccess.GetColumnValue<long>(rdr, "contact_id" + columnSuffix);
            o.KogId = this.DBAccess.GetColumnValue<long>(rdr, "kog_id" + columnSuffix);
            o.KogLinkDictId = this.DBAccess.GetColumnValue<long>(rdr, "kog_link_dict_id" + columnSuffix);

            /* set all navigation stuff to null(our AutoSave will not save these, and based on state, eager fetch will re-read whats needed) */
            o.Contact = null;

            return true;
        }

        public override object Clone()
        {
            var newDAO = new Contact2KOGDAOImpl();
            this.CloneDAO<Contact2KOG>(newDAO);

            return newDAO;
        }

        /// <summary>
        /// Returns the prefix for Insert, Update and Delete procedures.
        /// </summary>
        /// <returns>The procedure prefix(example "SWD_LANGUAGES")</returns>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONTACTS_2_KOG";
        }

        protected override void AddProcedureParams(Contact2KOG o, IDbCommand cmd)
        {
            // The shared entity parameters go in first, and the three ids follow as Int64.
            this.AddProcedureEntityParams(o, cmd);

            this.DBAccess.AddParameter("p_contact_id", o.ContactId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_kog_id", o.KogId, DbType.Int64, cmd);
            this.DBAccess.AddParameter("p_kog_link_dict_id", o.KogLinkDictId, DbType.Int64, cmd);
        }
    }
}
