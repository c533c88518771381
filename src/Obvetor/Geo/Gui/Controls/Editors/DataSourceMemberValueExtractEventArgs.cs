namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// Asks handlers for a member value of a data source item; MemberValue left null means the
    /// named member is read instead.
    /// </summary>
    public class DataSourceMemberValueExtractEventArgs : System.EventArgs
    {
        public DataSourceMemberValueExtractEventArgs(object dataSourceItem)
        {
            DataSourceItem = dataSourceItem;
        }

        public object DataSourceItem { get; private set; }

        public object MemberValue { get; set; }
    }
}
