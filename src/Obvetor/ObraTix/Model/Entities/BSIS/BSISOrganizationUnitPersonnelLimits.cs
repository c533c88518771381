/*
 * Persistent record of the minimum personnel count for an organisational unit, with its legal
 * basis and an optional validity period. Every setter reports the old and new value to SetChanged.
 * The unit itself is resolved from OuId through the shared dictionary on each read.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    public class BSISOrganizationUnitPersonnelLimits : StandardPersistentEntity
    {
        #region ====================  [ Properties ]  ====================
        /// <summary>
        /// Numer ID jednostki organizacyjnej
        /// </summary>
        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        /// <summary>
        /// Jednostka orgnizacyjna
        /// </summary>
        /// 
        public OrganizationUnit OU
        {
            get
            {
                // Not cached: each read performs a new lookup by ouId, so a changed OuId is
                // reflected immediately.
                return DataFramework.OUDictionaryFramework.GetOUById(ouId);
            }
        }

        /// <summary>
        /// Minimalna ilość osób w sekcji
        /// </summary>
        public Int32 MinPersonnel
        {
            // A count of people; no minimum or maximum is enforced by the setter.
            get { return minPersonnel; }
            set { SetChanged(minPersonnel, value); minPersonnel = value; }
        }

        /// <summary>
        /// Podstawa prawna
        /// </summary>
        public string LegalBasis
        {
            get { return legalBasis; }
            set { SetChanged(legalBasis, value); legalBasis = value; }
        }

        /// <summary>
        /// Data od
        /// </summary>
        public DateTime? ValidFrom
        {
            get { return validFrom; }
            set { SetChanged(validFrom, value); validFrom = value; }
        }

        /// <summary>
        /// Data do
        /// </summary>
        public DateTime? ValidTill
        {
            get { return validTill; }
            set { SetChanged(validTill, value); validTill = value; }
        }
        #region ====================  [ Private data ]  ====================
        private long ouId;
        /// <summary>
        /// Defaults to 0 for a new record.
        /// </summary>
        private int minPersonnel = 0;
        private string legalBasis;
        /// <summary>
        /// Both bounds are nullable, and the setters do not compare them with each other.
        /// </summary>
        private DateTime? validFrom;
        private DateTime? validTill;
        #endregion ================  [ Private data ]  ====================
        #endregion ================  [ Properties ]  ====================

        #region ====================  [ Methods ]  =========================
        public override String GetDBTableName() { return "SWD_BSIS_OU_PERSONNEL_LIMITS"; }
        #endregion ================  [ Methods ]  =========================
        #region ====================  [ Overrided methods ]  ====================
        /// <summary>
        /// Copies all five fields. There are no cached related objects to clone here.
        /// </summary>
        protected override Object InternalClone(Boolean readOnly)
        {
            BSISOrganizationUnitPersonnelLimits clone = new BSISOrganizationUnitPersonnelLimits();
            CloneEntity(clone, readOnly);
            
            clone.ouId = ouId;
            
            clone.minPersonnel = minPersonnel;

            clone.legalBasis = legalBasis;

            clone.validFrom = validFrom;

            clone.validTill = validTill;
            
            return clone;
        }

        #endregion ================  [ Overrided methods ]  ====================
    }
}
