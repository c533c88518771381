/*
 * Persistent entity for one row of a crew outline. It ties a person (BsisId) to an outline and
 * optionally to a crew, and it holds work-since and work-till times plus two crew name texts. Each
 * reference is kept twice: an id field that is saved and tracked through SetChanged, and an object
 * cache that the getter fills by reading the record with that id and refills when the id no longer
 * matches. The reference setters only fill the cache and refuse an object whose Id differs from
 * the stored id, so the id has to be set first. Cloning copies the ids and deep-copies only the
 * referenced objects that are already cached.
 */
namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    using Obvetor.ObraTix.Model.Abstract;
    using System;

    public class BSISOrganizationUnitCrewOutlineEntry : StandardPersistentEntity
    {
        private BSISPerson bsis;
        private long bsisId;
        private BSISOrganizationUnitCrew crewFx;
        private long? crewFxId;
        private string crewFxCopyLocalName;
        private string crewFxCopyName;
        private BSISOrganizationUnitCrewOutline outline;
        private long outlineId;
        private System.Nullable<DateTime> workSince;
        private System.Nullable<DateTime> workTill;

        protected override object InternalClone(bool readOnly)
        {
            BSISOrganizationUnitCrewOutlineEntry res = new BSISOrganizationUnitCrewOutlineEntry();
            base.CloneEntity(res, readOnly);
            res.outlineId = this.outlineId;
            // The outline object is copied only when it is cached. When
            // BSISOrganizationUnitCrewOutline clones its entries, it first sets each entry's
            // Outline to null, so this branch is skipped there and cloning does not recurse.
            if (this.IsOutlineSet())
            {
                if (readOnly)
                {
                    res.outline = (BSISOrganizationUnitCrewOutline) this.outline.CloneReadOnly();
                }
                else
                {
                    res.outline = (BSISOrganizationUnitCrewOutline) this.outline.Clone();
                }
            }
            res.crewFxId = this.crewFxId;
            // CrewFxId is copied unconditionally, but the crew object is cloned only when cached,
            // in the same read-only or writable mode as this entity.
            if (this.IsCrewFxSet())
            {
                if (readOnly)
                {
                    res.crewFx = (BSISOrganizationUnitCrew) this.crewFx.CloneReadOnly();
                }
                else
                {
                    res.crewFx = (BSISOrganizationUnitCrew) this.crewFx.Clone();
                }
            }
            res.bsisId = this.bsisId;
            if (this.IsBsisSet())
            {
                if (readOnly)
                {
                    res.bsis = (BSISPerson) this.bsis.CloneReadOnly();
                }
                else
                {
                    res.bsis = (BSISPerson) this.bsis.Clone();
                }
            }
            // The dates and the two crew name copies are plain values and are copied as they are.
            res.workSince = this.workSince;
            res.workTill = this.workTill;
            res.crewFxCopyName = this.crewFxCopyName;
            res.crewFxCopyLocalName = this.crewFxCopyLocalName;
            return res;
        }

        /// <summary>
        /// These checks tell whether a referenced object is cached without starting the lazy read
        /// in the getters.
        /// </summary>
        public bool IsBsisSet() => 
            (this.bsis != null);

        public bool IsCrewFxSet() => 
            (this.crewFx != null);

        public bool IsOutlineSet() => 
            (this.outline != null);

        public override string GetDBTableName() => 
            "SWD_BSIS_OU_CO_ENTRY";

        public BSISPerson Bsis
        {
            get
            {
                // Reloads when nothing is cached or the cached person belongs to another id. For
                // example, after BsisId changes from 5 to 8, the next read builds a BSISPerson
                // with Id 8 and reads it. If Read returns false the property is null, and because
                // the field stays null, each later call tries the read again.
                if ((this.bsis == null) || ((this.bsis != null) && !this.bsis.Id.Equals(this.bsisId)))
                {
                    this.bsis = new BSISPerson();
                    this.bsis.Id = this.bsisId;
                    if (!this.bsis.Read())
                    {
                        this.bsis = null;
                    }
                }
                return this.bsis;
            }
            set
            {
                // The cache must agree with BsisId. With BsisId 5, a person with Id 5 or null is
                // accepted, while Id 6 throws ArgumentException. No SetChanged is called here, so
                // the persisted link changes only through BsisId.
                if ((value != null) && (value.Id != this.bsisId))
                {
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                }
                this.bsis = value;
            }
        }

        public long BsisId
        {
            get => 
                this.bsisId;
            set
            {
                base.SetChanged(this.bsisId, value);
                this.bsisId = value;
            }
        }

        public BSISOrganizationUnitCrew CrewFx
        {
            get
            {
                // With no CrewFxId, no read is attempted and the cached field is returned as it
                // is.
                if (this.crewFxId != null)
                {
                    if ((this.crewFx == null) || ((this.crewFx != null) && !this.crewFx.Id.Equals(this.crewFxId.Value)))
                    {
                        this.crewFx = new BSISOrganizationUnitCrew();
                        this.crewFx.Id = this.crewFxId.Value;
                        if (!this.crewFx.Read())
                        {
                            this.crewFx = null;
                        }
                    }
                }
                return this.crewFx;
            }
            set
            {
                // This setter is stricter than the other reference setters: any non-null crew is
                // refused while CrewFxId is null, because there is no id to match.
                if ((value != null) && (!this.crewFxId.HasValue || (value.Id != this.crewFxId.Value)))
                {
                    throw new ArgumentException("Ustawiany obiekt CrewFx ma inny Id niż zapisany!", "CrewFx");
                }
                this.crewFx = value;
            }
        }

        public long? CrewFxId
        {
            get => 
                this.crewFxId;
            set
            {
                base.SetChanged(this.crewFxId, value);
                this.crewFxId = value;
            }
        }

        /// <summary>
        /// CrewFxCopyLocalName and CrewFxCopyName are set independently. Nothing in this class
        /// fills them from the CrewFx object.
        /// </summary>
        public string CrewFxCopyLocalName
        {
            get => 
                this.crewFxCopyLocalName;
            set
            {
                base.SetChanged(this.crewFxCopyLocalName, value);
                this.crewFxCopyLocalName = value;
            }
        }

        public string CrewFxCopyName
        {
            get => 
                this.crewFxCopyName;
            set
            {
                base.SetChanged(this.crewFxCopyName, value);
                this.crewFxCopyName = value;
            }
        }

        public BSISOrganizationUnitCrewOutline Outline
        {
            get
            {
                // Uses the same reload rule as Bsis. The outline read here is a separate instance
                // loaded by OutlineId. It is the outline whose list holds this entry only when
                // that outline was assigned through the setter.
                if ((this.outline == null) || ((this.outline != null) && !this.outline.Id.Equals(this.outlineId)))
                {
                    this.outline = new BSISOrganizationUnitCrewOutline();
                    this.outline.Id = this.outlineId;
                    if (!this.outline.Read())
                    {
                        this.outline = null;
                    }
                }
                return this.outline;
            }
            set
            {
                // Null is allowed, which is what BSISOrganizationUnitCrewOutline uses to detach
                // entries while it clones them.
                if ((value != null) && (value.Id != this.outlineId))
                {
                    throw new ArgumentException("Ustawiany obiekt Outline ma inny Id niż zapisany!", "Outline");
                }
                this.outline = value;
            }
        }

        public long OutlineId
        {
            get => 
                this.outlineId;
            set
            {
                base.SetChanged(this.outlineId, value);
                this.outlineId = value;
            }
        }

        /// <summary>
        /// WorkSince and WorkTill are nullable, and the class never compares them with each other.
        /// </summary>
        public System.Nullable<DateTime> WorkSince
        {
            get => 
                this.workSince;
            set
            {
                base.SetChanged(this.workSince, value);
                this.workSince = value;
            }
        }

        public System.Nullable<DateTime> WorkTill
        {
            get => 
                this.workTill;
            set
            {
                base.SetChanged(this.workTill, value);
                this.workTill = value;
            }
        }
    }
}
