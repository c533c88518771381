using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.MWD
{
    /// <summary>
    /// The minimum crew levels for one organisational unit, stored in SWD_BSIS_CREW_STATS. The row
    /// keeps a normative count and a current-state count.
    /// </summary>
    public class MWDMinFiremanAmount : StandardPersistentEntity
    {
        long ouId;
        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        int noNormative;
        public int NoNormative
        {
            get { return noNormative; }
            set { SetChanged(noNormative, value);noNormative = value; }
        }

        int noState;
        public int NoState
        {
            get { return noState; }
            set { SetChanged(noState, value);noState = value; }
        }

        public OrganizationUnit OU
        {
            get {
                // The unit is resolved from the organisational-unit dictionary on every access and
                // is not cached.
                return OUDictionaryFramework.GetOUById(ouId);
            }
        }

        public string OUName
        {
            get {
                // This reads the OU property, so each call performs a dictionary lookup.
                return OU.Name;
            }
        }

        /// <summary>
        /// Pobranie nazwy tabeli w bazie danych
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_CREW_STATS";
        }

        /// <summary>
        /// Metoda służąca do fizycznego sklonowania instancji encji. Metoda ta jest zaimplementowana metodami: Clone() oraz CloneReadOnly()
        /// </summary>
        /// <param name="readOnly">Flaga określająca czy chcemy by sklonowany obiekt był obiektem tylko do odczytu</param>
        /// <returns>Zwracany sklonowany obiekt</returns>
        protected override object InternalClone(bool readOnly)
        {
            MWDMinFiremanAmount entity = new MWDMinFiremanAmount();
            // The base state is cloned first. The three remaining fields are value types, so the
            // clone is fully independent.
            CloneEntity(entity, readOnly);


            entity.ouId = this.ouId;

            entity.noNormative = this.noNormative;

            entity.noState = this.noState;

            return entity;
        }
    }
}
