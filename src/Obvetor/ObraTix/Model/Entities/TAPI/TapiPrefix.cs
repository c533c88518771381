/*
 * Stores a telephone number prefix as a persistent entity. Each setter reports the old and new
 * value to SetChanged before storing it, and the clone copies all four fields after the base
 * state.
 */
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.TAPI
{
    /// <summary>
    /// A telephone number prefix with its name and the type (and optional subtype) it marks.
    /// </summary>
    public class TapiPrefix : StandardPersistentEntity
    {
        private long typeId;
        /// <summary>
        /// Nullable, so a prefix can mark a type without any subtype.
        /// </summary>
        private long? subtypeId;
        private string prefixName;
        private string prefix;

        public long TypeId
        {
            get { return typeId; }
            set { SetChanged(typeId, value); typeId = value; }
        }

        public long? SubtypeId
        {
            get { return subtypeId; }
            set { SetChanged(subtypeId, value); subtypeId = value; }
        }

        public string PrefixName
        {
            get { return prefixName; }
            set { SetChanged(prefixName, value); prefixName = value; }
        }

        public string Prefix
        {
            get { return prefix; }
            set { SetChanged(prefix, value); prefix = value; }
        }

        public override string GetDBTableName()
        {
            return @"SWD_MAIN_CTI_PREFIXES";
        }

        protected override object InternalClone(bool readOnly)
        {
            TapiPrefix retVal = new TapiPrefix();
            // After CloneEntity, the fields are copied straight rather than through the setters,
            // so the copy makes no SetChanged calls of its own.
            CloneEntity(retVal, readOnly);
            retVal.typeId = typeId;
            retVal.subtypeId = subtypeId;
            retVal.prefixName = prefixName;
            retVal.prefix = prefix;
            return retVal;
        }
    }
}
