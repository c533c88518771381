/*
 * Keeps the filter settings of a search form: one organisational-unit tree filter and two
 * checked-list filters. Each getter creates a default settings object on first read, so readers
 * never get null. Assigning null only makes the next read create a fresh default object.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.OUTreeListFilterBlock;
using static Obvetor.ObraTix.GUIFramework.FilterBlocks.CheckedListFilterBlock;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class BSISRWSearchCustomStateObject : ICustomStateObject
    {
        #region ICustomStateObject Members
        /// <summary>
        /// Null until FilterOUSettings is first read or set; the two checked-list fields below
        /// follow the same lazy pattern.
        /// </summary>
        private OUTreeListFilterBlockSettings filterOUs;

        public OUTreeListFilterBlockSettings FilterOUSettings
        {
            get
            {
                if (filterOUs == null)
                {
                    filterOUs = new OUTreeListFilterBlockSettings();
                }
                return filterOUs;
            }
            set { filterOUs = value; }
        }

        private CheckedListFilterBlockSettings filterOuTypesSettings;

        public CheckedListFilterBlockSettings FilterOuTypesSettings
        {
            get
            {
                if (filterOuTypesSettings == null)
                {
                    filterOuTypesSettings = new CheckedListFilterBlockSettings();
                }
                return filterOuTypesSettings;
            }
            set { filterOuTypesSettings = value; }
        }

        private CheckedListFilterBlockSettings filterKsisTypesSettings;

        public CheckedListFilterBlockSettings FilterKsisTypesSettings
        {
            get
            {
                if (filterKsisTypesSettings == null)
                {
                    filterKsisTypesSettings = new CheckedListFilterBlockSettings();
                }
                return filterKsisTypesSettings;
            }
            set { filterKsisTypesSettings = value; }
        }

        /// <summary>
        /// Always returns RW_SEARCH_FORM, whatever the filter settings hold.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.RW_SEARCH_FORM;
        }

        #endregion
    }
}
