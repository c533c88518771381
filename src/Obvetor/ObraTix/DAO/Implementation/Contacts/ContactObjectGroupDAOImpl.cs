/*
 * Loads and saves contact object groups together with their membership links. Read fills the name
 * and SMS flag and clears both cached lists. The two query methods each open their own connection
 * and fill those lists from the link table, leaving out deleted links and deleted contact objects.
 * UpdateNet and Delete extend the base operations by saving or deleting every link in the caller's
 * transaction, so a group and its memberships change together.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.Contacts;
using System.Data;

namespace Obvetor.ObraTix.DAO.Implementation.Contacts
{
    public class ContactObjectGroupDAOImpl : AbstractDAO<ContactObjectGroup>, IContactObjectGroupDAO
    {
        public override object Clone()
        {
            ContactObjectGroupDAOImpl dao = new ContactObjectGroupDAOImpl();
            CloneDAO<ContactObjectGroup>(dao);
            return dao;
        }

        
        /// <summary>
        /// Returns the live links for the group, each with its ContactObjectGroup set to the passed
        /// group. The result is an empty list, not null, when nothing matches. The join to
        /// swd_pd_contact_objects drops links whose contact object is deleted, even when the link
        /// itself is live.
        /// </summary>
        public List<ContactObject2ContactObjectGroup> GetContactObject2ContactObjectGroupList(ContactObjectGroup contactObjectGroup)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"SELECT co2grp.* FROM swd_pd_cont_obj_2_cont_obj_grp co2grp
                    JOIN swd_pd_contact_objects co ON co.id = co2grp.contact_object_id
                    WHERE co2grp.contact_obj_group_id = @id AND co2grp.f_deleted = 'N' AND co.f_deleted = 'N'";
                command = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", contactObjectGroup.Id, DbType.Int64, command);
                reader = DBAccess.GetReader(command);

                List<ContactObject2ContactObjectGroup> objects = new List<ContactObject2ContactObjectGroup>();
                while (reader.Read())
                {
                    ContactObject2ContactObjectGroup copy = new ContactObject2ContactObjectGroup();
                    copy.Read(reader);
                    copy.ContactObjectGroup = contactObjectGroup;
                    objects.Add(copy);
                }
                return objects;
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
        /// Returns the live contact objects in the group, each with bound_ou_id taken from
        /// swd_ou_address. The LEFT JOIN keeps objects with no live address row, which get a null
        /// bound_ou_id. An object with two live address rows comes back twice.
        /// </summary>
        public List<ContactObject> GetContactObjectList(ContactObjectGroup contactObjectGroup)
        {
            IDbConnection connection = DBAccess.GetConnection();
            IDbCommand command = null;
            IDataReader reader = null;
            try
            {
                const string sql = @"SELECT co.*, oa.ou_id bound_ou_id
                    FROM swd_pd_cont_obj_2_cont_obj_grp co2cog
                    JOIN swd_pd_contact_objects co ON co.id = co2cog.contact_object_id AND co.f_deleted = 'N'
                    LEFT JOIN swd_ou_address oa ON oa.contact_object_id = co.id AND oa.f_deleted = 'N'
                    WHERE co2cog.contact_obj_group_id = @id AND co2cog.f_deleted = 'N'";
                command = DBAccess.GetCommand(connection, sql);
                DBAccess.AddParameter("id", contactObjectGroup.Id, DbType.Int64, command);
                reader = DBAccess.GetReader(command);

                List<ContactObject> objects = new List<ContactObject>();
                while (reader.Read())
                {
                    ContactObject copy = new ContactObject();
                    copy.Read(reader);
                    objects.Add(copy);
                }
                return objects;
            }
            finally
            {
                if (reader != null) // zatvaramo resource-e
                    reader.Dispose();
                command.Dispose();
                connection.Dispose();
            }
        }

        public override bool Read(ContactObjectGroup o, IDataReader rdr, bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);
                o.Name = DBAccess.GetColumnValue<string>(rdr, "name" + columnSuffix);
                // The flag is true for "Y" in any case, and false for anything else, including
                // null.
                o.SendSms = "Y".Equals(DBAccess.GetColumnValue<string>(rdr, "f_send_sms" + columnSuffix), StringComparison.OrdinalIgnoreCase);
                // Both lists are reset to null so a reused instance does not keep lists from an
                // earlier row.
                o.ContactObject2ContactObjectGroupList = null;
                o.ContactObjectList = null;

                return true;
            }
            return false;
        }

        /// <summary>
        /// After the base update, saves each link in the list when the list has been set. Every
        /// link is saved even after an earlier failure, and the result is true only if all the
        /// saves succeed.
        /// </summary>
        public override bool UpdateNet(ContactObjectGroup o, IDbTransaction transaction)
        {
            bool success = base.UpdateNet(o, transaction);
            if (o.IsContactObject2ContactObjectGroupListSet())
            {
                foreach (ContactObject2ContactObjectGroup contactObject2ContactObjectGroup in o.ContactObject2ContactObjectGroupList)
                    success &= contactObject2ContactObjectGroup.SaveNet(transaction);
            }

            return success;
        }

        /// <summary>
        /// Deletes the group through the base, then each link in its list. Links still in the esNew
        /// state exist only in memory and are skipped, so no delete is sent for rows that were
        /// never written.
        /// </summary>
        public override bool Delete(ContactObjectGroup o, IDbTransaction transaction)
        {
            bool success = base.Delete(o, transaction);
            foreach (ContactObject2ContactObjectGroup item in o.ContactObject2ContactObjectGroupList)
            {
                if (item.State != ContactObject2ContactObjectGroup.EntityState.esNew) // da ne briše iz baze ako nije upisano, nego u memoriji samo
                    success &= item.Delete(transaction);
            }
            return success;
        }
        #region IOU settings
        protected override void AddProcedureParams(ContactObjectGroup o, IDbCommand cmd)
        {
            AddProcedureEntityParams(o, cmd);
            DBAccess.AddParameter("p_name", o.Name, DbType.String, cmd);
            // SendSms goes through the AddParameter overload that takes no DbType.
            DBAccess.AddParameter("p_f_send_sms", o.SendSms, cmd);
        }
        protected override string GetIOUProcedurePrefix()
        {
            return "SWD_PD_CONTACT_OBJ_GROUP";
        }
        #endregion
    }
}
