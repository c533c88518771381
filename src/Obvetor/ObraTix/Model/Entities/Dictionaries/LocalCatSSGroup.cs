/*
 * Stores a named local group with a visibility flag, and reaches its category links through the
 * entity's DAO only when they are first asked for. The scalar setters report changes through
 * SetChanged. The link list is a cache outside that tracking: the getter fills it, the setter
 * replaces it, and IsGroup2CatSSListSet checks it without loading anything.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Local group of KatSS categories (SWD_CAT_LOCAL_KATSS_GROUPS) with its links to the
    /// categories, loaded on first access.
    /// </summary>
    public class LocalCatSSGroup : Abstract.StandardPersistentEntity
    {
        private string groupName;
        private bool visible;
        private List<LocalCatSSGroup2CatSS> group2CatSSList;

        public string GroupName
        {
            get { return groupName; }
            set { SetChanged(groupName, value); groupName = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { SetChanged(visible, value); visible = value; }
        }

        public List<LocalCatSSGroup2CatSS> Group2CatSSList
        {
            get
            {
                // DAO must be an ILocalCatSSGroupDAO or the cast throws InvalidCastException. If
                // the DAO returns null, the field stays null and the next access queries again.
                if (group2CatSSList == null)
                    group2CatSSList = ((ILocalCatSSGroupDAO)DAO).GetGroup2CatSSList(this);
                return group2CatSSList;
            }
            // Assigning the list does not call SetChanged. Assigning null makes the next get load
            // the list again.
            set { group2CatSSList = value; }
        }

        public bool IsGroup2CatSSListSet()
        {
            return group2CatSSList != null;
        }

        public override string GetDBTableName()
        {
            return "SWD_CAT_LOCAL_KATSS_GROUPS";
        }

        protected override object InternalClone(bool readOnly)
        {
            LocalCatSSGroup ent = new LocalCatSSGroup();
            CloneEntity(ent, readOnly);
            // The link list is not copied, so the clone's cache starts empty.
            ent.groupName = groupName;
            ent.visible = visible;
            return ent;
        }

        public override string ToString()
        {
            return groupName;
        }
    }
}
