/*
 * Holds a link between two OU records, a source and a target, together with a cooperation category
 * id. The three id setters report each change through SetChanged before storing the value.
 * OUSource, OUTarget and CooperationCategory resolve those ids through DataFramework's
 * dictionaries on every get and keep no cached object, so they always follow the current ids.
 * InternalClone copies the ids into the new instance after CloneEntity.
 */
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class OrganizationUnit2OrganizationUnit : StandardPersistentEntity
    {
        private long ouSourceId;
        public long OUSourceId
        {
            get { return ouSourceId; }
            set { SetChanged(ouSourceId, value); ouSourceId = value; }
        }

        /// <summary>
        /// Looked up anew on each get, so after OUSourceId changes this returns the unit for the
        /// new id with no extra step.
        /// </summary>
        public OrganizationUnit OUSource
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(ouSourceId); }
        }

        private long ouTargetId;
        public long OUTargetId
        {
            get { return ouTargetId; }
            set { SetChanged(ouTargetId, value); ouTargetId = value; }
        }

        public OrganizationUnit OUTarget
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(ouTargetId); }
        }

        private long cooperationCatId;
        public long CooperationCatId
        {
            get { return cooperationCatId; }
            set { SetChanged(cooperationCatId, value); cooperationCatId = value; }
        }

        public AbstractSimpleDictionaryValue CooperationCategory
        {
            get { return DataFramework.GenericDictionaryFramework.GetValueById(cooperationCatId); }
        }

        override public string GetDBTableName()
        {
            return "SWD_OU_COOPERATION";
        }

        /// <summary>
        /// Writes the fields directly rather than through the properties, so the copy doesn't pass
        /// these values through SetChanged.
        /// </summary>
        override protected object InternalClone(bool readOnly)
        {
            OrganizationUnit2OrganizationUnit entity = new OrganizationUnit2OrganizationUnit();
            CloneEntity(entity, readOnly);
            entity.ouSourceId = this.ouSourceId;
            entity.ouTargetId = this.ouTargetId;
            entity.cooperationCatId = this.cooperationCatId;
            return entity;
        }
        
    }
}
