/*
 * Persistent entity for a crew template row that links a person (BsisId) and a crew (CrewFxId) to
 * a shift dictionary value and a shift number. The ids are the saved, change-tracked values, while
 * Bsis and CrewFx are caches filled lazily by reading the record with the stored id. The setters
 * for those objects accept only an object whose Id matches the stored id. Cloning copies the ids
 * and shift values, and it deep-copies the referenced objects only when they are already cached.
 */
namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    using Obvetor.ObraTix.Model.Abstract;
    using Obvetor.ObraTix.Model.Abstract.Dictionaries;
    using static Obvetor.ObraTix.DataFramework;
    using System;

    public class BSISOrganizationUnitCrewTemplate : StandardPersistentEntity
    {
        private BSISPerson bsis;
        private long bsisId;
        private BSISOrganizationUnitCrew crewFx;
        private long crewFxId;
        private long shiftId;
        private short shiftNo;

        protected override object InternalClone(bool readOnly)
        {
            BSISOrganizationUnitCrewTemplate res = new BSISOrganizationUnitCrewTemplate();
            base.CloneEntity(res, readOnly);
            res.shiftId = this.shiftId;
            res.shiftNo = this.shiftNo;
            res.crewFxId = this.crewFxId;
            // A cached crew is cloned in the same mode as this entity, so a read-only clone gets a
            // read-only crew copy.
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
            return res;
        }

        public bool IsBsisSet() => 
            (this.bsis != null);

        public bool IsCrewFxSet() => 
            (this.crewFx != null);

        public override string GetDBTableName() => 
            "SWD_BSIS_OU_CREW_TPL";

        public BSISPerson Bsis
        {
            get
            {
                // A missing cache, or a cached person whose Id differs from BsisId, triggers a
                // fresh BSISPerson read. A failed read yields null.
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
                if ((this.crewFx == null) || ((this.crewFx != null) && !this.crewFx.Id.Equals(this.crewFxId)))
                {
                    this.crewFx = new BSISOrganizationUnitCrew();
                    this.crewFx.Id = this.crewFxId;
                    // Unlike the Bsis getter, this also drops a crew that reads successfully but
                    // has InUse false. CrewFx is then null even though CrewFxId still points at
                    // that crew, and since the field stays null, each access repeats the read.
                    if (!this.crewFx.Read() || !this.crewFx.InUse)
                    {
                        this.crewFx = null;
                    }
                }
                return this.crewFx;
            }
            set
            {
                // CrewFxId is not nullable here, so a crew is accepted whenever its Id equals the
                // stored id; a mismatch throws ArgumentException.
                if ((value != null) && (value.Id != this.crewFxId))
                {
                    throw new ArgumentException("Ustawiany obiekt CrewFx ma inny Id niż zapisany!", "CrewFx");
                }
                this.crewFx = value;
            }
        }

        public long CrewFxId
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
        /// Resolved from the generic dictionary on every access rather than stored.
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
    }
}
