/*
 * Persistent entity for one crew outline of an organization unit and shift. It stores the unit id,
 * the shift dictionary id, the shift number, the start time and a shift kind, and it owns a list
 * of entry rows. Each scalar setter reports the change through SetChanged before it stores the
 * value. The entry list is loaded from the entity's DAO the first time it is read, while OU and
 * Shift are looked up in dictionary frameworks on every access. Cloning copies the scalars and,
 * only when the list is already loaded, deep-copies each entry and points the copy at the new
 * outline.
 */
namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    using Obvetor.ObraTix.DAO.Facade.BSIS;
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Abstract.Dictionaries;
    using Obvetor.ObraTix.Model.Entities.OU;
    using static Obvetor.ObraTix.DataFramework;
    using System;
    using System.Collections.Generic;

    public class BSISOrganizationUnitCrewOutline : StandardPersistentEntity
    {
        private List<BSISOrganizationUnitCrewOutlineEntry> crewOutlineEntryList;
        private long? ouId;
        private Obvetor.ObraTix.Model.Entities.BSIS.Shift1224Kind shift0dn;
        private long shiftId;
        private short shiftNo;
        private DateTime shiftStart;

        protected override object InternalClone(bool readOnly)
        {
            BSISOrganizationUnitCrewOutline res = new BSISOrganizationUnitCrewOutline();
            base.CloneEntity(res, readOnly);
            res.ouId = this.ouId;
            res.shiftStart = this.shiftStart;
            res.shiftId = this.shiftId;
            res.shiftNo = this.shiftNo;
            res.shift0dn = this.shift0dn;
            // Entries are copied only when the list is already loaded. IsCrewOutlineEntryListSet
            // is checked instead of the property, so cloning never starts a DAO read; an unloaded
            // list stays null in the copy.
            if (this.IsCrewOutlineEntryListSet())
            {
                res.crewOutlineEntryList = new List<BSISOrganizationUnitCrewOutlineEntry>();
                foreach (BSISOrganizationUnitCrewOutlineEntry crewOutlineEntryItem in this.crewOutlineEntryList)
                {
                    // The source entry is detached first because
                    // BSISOrganizationUnitCrewOutlineEntry.InternalClone clones its Outline
                    // whenever one is set. Leaving the link would copy this outline again and come
                    // back into this loop. With the link null, the entry copies only its
                    // OutlineId.
                    crewOutlineEntryItem.Outline = null;
                    if (readOnly)
                    {
                        BSISOrganizationUnitCrewOutlineEntry crewOutlineEntryItemCopy = (BSISOrganizationUnitCrewOutlineEntry) crewOutlineEntryItem.CloneReadOnly();
                        // This attaches the copy to the new outline. The Outline setter accepts it
                        // only when res.Id equals the OutlineId copied into the entry.
                        crewOutlineEntryItemCopy.Outline = res;
                        res.crewOutlineEntryList.Add(crewOutlineEntryItemCopy);
                    }
                    else
                    {
                        BSISOrganizationUnitCrewOutlineEntry crewOutlineEntryItemCopy = (BSISOrganizationUnitCrewOutlineEntry) crewOutlineEntryItem.Clone();
                        crewOutlineEntryItemCopy.Outline = res;
                        res.crewOutlineEntryList.Add(crewOutlineEntryItemCopy);
                    }
                    // Restores the source entry's back-reference, so the original outline and its
                    // entries are linked as they were before cloning.
                    crewOutlineEntryItem.Outline = this;
                }
            }
            return res;
        }

        /// <summary>
        /// Lets callers check whether the entry list is loaded without the getter's DAO call.
        /// </summary>
        public bool IsCrewOutlineEntryListSet() => 
            (this.crewOutlineEntryList != null);

        public List<BSISOrganizationUnitCrewOutlineEntry> CrewOutlineEntryList
        {
            get
            {
                // A null field means the list is not loaded yet. The DAO result is cached, so
                // later reads return the same list; assigning null through the setter makes the
                // next read load it again.
                if (this.crewOutlineEntryList == null)
                {
                    this.crewOutlineEntryList = ((IBSISOrganizationUnitCrewOutlineDAO) this.DAO).GetCrewOutlineEntryList(this);
                }
                return this.crewOutlineEntryList;
            }
            set
            {
                // Replaces the cached list without calling SetChanged, unlike the scalar setters.
                this.crewOutlineEntryList = value;
            }
        }

        public override string GetDBTableName() => 
            "SWD_BSIS_OU_CREW_OUTLINE";

        public Obvetor.ObraTix.Model.Entities.BSIS.Shift1224Kind Shift0dn
        {
            get => 
                this.shift0dn;
            set
            {
                // SetChanged receives the old and the new value before the field is overwritten.
                // Every scalar setter in these entities keeps this order.
                base.SetChanged(this.shift0dn, value);
                this.shift0dn = value;
            }
        }

        /// <summary>
        /// Looked up in the generic dictionary by ShiftId on each access; nothing is cached here.
        /// </summary>
        public AbstractSimpleDictionaryValue Shift =>
            GenericDictionaryFramework.GetValueById(this.shiftId);

        public long ShiftId
        {
            get => 
                this.shiftId;
            set
            {
                base.SetChanged(this.shiftId, value);
                this.shiftId = value;
            }
        }

        public short ShiftNo
        {
            get => 
                this.shiftNo;
            set
            {
                base.SetChanged(this.shiftNo, value);
                this.shiftNo = value;
            }
        }

        public DateTime ShiftStart
        {
            get => 
                this.shiftStart;
            set
            {
                base.SetChanged(this.shiftStart, value);
                this.shiftStart = value;
            }
        }

        public Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit OU
        {
            get
            {
                // A null OuId returns null without any lookup. Otherwise the unit is fetched from
                // the OU dictionary on every call.
                if (this.ouId != null)
                {
                    return OUDictionaryFramework.GetOUById(this.ouId.Value);
                }
                return null;
            }
        }

        public long? OuId
        {
            get => 
                this.ouId;
            set
            {
                base.SetChanged(this.ouId, value);
                this.ouId = value;
            }
        }
    }
}
