/*
 * Links one KOG element to one generic dictionary value by storing the two ids. The related
 * objects are never cached; they are looked up from the DataFramework dictionary frameworks on
 * every access. Each setter hands SetChanged the old field value and the new one before assigning,
 * and InternalClone copies both ids onto a new instance after CloneEntity.
 */
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.KOG
{
    public class KOG2Flag : Abstract.StandardPersistentEntity
    {
        private long kogId;
        private long dictionaryValueId;

        public long KogId
        {
            set
            {
                this.SetChanged(this.kogId, value);
                this.kogId = value;
            }
            get
            {
                return kogId;
            }
        }

        public KOGElement KOGElement
        {
            get
            {
                return DataFramework.KOGDictionaryFramework.GetKOGElementById(kogId);
            }
        }

        public long DictionaryValueId
        {
            set
            {
                this.SetChanged(this.dictionaryValueId, value);
                this.dictionaryValueId = value;
            }
            get
            {
                return dictionaryValueId;
            }
        }

        public AbstractSimpleDictionaryValue Flag
        {
            get
            {
                // Resolved again on every read, so a change to DictionaryValueId shows up in Flag
                // straight away.
                return DataFramework.GenericDictionaryFramework.GetValueById(dictionaryValueId);
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_KOG_2_CAT_DICT_VALUES";
        }

        protected override object InternalClone(bool readOnly)
        {
            KOG2Flag kog2 = new KOG2Flag();
            CloneEntity(kog2, readOnly);
            kog2.kogId = kogId;
            kog2.dictionaryValueId = dictionaryValueId;
            return kog2;
        }
    }
}
