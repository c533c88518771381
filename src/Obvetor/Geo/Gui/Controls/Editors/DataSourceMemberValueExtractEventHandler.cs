/*
 * Delegate signature for handlers that take DataSourceMemberValueExtractEventArgs.
 */
namespace Obvetor.Geo.Gui.Controls.Editors
{
    public delegate void DataSourceMemberValueExtractEventHandler(object sender, DataSourceMemberValueExtractEventArgs args);
}
