/*
 * Loads and saves contact objects and the records hanging off them, using DBAccess for
 * connections, commands, parameters and column reads. Each getter opens its own connection, runs
 * one query filtered by the object's Id with soft-deleted rows (f_deleted = 'N') excluded, maps
 * the rows into entities, and disposes reader, command and connection in its finally block. Read
 * and ReadByBsisId share InternalRead, which fills the object with its contacts and KOG links from
 * one joined query. The Read override maps a single row and clears the cached related data.
 * UpdateNet and UpdateNetAfterDeletion save the object and then its related records inside the
 * caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    /// <summary>
    /// Data access class for ContactObject; the base class supplies generic create/update handling,
    /// and this class adds column mapping, procedure parameters and the related-record queries.
    /// </summary>
    public class ContactObjectDAOImpl: Abstract.AbstractDAO<ContactObject>, IContactObjectDAO
    {
        #region Overrides of AbstractEntityDAO

        /// <summary>
        /// Builds a new instance of this concrete type and passes it to CloneDAO, so the copy comes
        /// back as a ContactObjectDAOImpl and not as the base type.
        /// </summary>
        public override object Clone()
        {
            ContactObjectDAOImpl dao = new ContactObjectDAOImpl();
            CloneDAO(dao);
            return dao;
        }

        #endregion

        #region IContactObjectDAO Members

        /// <summary>
        /// Returns the MPK record linked to the object, or null when there is no undeleted row; if
        /// several rows match, only the first one read is used.
        /// </summary>
        public ContactObjectMPK GetContactObjectMPK(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = "SELECT * FROM swd_pd_contact_objects_mpk WHERE contact_object_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                ContactObjectMPK mpk = new ContactObjectMPK();
                // Read returning false means no matching row, and the caller gets null instead of
                // an empty MPK entity.
                if (rdr.Read())
                {
                    mpk.Read(rdr);
                    // Sets the back-reference to the passed instance and not to a reloaded one, so
                    // the caller's object graph stays connected.
                    mpk.ContactObject = contactObject;
                }
                else
                {
                    mpk = null;
                }

                return mpk;
            }
            finally
            {
                // rdr is still null if GetReader threw, so the check keeps Dispose from being
                // called on it.
                if (rdr != null) 
                { 
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Same pattern as GetContactObjectMPK, but the key column here is
        /// disabled_contact_object_id; the result is null when no undeleted row exists.
        /// </summary>
        public ContactObjectDisabled GetContactObjectDisabled(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = "SELECT * FROM swd_pd_disabled WHERE disabled_contact_object_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                ContactObjectDisabled disabled = new ContactObjectDisabled();
                if (rdr.Read())
                {
                    disabled.Read(rdr);
                    disabled.DisabledContactObject = contactObject;
                }
                else
                {
                    disabled = null;
                }

                return disabled;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the special-group assignment of the object, or null when none is stored; only
        /// the first matching row is mapped.
        /// </summary>
        public ContactObject2SpecialGroup GetContactObject2SpecialGroup(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = "SELECT * FROM swd_pd_contacts_special_groups WHERE contact_object_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                ContactObject2SpecialGroup ttw = new ContactObject2SpecialGroup();
                if (rdr.Read())
                {
                    ttw.Read(rdr);
                    ttw.ContactObject = contactObject;
                }
                else
                {
                    ttw = null;
                }

                return ttw;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns every undeleted link row between the object and its groups, each pointing back
        /// to the passed object; the result is an empty list, never null, when there are none.
        /// </summary>
        public List<ContactObject2ContactObjectGroup> GetContactObject2ContactObjectGroupList(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = "SELECT * FROM swd_pd_cont_obj_2_cont_obj_grp WHERE contact_object_id = @id AND f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<ContactObject2ContactObjectGroup> coco2cogList = new List<ContactObject2ContactObjectGroup>();
                while (rdr.Read())
                {
                    ContactObject2ContactObjectGroup coco2cog = new ContactObject2ContactObjectGroup();
                    coco2cog.Read(rdr);
                    coco2cog.ContactObject = contactObject;
                    coco2cogList.Add(coco2cog);
                }

                return coco2cogList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the group entities themselves, not the link rows; the join drops a group when
        /// either the link or the group is soft-deleted.
        /// </summary>
        public List<ContactObjectGroup> GetContactObjectGroupList(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = "SELECT cog.* FROM swd_pd_cont_obj_2_cont_obj_grp co2cog\r\n" +
                    "                    JOIN swd_pd_contact_obj_groups cog ON cog.id = co2cog.contact_obj_group_id AND cog.f_deleted = 'N'\r\n" +
                    "                    WHERE co2cog.contact_object_id = @id AND co2cog.f_deleted = 'N'";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                // The groups get no back-reference to the contact object, unlike the link rows in
                // the method above.
                List<ContactObjectGroup> cogList = new List<ContactObjectGroup>();
                while (rdr.Read())
                {
                    ContactObjectGroup cog = new ContactObjectGroup();
                    cog.Read(rdr);
                    cogList.Add(cog);
                }

                return cogList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Loads all undeleted contacts of the object together with their KOG link in one query,
        /// instead of running a second query for each contact.
        /// </summary>
        public List<Model.Entities.Contacts.Contact> GetContactList(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // Columns are aliased with _1 for the contact and _2 for the KOG link so both
                // entities can read their own fields from the same row. The LEFT JOIN keeps
                // contacts that have no link, with ID_2 null. ORDER BY ID_1 keeps all rows of one
                // contact next to each other, which the loop below relies on.
                string sql = @"SELECT
                        C.ID AS ID_1,
                        C.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_1,
                        C.CONTACT_TYPE_CAT_ID AS CONTACT_TYPE_CAT_ID_1,
                        C.CONTACT_SUBTYPE_CAT_ID AS CONTACT_SUBTYPE_CAT_ID_1,
                        C.F_MAIN_CONTACT AS F_MAIN_CONTACT_1,
                        C.""VALUE"" AS VALUE_1,
                        C.DESCRIPTION AS DESCRIPTION_1,
                        C.ADM_ID AS ADM_ID_1,
                        C.ADM_POSTAL_CODE AS ADM_POSTAL_CODE_1,
                        C.ADM_DELEGATURE_NAME AS ADM_DELEGATURE_NAME_1,
                        C.ADM_LOCALITY AS ADM_LOCALITY_1,
                        C.ADM_SUBCITY_NAME AS ADM_SUBCITY_NAME_1,
                        C.ADM_STREET AS ADM_STREET_1,
                        C.LATITUDE AS LATITUDE_1,
                        C.LONGITUDE AS LONGITUDE_1,
                        C.KOG_BUILDING_NUMBER AS KOG_BUILDING_NUMBER_1,
                        C.KOG_APARTMENT_NUMBER AS KOG_APARTMENT_NUMBER_1,
                        C.KOG_OBJECT_NAME AS KOG_OBJECT_NAME_1,
                        C.REC_VER_NO AS REC_VER_NO_1,
                        C.CREATED AS CREATED_1,
                        C.CREATOR_ID AS CREATOR_ID_1,
                        C.MODIFIED AS MODIFIED_1,
                        C.MODIFIER_ID AS MODIFIER_ID_1,
                        C.F_DELETED AS F_DELETED_1,
                        C.REC_OWNER AS REC_OWNER_1,
                        C.DISPLAY_ORDER AS DISPLAY_ORDER_1,
                        C.VALUE_2 AS VALUE_2_1,
                        C.COUNTRY_DIAL_ID AS COUNTRY_DIAL_ID_1,
                        C.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        C.KOG_FLOOR AS KOG_FLOOR_1,
                        C.KOG_FLOOR_LEVEL AS KOG_FLOOR_LEVEL_1,
                        C2K.ID AS ID_2,
                        C2K.CONTACT_ID AS CONTACT_ID_2,
                        C2K.KOG_ID AS KOG_ID_2,
                        C2K.KOG_LINK_DICT_ID AS KOG_LINK_DICT_ID_2,
                        C2K.REC_VER_NO AS REC_VER_NO_2,
                        C2K.CREATED AS CREATED_2,
                        C2K.CREATOR_ID AS CREATOR_ID_2,
                        C2K.MODIFIED AS MODIFIED_2,
                        C2K.MODIFIER_ID AS MODIFIER_ID_2,
                        C2K.F_DELETED AS F_DELETED_2,
                        C2K.REC_OWNER AS REC_OWNER_2,
                        C2K.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2
                    FROM SWD_PD_CONTACTS C
                    LEFT JOIN SWD_PD_CONTACTS_2_KOG C2K ON C2K.CONTACT_ID = C.ID AND C2K.F_DELETED = 'N'
                    WHERE C.CONTACT_OBJECT_ID = @id AND C.F_DELETED = 'N'
                    ORDER BY ID_1, ID_2";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<Model.Entities.Contacts.Contact> contactList = new List<Model.Entities.Contacts.Contact>();
                // Holds the contact built from the latest group of rows, so the following rows for
                // the same ID_1 attach their KOG link to it.
                Model.Entities.Contacts.Contact contact = null;
                while (rdr.Read())
                {
                    // When AddFromJoin returns true for the id_1 column, a new Contact is built
                    // from the _1 columns and added; otherwise the row is treated as belonging to
                    // the current contact.
                    if (Abstract.AbstractDAO<Model.Entities.Contacts.Contact>.AddFromJoin(contact, rdr, "id_1", DBAccess))
                    {
                        contact = new Model.Entities.Contacts.Contact();
                        contact.Read(rdr, "_1");
                        contact.ContactObject = contactObject;
                        contactList.Add(contact);
                    }

                    // The contact != null guard stops a KOG link from being mapped before any
                    // contact exists. Each mapped link replaces contact.Contact2KOG, so a contact
                    // holds a single link; with rows ordered by ID_2, a contact with link ids 5
                    // and 9 ends up holding 9.
                    if (contact != null && Abstract.AbstractDAO<Contact2KOG>.AddFromJoin(null, rdr, "id_2", DBAccess))
                    {
                        Contact2KOG c2k = new Contact2KOG();
                        c2k.Read(rdr, "_2");
                        c2k.Contact = contact;
                        contact.Contact2KOG = c2k;
                    }
                }

                return contactList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the link rows between persons and institutions from the side of the given
        /// object; the kind decides which column is matched against Id.
        /// </summary>
        public List<ContactObject2ContactObject> GetContactObject2ContactObjectList(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = string.Empty;
                // An institution is matched on institution_contact_object_id, and the join to
                // swd_pd_contact_objects drops links whose person side is soft-deleted.
                if (contactObject.ContactObjectKind == ContactObjectKinds.Institution)
                {
                    sql = "SELECT co2co.* FROM swd_pd_cont_obj_2_pd_cont_obj co2co\r\n" +
                        "                        JOIN swd_pd_contact_objects co ON co.id = co2co.person_contact_object_id\r\n" +
                        "                        WHERE co2co.institution_contact_object_id = @id AND co2co.f_deleted = 'N' AND co.f_deleted = 'N'";
                }
                else if (contactObject.ContactObjectKind == ContactObjectKinds.Person || contactObject.ContactObjectKind == ContactObjectKinds.Other)
                {
                    sql = "SELECT co2co.* FROM swd_pd_cont_obj_2_pd_cont_obj co2co\r\n" +
                        "                        JOIN swd_pd_contact_objects co ON co.id = co2co.institution_contact_object_id\r\n" +
                        "                        WHERE co2co.person_contact_object_id = @id AND co2co.f_deleted = 'N' AND co.f_deleted = 'N'";
                }
                else
                {
                    // Any other kind returns an empty list without a query; cmd is never created
                    // on this path, which is why the finally block checks cmd for null.
                    return new List<ContactObject2ContactObject>();
                }
                
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<ContactObject2ContactObject> coco2cocoList = new List<ContactObject2ContactObject>();
                while (rdr.Read())
                {
                    ContactObject2ContactObject coco2coco = new ContactObject2ContactObject();
                    coco2coco.Read(rdr);
                    // The passed object is set as the institution or the person side according to
                    // its own kind, so the reference on the matched side points at the caller's
                    // instance.
                    if (contactObject.ContactObjectKind == ContactObjectKinds.Institution)
                    {
                        coco2coco.InstitutionContactObject = contactObject;
                    }
                    else if (contactObject.ContactObjectKind == ContactObjectKinds.Person)
                    {
                        coco2coco.PersonContactObject = contactObject;
                    }

                    coco2cocoList.Add(coco2coco);
                }

                return coco2cocoList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the counterpart contact objects themselves (persons of an institution, or
        /// institutions of a person or Other object), with the same direction rules as
        /// GetContactObject2ContactObjectList.
        /// </summary>
        public List<ContactObject> GetContactObjectList(ContactObject contactObject)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                string sql = string.Empty;
                if (contactObject.ContactObjectKind == ContactObjectKinds.Institution)
                {
                    // The LEFT JOIN to swd_ou_address adds bound_ou_id, which the Read override
                    // maps to BoundOUId; an object with no undeleted address row still appears,
                    // with a null bound_ou_id. An object with several address rows appears once
                    // per row.
                    sql = "SELECT co.*, oa.ou_id bound_ou_id\r\n" +
                        "                        FROM swd_pd_cont_obj_2_pd_cont_obj co2co\r\n" +
                        "                        JOIN swd_pd_contact_objects co ON co.id = co2co.person_contact_object_id AND co.f_deleted = 'N'\r\n" +
                        "                        LEFT JOIN swd_ou_address oa ON oa.contact_object_id = co.id AND oa.f_deleted = 'N'\r\n" +
                        "                        WHERE co2co.institution_contact_object_id = @id AND co2co.f_deleted = 'N'";
                }
                else if (contactObject.ContactObjectKind == ContactObjectKinds.Person || contactObject.ContactObjectKind == ContactObjectKinds.Other)
                {
                    sql = "SELECT co.*, oa.ou_id bound_ou_id\r\n" +
                        "                        FROM swd_pd_cont_obj_2_pd_cont_obj co2co\r\n" +
                        "                        JOIN swd_pd_contact_objects co ON co.id = co2co.institution_contact_object_id AND co.f_deleted = 'N'\r\n" +
                        "                        LEFT JOIN swd_ou_address oa ON oa.contact_object_id = co.id AND oa.f_deleted = 'N'\r\n" +
                        "                        WHERE co2co.person_contact_object_id = @id AND co2co.f_deleted = 'N'";
                }
                else
                {
                    // Unsupported kinds give an empty list and skip the database, same as the
                    // method above.
                    return new List<ContactObject>();
                }
                
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", contactObject.Id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                List<ContactObject> coList = new List<ContactObject>();
                while (rdr.Read())
                {
                    // Each counterpart is a new entity without back-references; its contact list
                    // and other related data are not loaded here.
                    ContactObject co = new ContactObject();
                    co.Read(rdr);
                    coList.Add(co);
                }

                return coList;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                cn.Dispose();
            }
        }

        #endregion

        #region Overrides of AbstractDAO<ContactObject>

        /// <summary>
        /// Loads the object by its primary key through the shared joined query; returns false when
        /// no row matches the Id.
        /// </summary>
        public override bool Read(ContactObject o)
        {
            return InternalRead(o, "CO.ID = @id", o.Id);
        }

        /// <summary>
        /// Looks the object up by BsisPersonId instead of Id; when BsisPersonId has no value it
        /// returns false without touching the database.
        /// </summary>
        public bool ReadByBsisId(ContactObject o)
        {
            if (o.BsisPersonId.HasValue)
            {
                return InternalRead(o, "CO.BSIS_ID = @id", o.BsisPersonId.Value);
            }
            return false;
        }

        /// <summary>
        /// Maps one row into o. When initialRead is true the reader is advanced first and false is
        /// returned if no row is left; when false the caller has already positioned it.
        /// columnSuffix is appended to every column name, e.g. "_1" turns "name" into "name_1" as
        /// aliased in InternalRead.
        /// </summary>
        public override bool Read(ContactObject o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                // The stored value is read as short and narrowed through byte before the enum
                // cast, so it must fit the byte range; a stored 2 becomes ContactObjectKinds value
                // 2.
                o.ContactObjectKind = (ContactObjectKinds)(byte)DBAccess.GetColumnValue<short>(rdr, "contact_object_kind" + columnSuffix);
                o.AcademicTitleId = DBAccess.GetColumnValue<long?>(rdr, "academic_title_cat_id" + columnSuffix);
                o.RankId = DBAccess.GetColumnValue<long?>(rdr, "work_title_cat_id" + columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                o.FirstName = DBAccess.GetColumnValue<string>(rdr, "first_name" + columnSuffix);
                o.Surname = DBAccess.GetColumnValue<string>(rdr, "surname" + columnSuffix);
                o.PersonalDataSource = DBAccess.GetColumnValue<string>(rdr, "personal_data_source" + columnSuffix);
                o.SubTypeId = DBAccess.GetColumnValue<long?>(rdr, "contact_object_subtype_id" + columnSuffix);
                // bound_ou_id comes from the address join, not from the contact objects table; the
                // queries in this class that feed this method all select it under that alias.
                o.BoundOUId = DBAccess.GetColumnValue<long?>(rdr, "bound_ou_id" + columnSuffix);
                o.BsisPersonId = DBAccess.GetColumnValue<long?>(rdr, "bsis_id" + columnSuffix);
                o.Pesel = DBAccess.GetColumnValue<string>(rdr, "pesel" + columnSuffix);
                o.Nip = DBAccess.GetColumnValue<string>(rdr, "nip" + columnSuffix);
                o.EuNip = DBAccess.GetColumnValue<string>(rdr, "eu_nip" + columnSuffix);
                o.Regon = DBAccess.GetColumnValue<string>(rdr, "regon" + columnSuffix);
                o.PersonalDataDate = DBAccess.GetColumnValue<DateTime?>(rdr, "personal_data_date" + columnSuffix);
                // Only "Y" in any case counts as true: "y" gives true, while "N", any other text
                // or NULL give false.
                o.PersonalDataCollectOk = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_personal_data_collect_ok" + columnSuffix),
                    System.StringComparison.OrdinalIgnoreCase);

                // The related collections and single records are reset so that none loaded for a
                // previous row remain attached to o; InternalRead therefore assigns its new
                // ContactList only after this call.
                o.ContactList = null;
                o.ContactObject2ContactObjectGroupList = null;
                o.ContactObject2ContactObjectList = null;
                o.ContactObjectGroupList = null;
                o.ContactObjectList = null;
                o.ContactObjectMPK = null;
                o.ContactObjectDisabled = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the base update first, then saves the MPK, disabled and special-group records only
        /// when each is set on o, all in the same transaction. The &amp;= operator evaluates its
        /// right side every time, so every set record is still saved after an earlier failure, and
        /// the result is true only if every step succeeded.
        /// </summary>
        public override bool UpdateNet(ContactObject o, IDbTransaction transaction)
        {
            bool success = base.UpdateNet(o, transaction);
            if (o.IsContactObjectMPKSet())
            {
                success &= o.ContactObjectMPK.SaveNet(transaction);
            }
            if (o.IsContactObjectDisabledSet())
            {
                success &= o.ContactObjectDisabled.SaveNet(transaction);
            }
            if (o.IsContactObject2SpecialGroupSet())
            {
                success &= o.ContactObject2SpecialGroup.SaveNet(transaction);
            }

            return success;
        }

        /// <summary>
        /// Creates o first when its state is esNew, then runs UpdateNetAfterDeletion in the same
        /// transaction; success accumulates across both steps.
        /// </summary>
        public bool SaveNetAfterDeletion(ContactObject o, IDbTransaction transaction)
        {
            bool success = true;
            if (o.State == ContactObject.EntityState.esNew)
            {
                success &= Create(o, transaction);
            }

            success &= UpdateNetAfterDeletion(o, transaction);
            return success;
        }

        /// <summary>
        /// Saves the object through UpdateNet and, only if that succeeded, saves its contacts,
        /// group links and person/institution links.
        /// </summary>
        public bool UpdateNetAfterDeletion(ContactObject o, IDbTransaction transaction)
        {
            bool success = UpdateNet(o, transaction);
            if (success)
            {
                // Only collections that are set are saved, so lists never loaded (such as those
                // cleared by Read) are left alone rather than treated as empty.
                if (o.IsContactListSet())
                {
                    foreach (Model.Entities.Contacts.Contact contact in o.ContactList)
                    {
                        // A child is saved only when o is new or the current database is the
                        // record owner; otherwise the loop skips every item and success stays
                        // unchanged.
                        if (o.State == ContactObject.EntityState.esNew || o.IsCurrentDBRecOwner())
                        {
                            success &= contact.SaveNet(transaction);
                        }
                    }
                }

                if (o.IsContactObject2ContactObjectGroupListSet())
                {
                    foreach (ContactObject2ContactObjectGroup coco2cog in o.ContactObject2ContactObjectGroupList)
                    {
                        if (o.State == ContactObject.EntityState.esNew || o.IsCurrentDBRecOwner())
                        {
                            success &= coco2cog.SaveNet(transaction);
                        }
                    }
                }
                if (o.IsContactObject2ContactObjectListSet())
                {
                    foreach (ContactObject2ContactObject coco2coco in o.ContactObject2ContactObjectList)
                    {
                        if (o.State == ContactObject.EntityState.esNew || o.IsCurrentDBRecOwner())
                        {
                            success &= coco2coco.SaveNet(transaction);
                        }
                    }
                }
            }

            return success;
        }

        #endregion

        #region Additional methods

        /// <summary>
        /// Asks the stored procedure SWD_PD_CAN_DELETE_CONTACT_PRC whether the object may be
        /// deleted. The procedure's message comes back in reason, and the method returns true only
        /// when that message is null or empty.
        /// </summary>
        public bool CanDeleteContactObject(ContactObject contactObject, out string reason)
        {
            // reason gets a value before any database call, so the out parameter is assigned on
            // every path that returns.
            reason = string.Empty;
            IDbConnection cn = DBAccess.GetConnection();
            // The command runs inside its own transaction on its own connection, independent of
            // any transaction the caller may hold.
            IDbTransaction dbTrans = DBAccess.GetTransaction(cn);
            IDbCommand cmd = DBAccess.GetCommand(dbTrans);
            cmd.CommandText = "SWD_PD_CAN_DELETE_CONTACT_PRC";
            cmd.CommandType = CommandType.StoredProcedure;

            try
            {
                DBAccess.AddParameter("P_ID", contactObject.Id, DbType.Int64, cmd);
                // P_INFO is an output string parameter sized 1000; the procedure fills it with the
                // message that blocks deletion.
                DBAccess.AddParameter("P_INFO", DbType.String, ParameterDirection.Output, 1000, cmd);
                DBAccess.ExecuteCommandScalar(cmd);
                reason = DBAccess.ReadParameter<string>("P_INFO", cmd);

                // The commit runs only after the output parameter has been read; if anything
                // throws earlier, the transaction is disposed without a commit.
                dbTrans.Commit();
                return string.IsNullOrEmpty(reason);
            }
            finally
            {
                cmd.Dispose();
                dbTrans.Dispose();
                cn.Dispose();
            }
        }

        #endregion

        #region Overrides of AbstractDAO<ContactObject>

        /// <summary>
        /// Adds the stored procedure parameters for this entity after the common ones from
        /// AddProcedureEntityParams; each name is p_ plus the column name read in the Read
        /// override.
        /// </summary>
        protected override void AddProcedureParams(ContactObject o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            // The kind goes through the same byte range as on reading, first cast to byte and then
            // widened to short, and is sent as DbType.Byte.
            DBAccess.AddParameter("p_contact_object_kind", (short)(byte)o.ContactObjectKind, DbType.Byte, cmd);
            DBAccess.AddParameter("p_academic_title_cat_id", o.AcademicTitleId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_work_title_cat_id", o.RankId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            DBAccess.AddParameter("p_first_name", o.FirstName, DbType.String, cmd);
            DBAccess.AddParameter("p_surname", o.Surname, DbType.String, cmd);
            DBAccess.AddParameter("p_personal_data_source", o.PersonalDataSource, DbType.String, cmd);
            DBAccess.AddParameter("p_contact_object_subtype_id", o.SubTypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_bsis_id", o.BsisPersonId, DbType.Int64, cmd);

            DBAccess.AddParameter("p_pesel", o.Pesel, DbType.String, cmd);
            DBAccess.AddParameter("p_nip", o.Nip, DbType.String, cmd);
            DBAccess.AddParameter("p_eu_nip", o.EuNip, DbType.String, cmd);
            DBAccess.AddParameter("p_regon", o.Regon, DbType.String, cmd);
            DBAccess.AddParameter("p_personal_data_date", o.PersonalDataDate, DbType.DateTime, cmd);
            // This call has no DbType argument, unlike the others, and the bool is passed as it
            // is; the conversion is left to this DBAccess overload.
            DBAccess.AddParameter("p_f_personal_data_collect_ok", o.PersonalDataCollectOk, cmd);
        }

        /// <summary>
        /// Returns the fixed prefix the base class requests through GetIOUProcedurePrefix; it
        /// matches the SWD_PD_CONTACT_OBJECTS table queried in InternalRead.
        /// </summary>
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONTACT_OBJECTS";
        }

        /// <summary>
        /// Wspólne przygotowanie zapytnia SQL i parametrów.
        /// </summary>
        /// <param name="o">Obiekt do wypełnienia.</param>
        /// <param name="whereCondition">Warunek zapytania SQL.</param>
        /// <param name="id">Id do sprawdzenia.</param>
        /// <returns>Prawda, jeśli się udało.</returns>
        private bool InternalRead(ContactObject o, string whereCondition, long id)
        {
            // whereCondition is pasted into the SQL text, and only a parameter named id is added,
            // so a condition must refer to @id; both callers pass literal conditions with the id
            // value supplied as a parameter.
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;

            try
            {
                // Three levels share each row: _1 for the contact object and its bound OU, _2 for
                // a contact, _3 for the contact's KOG link. The LEFT JOINs keep an object with no
                // contacts and a contact with no link. ORDER BY ID_1, ID_2, ID_3 groups the rows
                // of each contact together for the loop below.
                String sql = @"SELECT
                        CO.ID AS ID_1,
                        CO.CONTACT_OBJECT_KIND AS CONTACT_OBJECT_KIND_1,
                        CO.ACADEMIC_TITLE_CAT_ID AS ACADEMIC_TITLE_CAT_ID_1,
                        CO.WORK_TITLE_CAT_ID AS WORK_TITLE_CAT_ID_1,
                        CO.NAME AS NAME_1,
                        CO.FIRST_NAME AS FIRST_NAME_1,
                        CO.SURNAME AS SURNAME_1,
                        CO.REC_VER_NO AS REC_VER_NO_1,
                        CO.CREATED AS CREATED_1,
                        CO.CREATOR_ID AS CREATOR_ID_1,
                        CO.MODIFIED AS MODIFIED_1,
                        CO.MODIFIER_ID AS MODIFIER_ID_1,
                        CO.F_DELETED AS F_DELETED_1,
                        CO.REC_OWNER AS REC_OWNER_1,
                        CO.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_1,
                        CO.CONTACT_OBJECT_SUBTYPE_ID AS CONTACT_OBJECT_SUBTYPE_ID_1,
                        CO.PERSONAL_DATA_SOURCE AS PERSONAL_DATA_SOURCE_1,
                        CO.BSIS_ID AS BSIS_ID_1,
                        CO.PESEL AS PESEL_1, 
                        CO.NIP AS NIP_1, 
                        CO.EU_NIP AS EU_NIP_1, 
                        CO.REGON AS REGON_1,
                        CO.PERSONAL_DATA_DATE AS PERSONAL_DATA_DATE_1,
                        CO.F_PERSONAL_DATA_COLLECT_OK AS F_PERSONAL_DATA_COLLECT_OK_1,
                        OA.OU_ID AS BOUND_OU_ID_1,
                        C.ID AS ID_2,
                        C.CONTACT_OBJECT_ID AS CONTACT_OBJECT_ID_2,
                        C.CONTACT_TYPE_CAT_ID AS CONTACT_TYPE_CAT_ID_2,
                        C.CONTACT_SUBTYPE_CAT_ID AS CONTACT_SUBTYPE_CAT_ID_2,
                        C.F_MAIN_CONTACT AS F_MAIN_CONTACT_2,
                        C.""VALUE"" AS VALUE_2,
                        C.DESCRIPTION AS DESCRIPTION_2,
                        C.ADM_ID AS ADM_ID_2,
                        C.ADM_POSTAL_CODE AS ADM_POSTAL_CODE_2,
                        C.ADM_DELEGATURE_NAME AS ADM_DELEGATURE_NAME_2,
                        C.ADM_LOCALITY AS ADM_LOCALITY_2,
                        C.ADM_SUBCITY_NAME AS ADM_SUBCITY_NAME_2,
                        C.ADM_STREET AS ADM_STREET_2,
                        C.LATITUDE AS LATITUDE_2,
                        C.LONGITUDE AS LONGITUDE_2,
                        C.KOG_BUILDING_NUMBER AS KOG_BUILDING_NUMBER_2,
                        C.KOG_APARTMENT_NUMBER AS KOG_APARTMENT_NUMBER_2,
                        C.KOG_OBJECT_NAME AS KOG_OBJECT_NAME_2,
                        C.KOG_FLOOR AS KOG_FLOOR_2,
                        C.KOG_FLOOR_LEVEL AS KOG_FLOOR_LEVEL_2,
                        C.REC_VER_NO AS REC_VER_NO_2,
                        C.CREATED AS CREATED_2,
                        C.CREATOR_ID AS CREATOR_ID_2,
                        C.MODIFIED AS MODIFIED_2,
                        C.MODIFIER_ID AS MODIFIER_ID_2,
                        C.F_DELETED AS F_DELETED_2,
                        C.REC_OWNER AS REC_OWNER_2,
                        C.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_2,
                        C.DISPLAY_ORDER AS DISPLAY_ORDER_2,
                        C.VALUE_2 AS VALUE_2_2,
                        C.COUNTRY_DIAL_ID AS COUNTRY_DIAL_ID_2,
                        C2K.ID AS ID_3,
                        C2K.CONTACT_ID AS CONTACT_ID_3,
                        C2K.KOG_ID AS KOG_ID_3,
                        C2K.KOG_LINK_DICT_ID AS KOG_LINK_DICT_ID_3,
                        C2K.REC_VER_NO AS REC_VER_NO_3,
                        C2K.CREATED AS CREATED_3,
                        C2K.CREATOR_ID AS CREATOR_ID_3,
                        C2K.MODIFIED AS MODIFIED_3,
                        C2K.MODIFIER_ID AS MODIFIER_ID_3,
                        C2K.F_DELETED AS F_DELETED_3,
                        C2K.REC_OWNER AS REC_OWNER_3,
                        C2K.ACTIVE_TRANSFER_ID AS ACTIVE_TRANSFER_ID_3
                    FROM SWD_PD_CONTACT_OBJECTS CO
                    LEFT JOIN SWD_PD_CONTACTS C ON C.CONTACT_OBJECT_ID = CO.ID AND C.F_DELETED = 'N'
                    LEFT JOIN SWD_PD_CONTACTS_2_KOG C2K ON C2K.CONTACT_ID = C.ID AND C2K.F_DELETED = 'N'
                    LEFT JOIN SWD_OU_ADDRESS OA ON OA.CONTACT_OBJECT_ID = CO.ID AND OA.F_DELETED = 'N'
                    WHERE " + whereCondition + " ORDER BY ID_1, ID_2, ID_3";
                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", id, DbType.Int64, cmd);
                rdr = DBAccess.GetReader(cmd);

                Model.Entities.Contacts.Contact contact = null;
                // Stays false when the query returns no rows, which is how Read and ReadByBsisId
                // report that nothing was found.
                bool success = false;
                while (rdr.Read())
                {
                    // The object's own columns repeat on every row, so they are mapped only from
                    // the first row. The new ContactList is created after o.Read because that call
                    // resets ContactList to null.
                    if (!success)
                    {
                        success = o.Read(rdr, "_1");
                        o.ContactList = new List<Model.Entities.Contacts.Contact>();
                    }

                    // When AddFromJoin returns true for id_2 with the current list, a new contact
                    // is mapped from the _2 columns; its read result is folded into success.
                    if (Abstract.AbstractDAO<Model.Entities.Contacts.Contact>.AddFromJoin(o.ContactList, rdr, "id_2", DBAccess))
                    {
                        contact = new Model.Entities.Contacts.Contact();
                        success &= contact.Read(rdr, "_2");
                        contact.ContactObject = o;
                        o.ContactList.Add(contact);
                    }

                    // A KOG link is only mapped once a contact exists and AddFromJoin accepts
                    // id_3. Each new link replaces the contact's previous one, so with the
                    // ascending order the one with the highest ID_3 remains.
                    if (contact != null && Abstract.AbstractDAO<Contact2KOG>.AddFromJoin(null, rdr, "id_3", DBAccess))
                    {
                        Contact2KOG c2k = new Contact2KOG();
                        success &= c2k.Read(rdr, "_3");
                        c2k.Contact = contact;
                        contact.Contact2KOG = c2k;
                    }
                }

                // True only if the object row was found and every contact and link read in the
                // loop also succeeded.
                return success;
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Dispose();
                }
                cmd.Dispose();
                cn.Dispose();
            }
        }

        #endregion
    }
}
