/*
 * Holds dispatch group settings for an incident type and an optional subtype, together with an
 * inherit flag and a list of MWDDispatchGroupsEntry rows. The type and subtype resolve to generic
 * dictionary values on every access. The entry list is fetched from the DAO, cast to
 * IMWDDispatchGroupsDAO, on first get and then cached. InternalClone copies only the three scalar
 * fields.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.MWD;

namespace Obvetor.ObraTix.Model.Entities.MWD
{
    public class MWDDispatchGroups : StandardPersistentEntity
    {
        private long incidentTypeId;
        private long? incidentSubtypeId;
        private bool inherit;

        private List<MWDDispatchGroupsEntry> mwdDispatchGroupsEntryList;

        public List<MWDDispatchGroupsEntry> MwdDispatchGroupsEntryList
        {
            get
            {
                // A null result from the DAO leaves the field null, so the next get queries again.
                // Assigning through the setter replaces the cache without calling SetChanged.
                if (mwdDispatchGroupsEntryList == null)
                {
                    mwdDispatchGroupsEntryList = (this.DAO as IMWDDispatchGroupsDAO).GetMwdDispatchGroupsEntry(this);
                }
                return mwdDispatchGroupsEntryList;
            }
            set
            {
                mwdDispatchGroupsEntryList = value;
            }
        }

        public long IncidentTypeId
        {
            set
            {
                this.SetChanged(this.incidentTypeId, value);
                this.incidentTypeId = value;
            }
            get
            {
                return this.incidentTypeId;
            }
        }

        public AbstractSimpleDictionaryValue IncidentType
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById(this.incidentTypeId);
            }
        }

        public long? IncidentSubtypeId
        {
            set
            {
                this.SetChanged(this.incidentSubtypeId, value);
                this.incidentSubtypeId = value;
            }
            get
            {
                return incidentSubtypeId;
            }
        }

        public AbstractSimpleDictionaryValue IncidentSubtype
        {
            get
            {
                // No subtype id gives null without a dictionary lookup.
                if (incidentSubtypeId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById(incidentSubtypeId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        public bool Inherit
        {
            set
            {
                this.SetChanged(this.inherit, value);
                this.inherit = value;
            }
            get
            {
                return this.inherit;
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_INC_MWD_DISPATCH_GROUPS";
        }

        /// <summary>
        /// Tells whether the entry list is cached, without triggering the DAO load.
        /// </summary>
        public bool IsMWDDispatchGroupsEntryListSet()
        {
            return this.mwdDispatchGroupsEntryList != null;
        }

        /// <summary>
        /// The entry list is left null in the clone, so its getter goes to the DAO on first use.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            MWDDispatchGroups mwd = new MWDDispatchGroups();
            this.CloneEntity(mwd, readOnly);
            mwd.incidentTypeId = this.incidentTypeId;
            mwd.incidentSubtypeId = this.incidentSubtypeId;
            mwd.inherit = this.inherit;
            return mwd;
        }
    }
}
