/*
 * Stores per-OU values for a BT dictionary entry: two integer counts, NoNormative and NoWithdraw,
 * plus the BT id and a version number kept with it. Setters pass the old and new values to
 * SetChanged before storing. OU and BT are looked up from DataFramework by ouId and btId on every
 * get, with no caching.
 */
using Obvetor.ObraTix.DAO;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitBTParams : StandardPersistentEntity
    {
        private long ouId;

        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }
        
        public OrganizationUnit OU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(ouId);
            }
        }

        private long btId;
        public long BtId
        {
            get { return btId; }
            set { SetChanged(btId, value); btId = value; }
        }

        /// <summary>
        /// Stored next to btId, but the BT getter resolves by btId alone, so this value plays no
        /// part in that lookup.
        /// </summary>
        private long btRecVerNo;
        public long BtRecVerNo
        {
            get { return btRecVerNo; }
            set { SetChanged(btRecVerNo, value); btRecVerNo = value; }
        }
        
        /// <summary>
        /// Uses the typed GetValueById overload, so the result is already a BTDictionaryValue.
        /// </summary>
        public BTDictionaryValue BT
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById<BTDictionaryValue>(btId);
            }
        }

        private int noNormative;
        public int NoNormative
        {
            get { return noNormative; }
            set { SetChanged(noNormative, value); noNormative = value; }
        }

        private int noWithdraw;
        public int NoWithdraw
        {
            get { return noWithdraw; }
            set { SetChanged(noWithdraw, value); noWithdraw = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_BSIS_OU_BT_PARAMS";
        }

        /// <summary>
        /// Copies all five fields declared here directly after CloneEntity, which bypasses
        /// SetChanged on the clone.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            OrganizationUnitBTParams clone = new OrganizationUnitBTParams();
            CloneEntity(clone, readOnly);
            clone.ouId = this.ouId;
            clone.btId = this.btId;
            clone.btRecVerNo = this.btRecVerNo;
            clone.noNormative = this.noNormative;
            clone.noWithdraw = this.noWithdraw;

            return clone;
        }
    }
}
