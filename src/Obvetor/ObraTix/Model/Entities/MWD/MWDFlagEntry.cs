using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.Model.Abstract.Incidents;

namespace Obvetor.ObraTix.Model.Entities.MWD
{

    /// <summary>
    /// A flag-group entry of an alarm, stored in SWD_INC_MWD_FLAG. It ties a flag to an optional
    /// reserve or a KSiS category and quantity, and owns a list of parameter conditions.
    /// </summary>
    public class MWDFlagEntry : StandardPersistentEntity, IMWDEntry
    {

        /// <summary>
        /// FLAG_ID
        /// </summary>
        long flagId;
        /// <summary>
        /// Pobranie FLAG_ID
        /// </summary>
        public long FlagId
        {
            get { return flagId; }
            set { SetChanged(flagId, value); flagId = value; }
        }

        public AbstractSimpleDictionaryValue Flag
        {
            get
            {
                // FlagId is not nullable, so this lookup always runs, even for the default 0.
                return GenericDictionaryFramework.GetValueById(flagId);
            }
        }

        /// <summary>
        /// RESERVE_ID
        /// </summary>
        long? reserveId;
        /// <summary>
        /// Pobranie RESERVE_ID
        /// </summary>
        public long? ReserveId
        {
            get { return reserveId; }
            set { SetChanged(reserveId, value); reserveId = value; }
        }

        /// <summary>
        /// Obiekt zasobu
        /// </summary>
        Reserve reserve;
        /// <summary>
        /// Pobranie zasobu
        /// </summary>
        public Reserve Reserve
        {
            get
            {
                // Clearing ReserveId makes the getter drop the cached Reserve as well.
                if (!reserveId.HasValue)
                {
                    reserve = null;
                }
                else if (reserve == null || (reserve != null && !reserve.Id.Equals(reserveId.Value)))
                {
                    reserve = new Reserve();
                    reserve.Id = reserveId.Value;
                    if (!reserve.Read())
                    {
                        reserve = null;
                    }
                }
                return reserve;
            }
            set
            {
                // The object's Id must match reserveId, and a null reserveId rejects every
                // non-null object. Set ReserveId first.
                if (value != null && value.Id != reserveId)
                {
                    throw new System.ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                }
                reserve = value;
            }
        }

        /// <summary>
        /// Id kategorii KSiS
        /// </summary>
        long? bsisCatId;
        /// <summary>
        /// Pobranie Id faktycznej kategorii KSiS
        /// </summary>
        public long? BsisCatId
        {
            get { return bsisCatId; }
            set { SetChanged(bsisCatId, value); bsisCatId = value; }
        }

        /// <summary>
        /// Faktyczna kategoria KSiS
        /// </summary>
        public BSISCatSSDictionaryValue BsisCat
        {
            get
            {
                if (bsisCatId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(bsisCatId.Value);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Ilość faktyczna kategorii
        /// </summary>
        int bsisCatQty;
        /// <summary>
        /// Pobranie ilości faktycznej kategorii
        /// </summary>
        public int BsisCatQty
        {
            get { return bsisCatQty; }
            set { SetChanged(bsisCatQty, value); bsisCatQty = value; }
        }

        /// <summary>
        /// Lista parametrów faktycznego wpisu do grupy flagowej alarmu
        /// </summary>
        List<MWDFlagEntryParams> flagEntryParams;
        /// <summary>
        /// Pobranie listy parametrów faktycznego wpisu do grupy flagowej alarmu
        /// </summary>
        public List<MWDFlagEntryParams> FlagEntryParams
        {
            get
            {
                if (flagEntryParams == null)
                {
                    // The parameter list is read once through the DAO and cached. A later read
                    // never refreshes it unless null is assigned first.
                    flagEntryParams = ((IMWDFlagEntryDAO)DAO).GetFlagEntryParams(this);
                }
                return flagEntryParams;
            }
            set { flagEntryParams = value; }
        }

        /// <summary>
        /// Sprawdzanie, czy pole reserve zostało ustawione
        /// </summary>
        public bool IsReserveSet()
        {
            // This tests the cache only, without the database read that the Reserve getter would
            // perform.
            return (reserve != null);
        }

        /// <summary>
        /// Sprawdzanie, czy pole FlagEntryParams zostało ustawione
        /// </summary>
        public bool IsFlagEntryParamsSet()
        {
            return (flagEntryParams != null);
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_INC_MWD_FLAG";
        }
        
        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDFlagEntry entity = new MWDFlagEntry();
            CloneEntity(entity, readOnly);


            entity.flagId = this.flagId;

            entity.reserveId = this.reserveId;

            // A reserve is cloned only if it was already loaded. Otherwise the clone loads its own
            // copy from reserveId.
            if (this.IsReserveSet())
            {
                if (readOnly) entity.reserve = (Reserve)this.reserve.CloneReadOnly();
                else entity.reserve = (Reserve)this.reserve.Clone();
            }


            entity.bsisCatId = this.bsisCatId;

            entity.bsisCatQty = this.bsisCatQty;

            // A child list that was never loaded stays null, and the clone fetches its own rows on
            // first access.
            if (this.IsFlagEntryParamsSet())
            {
                entity.flagEntryParams = new List<MWDFlagEntryParams>();
                foreach (MWDFlagEntryParams obj in this.flagEntryParams)
                {
                    // Clearing the child's parent link stops its clone from cloning this entry
                    // again, which would recurse without end.
                    obj.MWDFlagEntry = null;
                    if (readOnly)
                    {
                        MWDFlagEntryParams newObj = (MWDFlagEntryParams)obj.CloneReadOnly();
                        // The parent check passes because the parent clone keeps this entry's Id
                        // and the child clone keeps its stored parent Id.
                        newObj.MWDFlagEntry = entity;
                        entity.flagEntryParams.Add(newObj);
                    }
                    else
                    {
                        MWDFlagEntryParams newObj = (MWDFlagEntryParams)obj.Clone();
                        newObj.MWDFlagEntry = entity;
                        entity.flagEntryParams.Add(newObj);
                    }
                    // The original child gets its parent link back after cloning, so the source is
                    // left as it was.
                    obj.MWDFlagEntry = this;
                }
            }

            return entity;
        }
    }
}
