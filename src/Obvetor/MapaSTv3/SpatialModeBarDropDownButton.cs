using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core;

namespace Obvetor.MapaSTv3
{
    /// <summary>
    /// A drop-down whose items are the SpatialMode values (the spatial relation of a selection).
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class SpatialModeBarDropDownButton : EnumBarDropDownButton<SpatialMode>
    {
    }
}
