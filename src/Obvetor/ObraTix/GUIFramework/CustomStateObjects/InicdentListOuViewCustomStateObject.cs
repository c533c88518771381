/*
 * Stores a single view index for the incident list's OU view, tagged INC_LIST_OU_VIEW_CONFIG; it
 * starts at 0 and accepts any int unchanged.
 */
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class InicdentListOuViewCustomStateObject : ICustomStateObject
    {
        private int viewIndex;

        public InicdentListOuViewCustomStateObject()
        {
            this.viewIndex = 0;
        }

        public int ViewIndex
        {
            get { return this.viewIndex; }
            set { this.viewIndex = value; }
        }

        #region ICustomStateObject Members

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.INC_LIST_OU_VIEW_CONFIG;
        }

        #endregion
    }
}
