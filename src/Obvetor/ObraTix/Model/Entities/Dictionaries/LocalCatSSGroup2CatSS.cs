/*
 * Records one link between a group id and a KatSS id, with an optional in-memory reference to the
 * group object that is kept outside change tracking.
 */
namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Link of a local KatSS group to one KatSS category (SWD_CAT_LOC_KATSS_GROUPS2KATSS).
    /// </summary>
    public class LocalCatSSGroup2CatSS : Abstract.StandardPersistentEntity
    {
        private long groupId;
        private long katssId;
        private LocalCatSSGroup group;

        public long GroupId
        {
            get { return groupId; }
            set { SetChanged(groupId, value); groupId = value; }
        }

        public long KatssId
        {
            get { return katssId; }
            set { SetChanged(katssId, value); katssId = value; }
        }

        public LocalCatSSGroup Group
        {
            get { return group; }
            // Assigning Group neither calls SetChanged nor changes groupId.
            set { group = value; }
        }

        public override string GetDBTableName()
        {
            return "SWD_CAT_LOC_KATSS_GROUPS2KATSS";
        }

        protected override object InternalClone(bool readOnly)
        {
            LocalCatSSGroup2CatSS ent = new LocalCatSSGroup2CatSS();
            CloneEntity(ent, readOnly);
            ent.groupId = groupId;
            ent.katssId = katssId;
            // Only the reference is copied, so the original and the clone share one
            // LocalCatSSGroup object.
            ent.group = group;
            return ent;
        }
    }
}
