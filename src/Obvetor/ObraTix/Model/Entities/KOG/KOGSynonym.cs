/*
 * Stores one alternative name for a KOG element as the element's id plus the name. The element
 * itself is fetched from the KOG dictionary framework on every KOGElement access rather than kept.
 * InternalClone copies the id and name onto a new instance after CloneEntity.
 */
namespace Obvetor.ObraTix.Model.Entities.KOG
{
    public class KOGSynonym : Abstract.StandardPersistentEntity
    {
        private long kogId;
        private string name;

        public long KogId
        {
            set
            {
                // The old value goes to SetChanged before the field is overwritten.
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

        public string Name
        {
            set
            {
                this.SetChanged(this.name, value);
                this.name = value;
            }
            get
            {
                return name;
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_GEO_KOG_SYNONYMS";
        }

        protected override object InternalClone(bool readOnly)
        {
            KOGSynonym ent = new KOGSynonym();
            CloneEntity(ent, readOnly);
            ent.kogId = kogId;
            ent.name = name;
            return ent;
        }
    }
}
