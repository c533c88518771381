/*
 * Attribute that marks whether a CategoryFilters member's filter is enabled; when it is false,
 * CategoryFilterItem.Active always reads true.
 */
using System;
namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects.CommConfInternalObjects
{
    public class CommunicatorFilterEnabled : Attribute
    {
        private readonly bool enabled;

        public CommunicatorFilterEnabled(bool enabled)
        {
            this.enabled = enabled;
        }
        public bool Enabled
        {
            get { return enabled; }
        }
    }
}
