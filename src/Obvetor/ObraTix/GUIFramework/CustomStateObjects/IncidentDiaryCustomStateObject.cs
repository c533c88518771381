/*
 * Holds the incident diary view state: a view-all flag that starts true, and a list of long ids
 * named InvisibleItems that starts empty.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class IncidentDiaryCustomStateObject : ICustomStateObject
    {
        private bool viewAll;
        private List<long> invisibleItems;

        public IncidentDiaryCustomStateObject()
        {
            viewAll = true;
            invisibleItems = new List<long>();
        }

        #region ICustomStateObject Members
        /// <summary>
        /// Default flag, if All OU'S should be in the view
        /// </summary>
        public bool ViewAll
        {
            get
            {
                return viewAll;
            }
            set
            {
                viewAll = value;
            }
        }

        /// <summary>
        /// The setter keeps the given list reference, so later changes the caller makes to that
        /// list show through this property.
        /// </summary>
        public List<long> InvisibleItems
        {
            get
            {
                return invisibleItems;
            }
            set
            {
                invisibleItems = value;
            }
        }

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.INCIDENT_DIARY;
        }
        #endregion
    }
}
