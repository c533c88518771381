using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Reprezentuje stan BSIS'a do przypisania.
    /// </summary>
    public class BSISReserveStatus : StandardPersistentEntity
    {
        /// <summary>
        /// Id BSISa.
        /// </summary>
        private Int64 bsisId;
        /// <summary>
        /// Cache for Bsis, reused only while its Id equals bsisId.
        /// </summary>
        private BSISElement bsis;
        /// <summary>
        /// Nazwa BSISa.
        /// </summary>
        private String bsisName;
        /// <summary>
        /// Id kategorii BSISa. BSIS_CATEGORY
        /// </summary>
        private Int64 bsisCategoryId;
        /// <summary>
        /// Id komórki do dyspozycji, w której przebywa BSIS.
        /// </summary>
        private Int64 bsisUserOuId;
        /// <summary>
        /// Id operacyjnej komórki do której podległy jest BSIS.
        /// </summary>
        private Int64 bsisOperatorOuId;
        /// <summary>
        /// Stan BSISa do rezerwacji.
        /// </summary>
        private BSISReserveStatusKind bsisStatus;

        /// <summary>
        /// Id BSISa.
        /// </summary>
        public Int64 BsisId
        {
            get { return bsisId; }
            set { base.SetChanged(bsisId, value); bsisId = value; }
        }

        /// <summary>
        /// BSIS.
        /// </summary>
        public BSISElement Bsis
        {
            get
            {
                // Reloads through CreateAndReadBSISElement when nothing is cached or the Id
                // differs.
                if (bsis == null || (bsis != null && bsis.Id.Equals(bsisId) == false))
                {
                    this.bsis = BSISElement.CreateAndReadBSISElement(this.bsisId);
                }
                return this.bsis;
            }
            set
            {
                // Only a BSIS with the same id may be assigned; set BsisId first.
                if (value != null && value.Id != this.bsisId)
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                bsis = value;
            }
        }
        /// <summary>
        /// Nazwa BSISa.
        /// </summary>
        public String BsisName
        {
            get { return bsisName; }
            set { base.SetChanged(bsisName, value); bsisName = value; }
        }
        /// <summary>
        /// Id kategorii BSISa. BSIS_CATEGORY
        /// </summary>
        public Int64 BsisCategoryId
        {
            get { return bsisCategoryId; }
            set { base.SetChanged(bsisCategoryId, value); bsisCategoryId = value; }
        }
        /// <summary>
        /// Kategoria BSISa.
        /// </summary>
        public AbstractSimpleDictionaryValue BsisCategory
        {
            // Category is resolved from the dictionary on every access.
            get { return DataFramework.GenericDictionaryFramework.GetValueById(bsisCategoryId); }
        }
        /// <summary>
        /// Id komórki do dyspozycji, w której przebywa BSIS.
        /// </summary>
        public Int64 BsisUserOuId
        {
            get { return bsisUserOuId; }
            set { base.SetChanged(bsisUserOuId, value); bsisUserOuId = value; }
        }
        /// <summary>
        /// Komórka do dyspozycji, w której przebywa BSIS.
        /// </summary>
        public OrganizationUnit BsisUserOU
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(bsisUserOuId); }
        }
        /// <summary>
        /// Id operacyjnej komórki do której podległy jest BSIS.
        /// </summary>
        public Int64 BsisOperatorOuId
        {
            get { return bsisOperatorOuId; }
            set { base.SetChanged(bsisOperatorOuId, value); bsisOperatorOuId = value; }
        }
        /// <summary>
        /// Operacyjna komórka do której podległy jest BSIS.
        /// </summary>
        public OrganizationUnit BsisOperatorOU
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(bsisOperatorOuId); }
        }
        /// <summary>
        /// Stan BSISa do rezerwacji.
        /// </summary>
        public BSISReserveStatusKind BsisReserveStatus
        {
            get { return bsisStatus; }
            set { base.SetChanged(bsisStatus, value); bsisStatus = value; }
        }

        /// <summary>
        /// Sprawdza czy obiekt Bsis był już stworzony (czy property Bsis był ustawiony).
        /// </summary>
        public bool IsBsisSet() { return this.bsis != null; }

        #region IDBEntity Members

        public override String GetDBTableName()
        {
            return @"SWD_BSIS_RESERVE_BSIS_STATUS";
        }

        #endregion

        /// <summary>
        /// Clones the BSIS only if it is loaded. Its ReserveStatus back-reference is cut during the
        /// copy so cloning it does not clone this status again.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            BSISReserveStatus retVal = new BSISReserveStatus();
            CloneEntity(retVal, readOnly);
            retVal.bsisId = bsisId;
            if (IsBsisSet())
            {
                bsis.ReserveStatus = null;
                if (readOnly)
                {
                    BSISElement tmpIn = (BSISElement)this.bsis.CloneReadOnly();
                    // The cloned BSIS is linked to the cloned status, keeping the original and the
                    // copy as separate graphs.
                    tmpIn.ReserveStatus = retVal;
                    retVal.bsis = tmpIn;
                }
                else
                {
                    BSISElement tmpIn = (BSISElement)this.bsis.Clone();
                    tmpIn.ReserveStatus = retVal;
                    retVal.bsis = tmpIn;
                }
                // Restores the source BSIS's link. If Clone throws before this line, it is left
                // set to null.
                bsis.ReserveStatus = this;
            }
            retVal.bsisName = bsisName;
            retVal.bsisCategoryId = bsisCategoryId;
            retVal.bsisUserOuId = bsisUserOuId;
            retVal.bsisOperatorOuId = bsisOperatorOuId;
            retVal.bsisStatus = bsisStatus;
            return retVal;
        }
    }
}
