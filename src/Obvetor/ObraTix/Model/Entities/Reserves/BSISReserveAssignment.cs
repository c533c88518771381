using System;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Facade.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    /// <summary>
    /// Reprezentuje powiązanie BSISa do rezerwy.
    /// </summary>
    public class BSISReserveAssignment : StandardPersistentEntity
    {
        private Int64 reserveId;
        /// <summary>
        /// Cache for Reserve, reused only while its Id equals reserveId.
        /// </summary>
        private Reserve reserve;
        private Int64 bsisId;
        private BSISElement bsis;
        private Int64 ouId;
        private Int64 functionCatId;
        private Boolean backup;
        private String cryptonym;

        /// <summary>
        /// Loaded through the DAO on first access, then cached.
        /// </summary>
        private BSISReserveStatus bsisReserveStatus;

        /// <summary>
        /// Id rezerwy.
        /// </summary>
        public Int64 ReserveId
        {
            get { return reserveId; }
            set { base.SetChanged(reserveId, value); reserveId = value; }
        }

        /// <summary>
        /// Rezerwa.
        /// </summary>
        public Reserve Reserve
        {
            get
            {
                // Reloads when nothing is cached or the ids differ. A failed read stores null, so
                // the read is attempted again on each access.
                if (reserve == null || (reserve != null && reserve.Id.Equals(reserveId) == false))
                {
                    reserve = new Reserve();
                    reserve.Id = this.reserveId;
                    if (!this.reserve.Read())
                        reserve = null;
                }
                return reserve;
            }
            set
            {
                if (value != null && value.Id != reserveId)
                    throw new ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                reserve = value;
            }
        }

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
                if (bsis == null || (bsis != null && bsis.Id.Equals(bsisId) == false))
                {
                    // Loading is left to BSISElement.CreateAndReadBSISElement; what it returns on
                    // a failed read is stored as the cache.
                    this.bsis = BSISElement.CreateAndReadBSISElement(this.bsisId);
                }
                return this.bsis;
            }
            set
            {
                if (value != null && value.Id != bsisId)
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                bsis = value;
            }
        }

        /// <summary>
        /// Stan BSIS'a do rezerwacji.
        /// </summary>
        public BSISReserveStatus BsisReserveStatus
        {
            get
            {
                // If the DAO returns null, it is called again on every access.
                if (this.bsisReserveStatus == null)
                    this.bsisReserveStatus = ((IBSISReserveAssignmentDAO)this.DAO).GetBsisReserveStatus(this);
                return this.bsisReserveStatus;
            }
            set
            {
                // A status object must refer to the same BSIS as this assignment; null is allowed.
                if (value != null && value.BsisId != this.bsisId)
                    throw new ArgumentException("Ustawiany obiekt BsisReserveStatus ma inny Id niż zapisany!", "BsisReserveStatus");
                this.bsisReserveStatus = value;
            }
        }

        /// <summary>
        /// Id OU dla którego BSIS ma rezerwę.
        /// </summary>
        public Int64 OuId
        {
            get { return ouId; }
            set { base.SetChanged(ouId, value); ouId = value; }
        }

        /// <summary>
        /// OU dla którego BSIS ma rezerwę.
        /// </summary>
        public OrganizationUnit OU
        {
            // Looked up on every access and not cached; the result depends on the OU dictionary.
            get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
        }

        /// <summary>
        /// Id szablonu przypisania funkcji BSIS dla danego OU, do którego dany BSIS ma rezerwę.
        /// </summary>
        public Int64 FunctionCatId
        {
            get { return functionCatId; }
            set { base.SetChanged(functionCatId, value); functionCatId = value; }
        }

        /// <summary>
        /// Wartość słownikowa szablonu przypisania funkcji BSIS dla danego OU, do którego dany BSIS ma rezerwę.
        /// </summary>
        public FunctionInOOValue Function
        {
            // Resolved through the generic dictionary each time, typed as FunctionInOOValue.
            get { return DataFramework.GenericDictionaryFramework.GetValueById<FunctionInOOValue>(this.functionCatId); }
        }

        /// <summary>
        /// Czy BSIS jest zapasowy dla tej rezerwy.
        /// </summary>
        public Boolean Backup
        {
            get { return backup; }
            set { base.SetChanged(backup, value); backup = value; }
        }

        /// <summary>
        /// Kryptonim BSISa.
        /// </summary>
        public String Cryptonym
        {
            get { return cryptonym; }
            set { base.SetChanged(cryptonym, value); cryptonym = value; }
        }

        /// <summary>
        /// Sprawdza czy obiekt Reserve był już stworzony (czy property Reserve był ustawiony).
        /// </summary>
        public bool IsReserveSet() { return this.reserve != null; }

        /// <summary>
        /// Sprawdza czy obiekt Bsis był już stworzony (czy property Bsis był ustawiony).
        /// </summary>
        public bool IsBsisSet() { return this.bsis != null; }

        /// <summary>
        /// Sprawdza czy obiekt BsisReserveStatus był już stworzony (czy property BsisReserveStatus był ustawiony).
        /// </summary>
        public bool IsBsisReserveStatusSet() { return this.bsisReserveStatus != null; }

        #region IDBEntity Members

        public override String GetDBTableName()
        {
            return @"SWD_BSIS_RESERVE_ASSIGNMENT";
        }

        #endregion

        /// <summary>
        /// Deep-clones only the related objects already loaded, so no database or DAO reads are
        /// triggered.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            BSISReserveAssignment retVal = new BSISReserveAssignment();
            CloneEntity(retVal, readOnly);
            retVal.reserveId = reserveId;
            if (IsReserveSet())
            {
                if (readOnly)
                    retVal.reserve = (Reserve)reserve.CloneReadOnly();
                else
                    retVal.reserve = (Reserve)reserve.Clone();
            }
            retVal.bsisId = bsisId;
            if (IsBsisSet())
            {
                if (readOnly)
                    retVal.bsis = (BSISElement)bsis.CloneReadOnly();
                else
                    retVal.bsis = (BSISElement)bsis.Clone();
            }
            // There is no status id field to copy; the clone gets a status object only if one was
            // loaded.
            if (IsBsisReserveStatusSet())
            {
                if (readOnly)
                    retVal.bsisReserveStatus = (BSISReserveStatus)this.bsisReserveStatus.CloneReadOnly();
                else
                    retVal.bsisReserveStatus = (BSISReserveStatus)this.bsisReserveStatus.Clone();
            }
            retVal.ouId = ouId;
            retVal.functionCatId = functionCatId;
            retVal.backup = backup;
            retVal.cryptonym = cryptonym;
            return retVal;
        }
    }
}
