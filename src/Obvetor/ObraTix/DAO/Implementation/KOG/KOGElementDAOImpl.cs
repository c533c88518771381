/*
 * Loads and stores KOG elements together with their synonyms, flag links, URI links and
 * responsible contact links. Each Get...List query method opens its own connection and filters on
 * kog.Id and f_deleted = 'N', building one entity per row through that entity's Read. UpdateNet
 * saves the element, its contact object and each child list that is set, and deletes stored
 * children that are no longer in the list. Delete removes the element and every saved child.
 * DeleteWithContactObject also removes the contact object, either inside a transaction it opens
 * and commits itself or inside one the caller passes.
 */
using System.Data;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.Model.Entities.KOG;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;


namespace Obvetor.ObraTix.DAO.Implementation.KOG
{
    using EntityState = Obvetor.ObraTix.Model.Abstract.AbstractPersistentEntityWithLifeTime.EntityState;

    /// <summary>
    /// Implementation of KOGElementDAO interface
    /// </summary>
    [ClassName("swd_geo_kog")]
    public class KOGElementDAOImpl
        : AbstractDAO<KOGElement>, IKOGElementDAO
    {
        /// <summary>
        /// Returns the non-deleted synonyms of the element in the order the reader gives them. An
        /// element with no synonym rows yields an empty list, not null.
        /// </summary>
        public List<KOGSynonym> GetSynonymsList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "SELECT * FROM swd_geo_kog_synonyms WHERE kog_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                // The parameter is named id to match @id in the SQL text, and kog.Id is bound as a
                // 64-bit integer rather than written into the string.
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<KOGSynonym> list = new List<KOGSynonym>();
                while (rdr.Read())
                {
                    KOGSynonym ks = new KOGSynonym();
                    // The while loop has already advanced the reader, so each KOGSynonym is filled
                    // from the current row.
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                // The reader is null when a step failed before GetReader returned. The reader is
                // disposed before its command and connection.
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetSynonymsList over the flag link table: one KOG2Flag per
        /// non-deleted row for this element.
        /// </summary>
        public List<KOG2Flag> GetKOG2FlagsList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                string sql = "SELECT * FROM swd_geo_kog_2_cat_dict_values WHERE kog_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<KOG2Flag> list = new List<KOG2Flag>();
                while (rdr.Read())
                {
                    KOG2Flag ks = new KOG2Flag();
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Unlike the other getters, this runs no query of its own. It walks kog.KOG2FlagsList and
        /// resolves each DictionaryValueId through the generic dictionary framework, keeping list
        /// order, so three flags give three values in the same order.
        /// </summary>
        public List<AbstractSimpleDictionaryValue> GetFlagsList(KOGElement kog)
        {
            List<KOG2Flag> k2fl = kog.KOG2FlagsList;

            List<AbstractSimpleDictionaryValue> res = new List<AbstractSimpleDictionaryValue>();
            foreach (KOG2Flag k2f in k2fl)
            {
                res.Add(DataFramework.GenericDictionaryFramework.GetValueById(k2f.DictionaryValueId));
            }

            return res;
        }

        /// <summary>
        /// Returns the link rows themselves; GetURILinksList below returns the linked URILink
        /// entities instead.
        /// </summary>
        public List<KOG2URILink> GetKOG2URILinksList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // Only non-deleted link rows are returned, and the URILink entities they point to
                // are not loaded here.
                string sql = "SELECT * FROM swd_geo_kog_2_main_links WHERE kog_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<KOG2URILink> list = new List<KOG2URILink>();
                while (rdr.Read())
                {
                    KOG2URILink ks = new KOG2URILink();
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        public List<URILink> GetURILinksList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // Only ml.* is selected, so each row has just the link table's columns and can be
                // read straight into a URILink. A link is left out when either the link row or the
                // link itself is marked deleted.
                string sql = @"SELECT ml.* FROM swd_geo_kog_2_main_links k2l
                    JOIN swd_main_links ml ON ml.id = k2l.link_id
                    WHERE k2l.kog_id = @id AND k2l.f_deleted = 'N' AND ml.f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<URILink> list = new List<URILink>();
                while (rdr.Read())
                {
                    URILink ks = new URILink();
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the non-deleted contact link rows of the element as KOG2ResponsibleObject
        /// entities.
        /// </summary>
        public List<KOG2ResponsibleObject> GetKOG2ResponsibleList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // A row is included only when the link itself is not deleted; the contact object's
                // own f_deleted is not part of this filter, unlike in GetResponsibleList.
                string sql = "SELECT * FROM swd_geo_kog_2_pd_contact_obj WHERE kog_id = @id AND f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<KOG2ResponsibleObject> list = new List<KOG2ResponsibleObject>();
                while (rdr.Read())
                {
                    KOG2ResponsibleObject ks = new KOG2ResponsibleObject();
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Returns the contact objects themselves; ContactObject.Read is given co.* plus
        /// bound_ou_id.
        /// </summary>
        public List<ContactObject> GetResponsibleList(KOGElement kog)
        {
            IDbConnection cn = DBAccess.GetConnection();
            IDbCommand cmd = null;
            IDataReader rdr = null;
            try
            {
                // The LEFT JOIN adds bound_ou_id from the OU address table and keeps contacts that
                // have no address row, in which case bound_ou_id is null. A contact with two
                // non-deleted address rows comes back twice.
                string sql = @"SELECT co.*, oa.OU_ID bound_ou_id FROM swd_geo_kog_2_pd_contact_obj k2co
                    JOIN swd_pd_contact_objects co ON co.id = k2co.contact_object_id
                    LEFT JOIN SWD_OU_ADDRESS oa ON oa.CONTACT_OBJECT_ID = co.ID AND oa.F_DELETED = 'N'
                    WHERE k2co.kog_id = @id AND k2co.f_deleted = 'N' AND co.f_deleted = 'N'";

                cmd = DBAccess.GetCommand(cn, sql);
                DBAccess.AddParameter("id", kog.Id, DbType.Int64, cmd);

                rdr = DBAccess.GetReader(cmd);

                List<ContactObject> list = new List<ContactObject>();
                while (rdr.Read())
                {
                    ContactObject ks = new ContactObject();
                    ks.Read(rdr);

                    list.Add(ks);
                }

                return list;
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();

                cmd.Dispose();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Fills the element's own columns; none of the child lists are loaded here.
        /// </summary>
        public override bool Read(KOGElement o, IDataReader rdr,
            bool initialRead, string columnSuffix)
        {
            if (!initialRead || rdr.Read())
            {
                ReadEntityFromReader(o, rdr, columnSuffix);

                o.TypeId = DBAccess.GetColumnValue<long>(rdr, "type_id" + columnSuffix);
                o.AdmId = DBAccess.GetColumnValue<long>(rdr, "adm_id" + columnSuffix);
                // ContactObjectId and SupportingOUId are read as long?, so an element need not
                // point at a contact object or a supporting OU.
                o.ContactObjectId = DBAccess.GetColumnValue<long?>(rdr, "contact_object_id" + columnSuffix);
                o.SupportingOUId = DBAccess.GetColumnValue<long?>(rdr, "supporting_ou_id" + columnSuffix);
                o.ObjectName = DBAccess.GetColumnValue<string>(rdr, "object_name" + columnSuffix);
                o.BuildingNumber = DBAccess.GetColumnValue<string>(rdr, "building_number" + columnSuffix);
                o.ApartmentNumber = DBAccess.GetColumnValue<string>(rdr, "apartment_number" + columnSuffix);
                o.Latitude = DBAccess.GetColumnValue<double>(rdr, "latitude" + columnSuffix);
                o.Longitude = DBAccess.GetColumnValue<double>(rdr, "longitude" + columnSuffix);
                // PspOUDistance is read as int and written back as Int32. Latitude and longitude
                // are doubles both ways.
                o.PspOUDistance = DBAccess.GetColumnValue<int>(rdr, "psp_ou_distance" + columnSuffix);
                o.Description = DBAccess.GetColumnValue<string>(rdr, "description" + columnSuffix);
                o.DirectionsDescription = DBAccess.GetColumnValue<string>(rdr, "directions_description" + columnSuffix);
                o.Notes = DBAccess.GetColumnValue<string>(rdr, "notes" + columnSuffix);
                o.Floor = DBAccess.GetColumnValue<string>(rdr, "floor" + columnSuffix);
                // FloorLevel is a short?, while Floor is kept as free text.
                o.FloorLevel = DBAccess.GetColumnValue<short?>(rdr, "floor_level" + columnSuffix);

                // The seven child-list properties are set to null, so a reused instance keeps no
                // lists from the row it held before.
                o.SynonymsList = null;
                o.KOG2FlagsList = null;
                o.KOG2ResponsibleList = null;
                o.KOG2URILinksList = null;
                o.FlagsList = null;
                o.URILinksList = null;
                o.ResponsibleList = null;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Saves the element and syncs each child list that is set. For example, with stored flags
        /// A and B and a new list of B and C, B and C are saved and A is deleted because it is no
        /// longer in the new list. A list that is not set causes no child saves or deletes.
        /// </summary>
        public override bool UpdateNet(KOGElement o, IDbTransaction transaction)
        {
            // The editable copy is fetched before base.UpdateNet writes the row, so it holds the
            // children as they were before this save. When it is null, no stored child is deleted.
            KOGElement oldkog = DataFramework.KOGDictionaryFramework.GetKOGElementByIdEditable(o.Id);

            bool res = base.UpdateNet(o, transaction);

            // The contact object is saved only when set. Results are combined with &=, which still
            // runs each later save after a failure.
            if (o.IsContactObjectSet())
                res &= o.ContactObject.SaveNet(transaction);

            if (o.IsKOG2FlagsListSet())
            {
                foreach (KOG2Flag k2f in o.KOG2FlagsList)
                    res &= k2f.SaveNet(transaction);

                // Membership is decided by List.Contains, which compares items with Equals.
                if (oldkog != null)
                    foreach (KOG2Flag oldk2f in oldkog.KOG2FlagsList)
                        if (!o.KOG2FlagsList.Contains(oldk2f))
                            res &= oldk2f.Delete(transaction);
            }

            if (o.IsKOG2URILinksListSet())
            {
                foreach (KOG2URILink k2l in o.KOG2URILinksList)
                    res &= k2l.SaveNet(transaction);

                if (oldkog != null)
                    foreach (KOG2URILink oldk2l in oldkog.KOG2URILinksList)
                        if (!o.KOG2URILinksList.Contains(oldk2l))
                            res &= oldk2l.Delete(transaction);
            }

            if (o.IsKOG2ResponsibleListSet())
            {
                foreach (KOG2ResponsibleObject k2r in o.KOG2ResponsibleList)
                    res &= k2r.SaveNet(transaction);

                if (oldkog != null)
                    foreach (KOG2ResponsibleObject oldk2r in oldkog.KOG2ResponsibleList)
                        if (!o.KOG2ResponsibleList.Contains(oldk2r))
                            oldk2r.Delete(transaction);
            }

            if (o.IsSynonymsListSet())
            {
                foreach (KOGSynonym ks in o.SynonymsList)
                    res &= ks.SaveNet(transaction);

                if (oldkog != null)
                    foreach (KOGSynonym oldks in oldkog.SynonymsList)
                        if (!o.SynonymsList.Contains(oldks))
                            oldks.Delete(transaction);
            }


            return res;
        }

        /// <summary>
        /// Extra purpose of deletion which should not be used in other places, because it demands
        /// removing of object which is related to another table row and thus connot be removed
        /// </summary>
        public bool DeleteWithContactObject(KOGElement o)
        {
            // Opens its own connection and transaction so the element, its children and its
            // contact object are removed together. Any exception rolls everything back and is
            // rethrown, and the transaction and connection are disposed in every case.
            IDbConnection cn = DBAccess.GetConnection();
            IDbTransaction tr = DBAccess.GetTransaction(cn);
            try
            {
                // The overload that takes a transaction does the work. Commit runs whenever it
                // returns without throwing, whatever its bool result.
                bool res = this.DeleteWithContactObject(o, tr);
                tr.Commit();

                return res;
            }
            catch 
            {
                tr.Rollback();
                throw;
            }
            finally
            {
                tr.Dispose();
                cn.Dispose();
            }

        }
        /// <summary>
        /// Use this overload to join a transaction the caller already owns; it neither commits nor
        /// rolls back.
        /// </summary>
        public bool DeleteWithContactObject(KOGElement o, IDbTransaction transaction)
        {
            bool res = this.Delete(o, transaction);

            // The contact object is deleted after the element and its links. A null or never saved
            // (esNew) contact is left alone.
            if (o.ContactObject != null && o.ContactObject.State != EntityState.esNew)
                res &= o.ContactObject.Delete(transaction);

            return res;
        }
        /// <summary>
        /// Deletes the element row, then every dependent link and synonym that was saved before
        /// (state not esNew).
        /// </summary>
        public override bool Delete(KOGElement o, IDbTransaction transaction)
        {
            // Results are combined with &=, so every child delete is still attempted after a
            // failure and the method returns false if any step failed. The foreach loops require
            // all four lists to be non-null.
            bool res = base.Delete(o, transaction);

            foreach (KOG2Flag k2f in o.KOG2FlagsList)
                if (k2f.State != EntityState.esNew)
                    res &= k2f.Delete(transaction);

            foreach (KOG2URILink k2u in o.KOG2URILinksList)
                if (k2u.State != EntityState.esNew)
                    res &= k2u.Delete(transaction);

            foreach (KOG2ResponsibleObject k2r in o.KOG2ResponsibleList)
                if (k2r.State != EntityState.esNew)
                    res &= k2r.Delete(transaction);

            foreach (KOGSynonym synName in o.SynonymsList)
                if (synName.State != EntityState.esNew)
                    res &= synName.Delete(transaction);

            return res;
        }

        public override object Clone()
        {
            // A new DAO receives the base state through CloneDAO.
            KOGElementDAOImpl res = new KOGElementDAOImpl();
            CloneDAO<KOGElement>(res);

            return res;
        }

        protected override void AddProcedureParams(KOGElement o, IDbCommand cmd)
        {
            // The shared entity parameters come first, then one p_ parameter for each column that
            // Read loads, named after that column.
            AddProcedureEntityParams(o, cmd);

            DBAccess.AddParameter("p_type_id", o.TypeId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_adm_id", o.AdmId, DbType.Int64, cmd);
            // ContactObjectId, SupportingOUId and FloorLevel are nullable and go in as they are,
            // typed Int64, Int64 and Int16.
            DBAccess.AddParameter("p_contact_object_id", o.ContactObjectId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_supporting_ou_id", o.SupportingOUId, DbType.Int64, cmd);
            DBAccess.AddParameter("p_object_name", o.ObjectName, DbType.String, cmd);
            DBAccess.AddParameter("p_building_number", o.BuildingNumber, DbType.String, cmd);
            DBAccess.AddParameter("p_apartment_number", o.ApartmentNumber, DbType.String, cmd);
            DBAccess.AddParameter("p_latitude", o.Latitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_longitude", o.Longitude, DbType.Double, cmd);
            DBAccess.AddParameter("p_psp_ou_distance", o.PspOUDistance, DbType.Int32, cmd);
            DBAccess.AddParameter("p_description", o.Description, DbType.String, cmd);
            DBAccess.AddParameter("p_directions_description", o.DirectionsDescription, DbType.String, cmd);
            DBAccess.AddParameter("p_notes", o.Notes, DbType.String, cmd);
            DBAccess.AddParameter("p_floor", o.Floor, DbType.String, cmd);
            DBAccess.AddParameter("p_floor_level", o.FloorLevel, DbType.Int16, cmd);
        }

        protected override string GetIOUProcedurePrefix()
        {
            // This is the same string as the ClassName attribute on the class.
            return "swd_geo_kog";
        }
	}
}
