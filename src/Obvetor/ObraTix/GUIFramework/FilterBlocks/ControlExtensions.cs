using System.Collections.Generic;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// The filter blocks ask a container for its child components as control.GetChildComponents&lt;T&gt;();
    /// the walk is ObvetorForm's.
    /// </summary>
    public static class ControlExtensions
    {
        public static List<Control> GetChildComponents<ControlType>(this Control parent)
        {
            return ObvetorForm.GetChildComponents<ControlType>(parent);
        }
    }
}
