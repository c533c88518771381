/*
 * Reads, saves and binds contact rows for the data-access layer. Read maps one reader row onto a
 * Contact, and AddProcedureParams maps the same fields back onto command parameters in matching
 * order. UpdateNet chains the save of an attached Contact2KOG record into the caller's
 * transaction. GetContact2KOG opens its own connection, runs a direct query, and releases the
 * reader, command and connection in a finally block whatever the outcome.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;
using System.Data;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    public class ContactDAOImpl : AbstractDAO<Contact>, IContactDAO
    {
        /// <summary>
        /// Looks up the live (f_deleted = 'N') Contact2KOG row for the given contact's Id and
        /// returns null when there is none. Only the first row is read, so any further live rows
        /// are ignored. The record that is found gets its Contact set to the passed object rather
        /// than reloaded.
        /// </summary>
        public Contact2KOG GetContact2KOG(Contact contact)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                const string sql = "SELECT * FROM swd_pd_contacts_2_kog WHERE contact_id = @id AND f_deleted = 'N'";
                command = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", contact.Id, DbType.Int64, command);
                reader = DBAccess.GetReader(command);

                Contact2KOG copy = new Contact2KOG();
                if (reader.Read())
                {
                    copy.Read(reader);
                    copy.Contact = contact;
                }
                else
                {
                    // With no matching row, the prebuilt instance is discarded so the caller can
                    // test the result for null.
                    copy = null;
                }
                return copy;
            }
            finally
            {
                if (reader != null) // zatvaramo resource-e
                    reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Fills o from the reader's current row. With initialRead true the reader is advanced
        /// first, and false is returned if no row remains. With initialRead false the caller has
        /// already positioned the reader and the row is read without a check. columnSuffix is
        /// appended to every column name, so a suffix of "_c" reads "value_c", "latitude_c" and so
        /// on.
        /// </summary>
        public override bool Read(Contact o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                // Common entity columns are read by the base helper before the contact-specific
                // ones.
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.ContactObjectId = DBAccess.GetColumnValue<long>(rdr, "contact_object_id" + columnSuffix);
                o.TypeId = DBAccess.GetColumnValue<long>(rdr, "contact_type_cat_id" + columnSuffix);
                o.SubTypeId = DBAccess.GetColumnValue<long>(rdr, "contact_subtype_cat_id" + columnSuffix);
                o.CountryDialCodeId = DBAccess.GetColumnValue<Nullable<long>>(rdr, "country_dial_id" + columnSuffix);
                // Only "Y" in any case sets the flag: "y" gives true, while "N", any other text or
                // a null column gives false.
                o.MainContact = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_main_contact" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                o.ContactValue = DBAccess.GetColumnValue<string>(rdr, "value" + columnSuffix);
                o.ExtraValue = DBAccess.GetColumnValue<string>(rdr, "value_2" + columnSuffix);
                o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
                o.DisplayOrder = DBAccess.GetColumnValue<short>(rdr, "display_order" + columnSuffix);
                o.AdmElementId = DBAccess.GetColumnValue<Nullable<long>>(rdr, "adm_id" + columnSuffix);
                o.PostalCode = DBAccess.GetColumnValue<string>(rdr, "adm_postal_code" + columnSuffix);
                o.Delegature = DBAccess.GetColumnValue<string>(rdr, "adm_delegature_name" + columnSuffix);
                o.Locality = DBAccess.GetColumnValue<string>(rdr, "adm_locality" + columnSuffix);
                o.Subcity = DBAccess.GetColumnValue<string>(rdr, "adm_subcity_name" + columnSuffix);
                o.Street = DBAccess.GetColumnValue<string>(rdr, "adm_street" + columnSuffix);
                o.Longitude = DBAccess.GetColumnValue<double>(rdr, "longitude" + columnSuffix);
                o.Latitude = DBAccess.GetColumnValue<double>(rdr, "latitude" + columnSuffix);
                o.BuildingNumber = DBAccess.GetColumnValue<string>(rdr, "kog_building_number" + columnSuffix);
                o.ApartmentNumber = DBAccess.GetColumnValue<string>(rdr, "kog_apartment_number" + columnSuffix);
                o.KOGObjectName = DBAccess.GetColumnValue<string>(rdr, "kog_object_name" + columnSuffix);
                o.Floor = DBAccess.GetColumnValue<string>(rdr, "kog_floor" + columnSuffix);
                o.FloorLevel = DBAccess.GetColumnValue<Nullable<short>>(rdr, "kog_floor_level" + columnSuffix);
                // Related objects are cleared so an instance reused for another row does not keep
                // links loaded for the previous one.
                o.ContactObject = null;
                o.Contact2KOG = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the contact through the base, then saves the Contact2KOG in the same transaction
        /// if one has been set. Because &amp;= does not short-circuit, the child save still runs
        /// when the base save failed, and the result is true only when both succeed.
        /// </summary>
        public override bool UpdateNet(Contact o, IDbTransaction transaction)
        {
            bool success = base.UpdateNet(o, transaction);
            if (o.IsContact2KOGSet())
                success &= o.Contact2KOG.SaveNet(transaction);
            return success;
        }

        /// <summary>
        /// Creates a new instance of this concrete type and passes it to CloneDAO to be filled in.
        /// </summary>
        public override object Clone()
        {
            ContactDAOImpl dao = new ContactDAOImpl();
            CloneDAO<Contact>(dao);
            return dao;
        }

        #region IOU settings
        /// <summary>
        /// Binds the contact's fields as p_-prefixed parameters after the common entity parameters,
        /// mirroring the columns Read uses. Nullable values such as CountryDialCodeId and
        /// FloorLevel can be passed as null.
        /// </summary>
        protected override void AddProcedureParams(Contact o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_contact_type_cat_id", o.TypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_contact_subtype_cat_id", o.SubTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_country_dial_id", o.CountryDialCodeId, DbType.Int64, cmd);
            // The boolean flag goes through the AddParameter overload that takes no DbType, unlike
            // every other parameter here.
            DBAccess.AddParameter("p_f_main_contact", o.MainContact, cmd);
            DBAccess.AddParameter("p_value", o.ContactValue, DbType.String, cmd);
            DBAccess.AddParameter("p_value_2", o.ExtraValue, DbType.String, cmd);
            DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
            DBAccess.AddParameter("p_display_order", o.DisplayOrder, DbType.Int16, cmd);
            DBAccess.AddParameter("p_adm_id", o.AdmElementId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_adm_postal_code", o.PostalCode, DbType.String, cmd);
            DBAccess.AddParameter("p_adm_delegature_name", o.Delegature, DbType.String, cmd);
            DBAccess.AddParameter("p_adm_locality", o.Locality, DbType.String, cmd);
            DBAccess.AddParameter("p_adm_subcity_name", o.Subcity, DbType.String, cmd);
            DBAccess.AddParameter("p_adm_street", o.Street, DbType.String, cmd);
            DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_kog_building_number", o.BuildingNumber, DbType.String, cmd);
            DBAccess.AddParameter("p_kog_apartment_number", o.ApartmentNumber, DbType.String, cmd);
            DBAccess.AddParameter("p_kog_object_name", o.KOGObjectName, DbType.String, cmd);
            DBAccess.AddParameter("p_kog_floor", o.Floor, DbType.String, cmd);
            DBAccess.AddParameter("p_kog_floor_level", o.FloorLevel, DbType.Int16, cmd);
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "swd_pd_contacts";
        }
        #endregion
    }
}
