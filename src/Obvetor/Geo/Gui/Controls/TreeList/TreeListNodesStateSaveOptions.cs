namespace Obvetor.Geo.Gui.Controls.TreeList
{
    /// <summary>
    /// Which node states a TreeListEx keeps across a refresh of its data source.
    /// </summary>
    public class TreeListNodesStateSaveOptions
    {
        public bool SaveNodesCheckState { get; set; }
        public bool SaveNodesExpandState { get; set; }
        public bool SaveNodesSelection { get; set; }
    }
}
