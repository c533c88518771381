/*
 * Contract exposing the main form's ribbon, dock manager, border style, padding and enabled state.
 */
namespace Obvetor.MapaSTv3.Gui.Forms
{
    using System.Windows.Forms;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;

    public interface IMainGeoForm
    {
        RibbonControl RibbonControl { get; }
        DockManager DockManager { get; }
        FormBorderStyle FormBorderStyle { get; set; }
        Padding Padding { get; set; }
        bool Enabled { get; set; }
    }
}
