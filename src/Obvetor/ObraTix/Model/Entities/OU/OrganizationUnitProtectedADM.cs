/*
 * Pairs an OU id with an ADM id. Setters report changes through SetChanged. OU and Adm are read
 * from DataFramework's dictionaries on every get rather than cached, and InternalClone copies both
 * ids after CloneEntity.
 */
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnitProtectedADM : StandardPersistentEntity
    {
        private long ouId;
        public long OuId
        {
            get { return ouId; }
            set { SetChanged(ouId, value); ouId = value; }
        }

        public OrganizationUnit OU
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
        }

        private long admId;
        public long AdmId
        {
            get { return admId; }
            set { SetChanged(admId, value); admId = value; }
        }
        
        /// <summary>
        /// Resolved through AdmDictionaryFramework.GetADM, so it reflects admId as it stands at
        /// each get.
        /// </summary>
        public ADM Adm
        {
            get { return DataFramework.AdmDictionaryFramework.GetADM(admId); }
        }

        override public string GetDBTableName()
        {
            return "SWD_OU_PROTECTED_ADM";
        }

        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnitProtectedADM entity = new OrganizationUnitProtectedADM();
            CloneEntity(entity, readOnly);
            entity.ouId = this.ouId;
            entity.admId = this.admId;
            return entity;
        }
        
    }
}
