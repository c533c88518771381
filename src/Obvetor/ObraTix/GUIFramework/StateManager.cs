/*
 * Saves each ObvetorForm's per-user window layout and restores it, storing it as XML through the
 * users service under the form's name. FormSettings is the serialized snapshot. AssignFrom records
 * the window's position, size and docking edge, a form-supplied custom state string, and the state
 * of tab controls, splitters, grids and tree lists found by walking the control tree; the restore
 * methods walk the tree again and apply entries matched by control name. StateManager hooks a
 * form's Shown and, optionally, FormClosing events. For ordinary forms the constructor applies
 * window geometry at once and Shown applies control state, while the main form does both in
 * RestoreUserSettings on Shown. Static helpers separately load and save typed custom state objects
 * keyed by their type.
 */
namespace Obvetor.ObraTix.GUIFramework
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.ObraTix.GUIFramework;
    using Obvetor.ObraTix.Services.Facade.Users;
    using WinShellLib;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using Obvetor.ObraTix.Services.Facade;
    using Obvetor.XACCv3.Frames;
    using AppBarEdges = WinShellLib.ApplicationDesktopToolbar.AppBarEdges;


    /// <summary>
    /// Owns the settings lifecycle of one form: it loads the stored XML, applies it in two phases
    /// (window, then controls), and on closing writes a fresh snapshot that starts from the last
    /// loaded one.
    /// </summary>
    public class StateManager
    {
        #region Serializable

        /// <summary>
        /// XML-serializable snapshot of one form's layout. Instances are built only inside the
        /// static Save, RestoreForm and RestoreControls methods, so a snapshot is never shared
        /// between forms.
        /// </summary>
        [Serializable]
        public class FormSettings
        {
            /// <summary>
            /// Saved state of one control, matched by name on restore. ControlState holds a text
            /// value for tabs and splitters, while grids and trees fill the column and band lists
            /// instead.
            /// </summary>
            [Serializable]
            public class ListStateItem
            {
                /// <summary>
                /// Snapshot of one grid band, holding its nested bands and the columns placed
                /// directly in it, so a banded layout is saved as a tree that mirrors the band
                /// hierarchy.
                /// </summary>
                public class BandStateItem
                {
                    private string name;
                    public string Name { get { return name; } set { name = value; } }
                    /// <summary>
                    /// Position among sibling bands; -1 is kept as is and makes the restore skip
                    /// moving the band.
                    /// </summary>
                    private int visibleIndex;
                    public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }
                    private bool visible;
                    public bool Visible { get { return visible; } set { visible = value; } }
                    private int width;
                    public int Width { get { return width; } set { width = value; } }
                    private List<BandStateItem> childrenBandStateList = new List<BandStateItem>();
                    public List<BandStateItem> ChildrenBandStateList { get { return childrenBandStateList; } set { childrenBandStateList = value; } }
                    private List<ColumnStateItem> columnStateList = new List<ColumnStateItem>();
                    public List<ColumnStateItem> ColumnStateList { get { return columnStateList; } set { columnStateList = value; } }
                }

                /// <summary>
                /// Saved layout of one grid or tree column. On restore the column is looked up by
                /// Name, and AbsoluteIndex is used only when Name is empty. Columns saved under a
                /// band never set AbsoluteIndex, so it stays 0 there.
                /// </summary>
                public class ColumnStateItem
                {
                    private int absoluteIndex;
                    public int AbsoluteIndex { get { return absoluteIndex; } set { absoluteIndex = value; } }
                    private string name;
                    public string Name { get { return name; } set { name = value; } }
                    /// <summary>
                    /// For plain grid and tree columns this is the library's visible index. For
                    /// columns inside a band it holds the column's position within the band, or -1
                    /// when the column is hidden.
                    /// </summary>
                    private int visibleIndex;
                    public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }
                    private int width;
                    public int Width { get { return width; } set { width = value; } }
                    /// <summary>
                    /// Sort direction kept as the numeric value of the library's sort enum, cast
                    /// back to that enum on restore.
                    /// </summary>
                    private byte sortOrder;
                    public byte SortOrder { get { return sortOrder; } set { sortOrder = value; } }
                }

                private string controlName;
                public string ControlName { get { return controlName; } set { controlName = value; } }
                /// <summary>
                /// Set only for grid entries, where it holds the view name so each view of one grid
                /// control gets its own entry.
                /// </summary>
                private string controlSubName;
                public string ControlSubName { get { return controlSubName; } set { controlSubName = value; } }
                /// <summary>
                /// For tab controls this is the selected page index as decimal text; for splitters
                /// it is "position;Y" or "position;N", for example "250;N" for an expanded splitter
                /// at 250 pixels.
                /// </summary>
                private string controlState;
                public string ControlState { get { return controlState; } set { controlState = value; } }
                private List<ColumnStateItem> columnStateList = new List<ColumnStateItem>();
                public List<ColumnStateItem> ColumnStateList { get { return columnStateList; } set { columnStateList = value; } }
                private List<BandStateItem> bandStateList = new List<BandStateItem>();
                public List<BandStateItem> BandStateList { get { return bandStateList; } set { bandStateList = value; } }


                public ListStateItem() {}

                public ListStateItem(string controlName, string controlState)
                {
                    this.controlName = controlName;
                    this.controlState = controlState;
                }

                public ListStateItem(string controlName, string controlSubName, string controlState)
                {
                    this.controlName = controlName;
                    this.controlSubName = controlSubName;
                    this.controlState = controlState;
                }
            }

            /// <summary>
            /// Docking edge the form had when saved; for the main form it selects which placement
            /// call AssignToForm makes.
            /// </summary>
            private AppBarEdges edge;
            /// <summary>
            /// Opaque string produced by the form's GetCustomStateObject and handed back unchanged
            /// to ApplyCustomStateObject.
            /// </summary>
            private string customStateObject;

            /// <summary>
            /// Window position of a floating form; docked forms carry over the value from the
            /// previous snapshot.
            /// </summary>
            private Point location;
            public Point Location { get { return location; } set { location = value; } }

            private Size size;
            public Size Size { get { return size; } set { size = value; } }

            /// <summary>
            /// Width when the form is docked to the left or right edge, height when docked to the
            /// top or bottom; floating forms carry over the previous value.
            /// </summary>
            private int appBarSize;
            public int AppBarSize { get { return appBarSize; } set { appBarSize = value; } }

            /// <summary>
            /// AssignFrom never writes Minimized here, so a restored form never reopens minimized.
            /// </summary>
            private FormWindowState state;
            public FormWindowState State { get { return state; } set { state = value; } }

            public AppBarEdges Edge { get { return edge; } set { edge = value; } }
            public string CustomStateObject { get { return customStateObject; } set { customStateObject = value; } }

            /// <summary>
            /// The four lists below are filled by SaveFormControls and searched by
            /// FindListStateItem; each control type has its own list so equal names of different
            /// control types do not clash.
            /// </summary>
            private List<ListStateItem> gridStateList = new List<ListStateItem>();
            public List<ListStateItem> GridStateList { get { return gridStateList; } set { gridStateList = value; } }

            private List<ListStateItem> treeStateList = new List<ListStateItem>();
            public List<ListStateItem> TreeStateList { get { return treeStateList; } set { treeStateList = value; } }

            private List<ListStateItem> tabsStateList = new List<ListStateItem>();
            public List<ListStateItem> TabsStateList { get { return tabsStateList; } set { tabsStateList = value; } }

            private List<ListStateItem> splittersStateList = new List<ListStateItem>();
            public List<ListStateItem> SplittersStateList { get { return splittersStateList; } set { splittersStateList = value; } }


            /// <summary>
            /// Builds a new snapshot from the live form and returns it as XML. previousSettings is
            /// the XML loaded at restore time and supplies the geometry fields that the current
            /// docking mode does not refresh.
            /// </summary>
            public static String Save(ObvetorForm frm, DockManager dockManager, string previousSettings)
            {
                FormSettings sett = new FormSettings();
                sett.AssignFrom(frm, dockManager, previousSettings);
                
                return XMLSerializationUtility.SerializeObject(sett);
            }

            /// <summary>
            /// First restore phase: applies window geometry and docking only. When the XML does not
            /// deserialize to a snapshot, the main form is still placed as a floating window so it
            /// gets a defined position; other forms are left as they are.
            /// </summary>
            public static void RestoreForm(ObvetorForm frm, String xml, bool restoreSize)
            {
                FormSettings sett = XMLSerializationUtility.DeserializeObject<FormSettings>(xml);

                if (sett != null)
                {
                    sett.AssignToForm(frm, restoreSize);
                }
                else
                {
                    if (frm.FormType == ObvetorFormType.MainForm)
                        Framework.OpenWindowsManager.PlaceMainFormFloat(false);
                }
            }

            /// <summary>
            /// Second restore phase: applies custom state and control layouts. It is called after
            /// the form is shown, and it does nothing when the XML does not yield a snapshot.
            /// </summary>
            public static void RestoreControls(ObvetorForm frm, DockManager dockManager, String xml, bool restoreTabs, bool restoreColumns)
            {
                FormSettings sett = XMLSerializationUtility.DeserializeObject<FormSettings>(xml);

                if (sett != null)
                {
                    sett.AssignToControls(frm, dockManager, restoreTabs, restoreColumns);
                }

            }

            /// <summary>
            /// Applies the saved docking edge to the main form, then restores position, size and
            /// window state for whichever form is floating afterwards. Note that the floating test
            /// reads the form's current Edge, not the saved one.
            /// </summary>
            private void AssignToForm(ObvetorForm frm, bool restoreSize)
            {
                if (!frm.IsDisposed)
                {

                    // The cast to MainForm relies on ObvetorFormType.MainForm being used only by MainForm.
                    if (frm.FormType == ObvetorFormType.MainForm && (frm as MainForm).ChangeDockOnRestore)
                        switch (edge)
                        {
                            case AppBarEdges.ABE_BOTTOM: Framework.OpenWindowsManager.PlaceMainFormBottom(appBarSize); break;
                            case AppBarEdges.ABE_TOP: Framework.OpenWindowsManager.PlaceMainFormTop(appBarSize); break;
                            case AppBarEdges.ABE_RIGHT: Framework.OpenWindowsManager.PlaceMainFormRight(appBarSize); break;
                            case AppBarEdges.ABE_LEFT: Framework.OpenWindowsManager.PlaceMainFormLeft(appBarSize); break;
                            case AppBarEdges.ABE_FLOAT: Framework.OpenWindowsManager.PlaceMainFormFloat(false); break;
                        }




                    // The box spanning all screens starts at (0,0), so its minimum corner never
                    // lies to the right of or below the origin even when every screen does.
                    if (frm.Edge == AppBarEdges.ABE_FLOAT)
                    {
                        int minX = 0;
                        int minY = 0;
                        int maxX = 0;
                        int maxY = 0;

                        // Computes the bounding box of the whole virtual desktop. For example, two
                        // 1920x1080 screens side by side at X=0 and X=1920 give minX=0, maxX=3840,
                        // minY=0, maxY=1080.
                        foreach (var screen in Screen.AllScreens)
                        {
                            if (screen.Bounds.X < minX)
                                minX = screen.Bounds.X;

                            if (screen.Bounds.Y < minY)
                                minY = screen.Bounds.Y;

                            if (screen.Bounds.X + screen.Bounds.Width > maxX)
                                maxX = screen.Bounds.X + screen.Bounds.Width;

                            if (screen.Bounds.Y + screen.Bounds.Height > maxY)
                                maxY = screen.Bounds.Y + screen.Bounds.Height;
                        }
                       
                        // Any coordinate within 10 pixels of the box edge or outside it is reset
                        // to 100, so a window saved on a screen that is gone reappears on the
                        // desktop. With the box above, a saved X of -5 or 3835 becomes 100, and so
                        // does X=5, since 5 < 0+10.
                        int x = location.X > maxX - 10 || location.X < minX + 10 ? 100 : location.X;
                        int y = location.Y > maxY - 10 || location.Y < minY + 10 ? 100 : location.Y;

                        frm.Location = new Point(x, y);

                        // Size is applied only in Normal state, because setting it on a maximized
                        // window would not hold; the window state itself is set last, after the
                        // normal bounds are in place.
                        if (restoreSize && state == FormWindowState.Normal)
                            frm.Size = size;

                        frm.WindowState = state;
                    }

                    // Lets pending messages run so the move and resize are processed before the
                    // control restore starts.
                    Application.DoEvents();
                }
            }

            /// <summary>
            /// Applies the custom state first, then control layouts for the form and its floating
            /// or hidden dock panels. Each part has its own try, so a failing custom state does not
            /// stop the control restore. An exception inside the control walk is logged and ends
            /// the walk for the remaining controls.
            /// </summary>
            private void AssignToControls(ObvetorForm frm, DockManager dockManager, bool restoreTabs, bool restoreColumns)
            {
                // Pumps messages between steps so layout changes from the previous step take
                // effect before the next one reads control sizes.
                Application.DoEvents();

                try
                {
                    // stan customowego obiektu

                    frm.ApplyCustomStateObject(customStateObject);

                }
                catch (Exception e)
                {

                    if (Framework.Logger != null)
                        Framework.Logger.Error(e);
                }

                Application.DoEvents();

                try
                {
                    // stan kontrolek na formie

                    foreach (Control childControl in frm.Controls)
                    {
                        RestoreFormControls(childControl, restoreTabs, restoreColumns);
                    }

                    // stan kontrolek na zadokowanych formach

                    if (dockManager != null)
                    {
                        // Only floating or hidden panels are walked here, matching the save side;
                        // panels docked inside the form are already reached through frm.Controls.
                        foreach (DockPanel panel in dockManager.Panels)
                        {
                            if (panel.Dock == DockingStyle.Float || panel.Visibility == DockVisibility.Hidden)
                            {
                                RestoreFormControls(panel, restoreTabs, restoreColumns);
                            }
                        }
                    }
                }
                catch (Exception e)
                {

                    if (Framework.Logger != null)
                        Framework.Logger.Error(e);
                }

                Application.DoEvents();
            }

            /// <summary>
            /// Fills this empty snapshot from the live form. Geometry from the previous snapshot is
            /// copied first and then overwritten only for the mode the form is in, so a docked form
            /// keeps its old floating position and size, and a floating form keeps its old docked
            /// width or height.
            /// </summary>
            private void AssignFrom(ObvetorForm frm, DockManager dockManager, string previousSettings)
            {
                if (!String.IsNullOrEmpty(previousSettings))
                {
                    // A previous snapshot that fails to deserialize leaves the geometry fields at
                    // their defaults.
                    FormSettings prevSett = XMLSerializationUtility.DeserializeObject<FormSettings>(previousSettings);

                    if (prevSett != null)
                    {
                        size = prevSett.size;
                        location = prevSett.location;
                        appBarSize = prevSett.appBarSize;
                        
                    }
                }

                if (frm.Edge == AppBarEdges.ABE_FLOAT)
                {
                    location = frm.Location;
                    size = frm.Size;

                    // A minimized window is stored as Normal, so restoring it does not start
                    // minimized.
                    if (frm.WindowState == FormWindowState.Minimized)
                        state = FormWindowState.Normal;
                    else
                        state = frm.WindowState;
                }
                else
                    if (frm.Edge == AppBarEdges.ABE_LEFT || frm.Edge == AppBarEdges.ABE_RIGHT)
                    {
                        appBarSize = frm.Width;
                        state = FormWindowState.Normal;
                    }
                    else
                    {
                        appBarSize = frm.Height;
                        state = FormWindowState.Normal;
                    }

                edge = frm.Edge;

                // Read outside the try below, so an exception from the form's custom state
                // propagates to the caller of Save.
                customStateObject = frm.GetCustomStateObject();

                // Control state is gathered in the same order and over the same floating or hidden
                // dock panels as AssignToControls, so both walks see the same controls. An
                // exception is logged and the snapshot keeps whatever was gathered so far.
                try
                {
                    // stan kontrolek na formie

                    foreach (Control childControl in frm.Controls)
                    {
                        SaveFormControls(childControl);
                    }

                    // stan kontrolek na zadokowanych formach

                    if (dockManager != null)
                    {
                        foreach (DockPanel panel in dockManager.Panels)
                        {
                            if (panel.Dock == DockingStyle.Float || panel.Visibility == DockVisibility.Hidden)
                            {
                                SaveFormControls(panel);
                            }
                        }
                    }
                }
                catch (Exception e)
                {

                    if (Framework.Logger != null)
                        Framework.Logger.Error(e);
                }
            }

            /// <summary>
            /// Recursive walk that adds one entry per recognised control to the matching list. Tab
            /// controls and splitters are recorded and then walked further, while grids and trees
            /// are recorded without visiting their children. Popup contents are reached through
            /// their owning button or editor rather than through the normal Controls tree.
            /// </summary>
            private void SaveFormControls(Control control)
            {
                if (control is DevExpress.XtraTab.XtraTabControl)
                {
                    // The selected page index is stored as text in ControlState.
                    tabsStateList.Add(new ListStateItem(control.Name, (control as DevExpress.XtraTab.XtraTabControl).SelectedTabPageIndex.ToString()));

                    foreach (Control childCtrl in control.Controls)
                        SaveFormControls(childCtrl);
                }
                else
                if (control is DevExpress.XtraEditors.SplitContainerControl)
                {
                    // Position and collapsed flag are packed into one string separated by ';',
                    // which RestoreFormControls splits again.
                    ListStateItem it = new ListStateItem(control.Name,
                         (control as DevExpress.XtraEditors.SplitContainerControl).SplitterPosition.ToString() +
                         ";" + ((control as DevExpress.XtraEditors.SplitContainerControl).Collapsed ? "Y" : "N"));

                    splittersStateList.Add(it);

                    foreach (Control childCtrl in control.Controls)
                        SaveFormControls(childCtrl);
                }
                else
                    if (control is DevExpress.XtraGrid.GridControl)
                    {
                        // Each view of the grid gets its own entry, keyed by grid name plus view
                        // name, so detail views keep separate layouts.
                        foreach (BaseView dxView in ((DevExpress.XtraGrid.GridControl)control).Views)
                        {
                            ListStateItem gridControlState = new ListStateItem();
                            gridControlState.ControlName = control.Name;
                            gridControlState.ControlSubName = dxView.Name;
                            gridStateList.Add(gridControlState);

                            // Banded views are checked first because a banded view is also a
                            // GridView. For them only bands are stored here, and their columns are
                            // stored per band by SaveChildrenBandsState, so ColumnStateList of the
                            // grid entry stays empty.
                            if (dxView is BandedGridView)
                            {
                                foreach (GridBand band in ((BandedGridView)dxView).Bands)
                                {
                                    ListStateItem.BandStateItem bandStateItem = new ListStateItem.BandStateItem();
                                    bandStateItem.Name = band.Name;
                                    bandStateItem.Visible = band.Visible;
                                    bandStateItem.Width = band.Width;

                                    // Top-level band position, used on restore to move the band
                                    // back into place.
                                    bandStateItem.VisibleIndex = band.VisibleIndex;

                                    gridControlState.BandStateList.Add(bandStateItem);

                                    SaveChildrenBandsState(band, bandStateItem);
                                }
                            }
                            else
                            {
                                if (dxView is GridView)
                                {
                                    foreach (GridColumn col in ((GridView)dxView).Columns)
                                    {
                                        ListStateItem.ColumnStateItem columnStateItem = new ListStateItem.ColumnStateItem();
                                        columnStateItem.AbsoluteIndex = col.AbsoluteIndex;
                                        columnStateItem.Name = col.Name;
                                        columnStateItem.VisibleIndex = col.VisibleIndex;
                                        columnStateItem.Width = col.Width;
                                        // The sort enum is narrowed to a byte for storage;
                                        // RestoreFormControls casts it back.
                                        columnStateItem.SortOrder = (byte)col.SortOrder;
                                        gridControlState.ColumnStateList.Add(columnStateItem);
                                    }
                                }
                            }
                        }
                    }
                    else
                        if (control is DevExpress.XtraTreeList.TreeList)
                        {
                            // Tree lists have a single column set, so the entry has no sub name.
                            ListStateItem treeControlState = new ListStateItem();
                            treeControlState.ControlName = control.Name;
                            treeStateList.Add(treeControlState);

                            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in ((DevExpress.XtraTreeList.TreeList)control).Columns)
                            {
                                ListStateItem.ColumnStateItem columnStateItem = new ListStateItem.ColumnStateItem();
                                columnStateItem.AbsoluteIndex = col.AbsoluteIndex;
                                columnStateItem.Name = col.Name;
                                columnStateItem.VisibleIndex = col.VisibleIndex;
                                columnStateItem.Width = col.Width;
                                columnStateItem.SortOrder = (byte)col.SortOrder;
                                treeControlState.ColumnStateList.Add(columnStateItem);
                            }
                        }
                        else
                            if (control is DevExpress.XtraEditors.DropDownButton)
                            {
                                // The button's popup content is not in its Controls collection, so
                                // its popup container is walked directly; any other kind of
                                // drop-down control is not visited.
                                DevExpress.XtraEditors.DropDownButton ddb = (DevExpress.XtraEditors.DropDownButton)control;

                                if (ddb.DropDownControl is DevExpress.XtraBars.PopupControlContainer)
                                {
                                    foreach (Control childControl in ((DevExpress.XtraBars.PopupControlContainer)ddb.DropDownControl).Controls)
                                    {
                                        SaveFormControls(childControl);
                                    }
                                }
                            }
                            else
                                if (control is PopupContainerControl)
                                {
                                    // nie chcemy wchodzić w kontrolki z PopupContainerControl (ustawienia nie dotyczą)
                                }
                                else
                                    if (control is PopupContainerEdit)
                                    {
                                        // The editor's popup panel is walked directly; an editor
                                        // with no popup panel contributes nothing.
                                        PopupContainerControl popupContainerControl = ((PopupContainerEdit)control).Properties.PopupControl;
                                        if (popupContainerControl != null)
                                        {
                                            foreach (Control popupControl in popupContainerControl.Controls)
                                            {
                                                SaveFormControls(popupControl);
                                            }
                                        }
                                    }
                                    else
                                        {
                                            // Any other control is not stored itself, but its
                                            // children are searched for recognised controls.
                                            foreach (Control childCtrl in control.Controls)
                                                SaveFormControls(childCtrl);
                                        }
            }

            /// <summary>
            /// Recursively stores a band's sub-bands and then the columns placed directly in it,
            /// building the same tree that RestoreChildrenBandsState reads back.
            /// </summary>
            private void SaveChildrenBandsState(GridBand parentBand, ListStateItem.BandStateItem parentBandState)
            {
                foreach (GridBand childBand in parentBand.Children)
                {
                    ListStateItem.BandStateItem childBandState = new ListStateItem.BandStateItem();
                    childBandState.Name = childBand.Name;
                    childBandState.Visible = childBand.Visible;
                    childBandState.Width = childBand.Width;

                    childBandState.VisibleIndex = childBand.VisibleIndex;

                    parentBandState.ChildrenBandStateList.Add(childBandState);

                    // rekurencja
                    SaveChildrenBandsState(childBand, childBandState);
                }

                foreach (BandedGridColumn bandedCol in parentBand.Columns)
                {
                    ListStateItem.ColumnStateItem childColumnState = new ListStateItem.ColumnStateItem();
                    childColumnState.Name = bandedCol.Name;
                    // Hidden columns are stored as -1; visible ones store ColVIndex, the position
                    // inside the band, which RestoreChildrenBandsState writes back to ColVIndex.
                    childColumnState.VisibleIndex = bandedCol.VisibleIndex >= 0 ? bandedCol.ColVIndex : -1;
                    childColumnState.Width = bandedCol.Width;
                    childColumnState.SortOrder = (byte)bandedCol.SortOrder;
                    parentBandState.ColumnStateList.Add(childColumnState);
                }
            }

            /// <summary>
            /// Recursive counterpart of SaveFormControls. It looks up the saved entry for each
            /// control and applies it. Tab controls and splitters without a saved entry, and grids
            /// or trees when restoreColumns is false, fall through to the generic branch and have
            /// their children walked instead.
            /// </summary>
            private void RestoreFormControls(Control control, bool restoreTabs, bool restoreColumns)
            {
                if (control != null && !control.IsDisposed)
                {
                    // Lookup with an empty sub name. Grid entries always carry a view name, so
                    // grids get their entries again per view below.
                    ListStateItem state = FindListStateItem(control);

                    if (control is DevExpress.XtraTab.XtraTabControl && state != null)
                    {
                        // The saved index is applied only if the tab page still exists;
                        // Convert.ToInt32 throws on non-numeric text, and that exception ends the
                        // walk in AssignToControls.
                        if (restoreTabs && Convert.ToInt32(state.ControlState) < (control as DevExpress.XtraTab.XtraTabControl).TabPages.Count)
                        {
                            (control as DevExpress.XtraTab.XtraTabControl).SelectedTabPageIndex = Convert.ToInt32(state.ControlState);
                        }

                        foreach (Control childCtrl in control.Controls)
                            RestoreFormControls(childCtrl, restoreTabs, restoreColumns);
                    }
                    else
                        if (control is DevExpress.XtraEditors.SplitContainerControl && state != null)
                        {
                            // For "250;Y" this gives ["250","Y"], which sets SplitterPosition to
                            // 250 and Collapsed to true; any second part other than exactly "Y"
                            // means not collapsed.
                            string[] settings = state.ControlState.Split(';');

                            if (settings != null && settings.Length > 0)
                                (control as DevExpress.XtraEditors.SplitContainerControl).SplitterPosition = Convert.ToInt32(settings[0]);

                            if (settings != null && settings.Length > 1)
                                (control as DevExpress.XtraEditors.SplitContainerControl).Collapsed = "Y".Equals(settings[1]);

                            foreach (Control childCtrl in control.Controls)
                                RestoreFormControls(childCtrl, restoreTabs, restoreColumns);
                        }
                        else
                            if (restoreColumns && control is DevExpress.XtraGrid.GridControl)
                            {
                                // przetwarzamy wszystkie widoki zwiazane z xtragrid

                                foreach (BaseView dxView in ((DevExpress.XtraGrid.GridControl)control).Views)
                                {
                                    // szukamy odpowiedzniego widoku

                                    state = FindListStateItem(control, dxView.Name);

                                    // jezeli mamy BandedGridView to przetwarzamy bandy


                                    if ((dxView is BandedGridView) && (state != null) && (state.BandStateList != null) && (state.BandStateList.Count > 0))
                                    {
                                        foreach (ListStateItem.BandStateItem bandState in state.BandStateList.OrderBy(it => it.VisibleIndex))
                                        {
                                            // Bands are matched by name; saved bands that no
                                            // longer exist are skipped, and bands not in the
                                            // snapshot keep their current state.
                                            GridBand vBand = ((BandedGridView)dxView).Bands[bandState.Name];

                                            if (vBand != null)
                                            {
                                                if (vBand.Visible != bandState.Visible)
                                                    vBand.Visible = bandState.Visible;

                                                vBand.Width = bandState.Width;

                                                // A band saved as hidden (VisibleIndex -1) keeps its
                                                // current position.
                                                if (vBand.Collection != null && bandState.VisibleIndex >= 0)
                                                    vBand.Collection.MoveTo(bandState.VisibleIndex, vBand);

                                                RestoreChildrenBandsState(vBand, bandState);
                                            }
                                        }

                                        // Jeśli nie mamy band to przetwarzamy kolumny

                                    }
                                    else
                                    {
                                        // Plain views whose entry has no saved columns keep their
                                        // current layout.
                                        if ((dxView is GridView) && (state != null) && (state.ColumnStateList != null) && (state.ColumnStateList.Count > 0))
                                        {
                                            // Columns are applied in ascending saved visible index
                                            // so each assignment lands in a slot the earlier ones
                                            // have already settled.
                                            foreach (ListStateItem.ColumnStateItem colState in state.ColumnStateList.OrderBy(it => it.VisibleIndex))
                                            {
                                                // The guard accepts an entry if its index is still
                                                // in range or its name still exists. Inside it the
                                                // name takes priority, and the index is used only
                                                // for entries saved without a name.
                                                if (colState.AbsoluteIndex < ((GridView)dxView).Columns.Count || ((GridView)dxView).Columns.ColumnByName(colState.Name) != null)
                                                {
                                                    GridColumn col = null;

                                                    if (!String.IsNullOrEmpty(colState.Name))
                                                        col = ((GridView)dxView).Columns.ColumnByName(colState.Name);
                                                    else
                                                        col = ((GridView)dxView).Columns[colState.AbsoluteIndex];

                                                    if (col != null)
                                                    {
                                                        // Visible index is written only when it differs, so
                                                        // columns already in place are not moved again.
                                                        if (col.VisibleIndex != colState.VisibleIndex)
                                                            col.VisibleIndex = colState.VisibleIndex;

                                                        col.Width = colState.Width;
                                                        col.SortOrder = (DevExpress.Data.ColumnSortOrder)colState.SortOrder;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                                if (restoreColumns && control is DevExpress.XtraTreeList.TreeList && state != null && state.ColumnStateList != null && state.ColumnStateList.Count > 0)
                                {
                                    foreach (ListStateItem.ColumnStateItem colState in state.ColumnStateList.OrderBy(it => it.VisibleIndex))
                                    {
                                        if (colState.AbsoluteIndex < ((DevExpress.XtraTreeList.TreeList)control).Columns.Count || ((DevExpress.XtraTreeList.TreeList)control).Columns.ColumnByName(colState.Name) != null)
                                        {
                                            DevExpress.XtraTreeList.Columns.TreeListColumn col = null;

                                            if (!String.IsNullOrEmpty(colState.Name))
                                                col = ((DevExpress.XtraTreeList.TreeList)control).Columns.ColumnByName(colState.Name);
                                            else
                                                col = ((DevExpress.XtraTreeList.TreeList)control).Columns[colState.AbsoluteIndex];

                                            if (col != null)
                                            {
                                                if (col.VisibleIndex != colState.VisibleIndex)
                                                    col.VisibleIndex = colState.VisibleIndex;

                                                col.Width = colState.Width;
                                                col.SortOrder = (SortOrder)colState.SortOrder;
                                            }
                                        }
                                    }
                                }
                                else
                                    if (control is DevExpress.XtraEditors.DropDownButton)
                                    {
                                        // Mirrors the save walk, so controls inside the button's
                                        // popup container get their saved state back.
                                        DevExpress.XtraEditors.DropDownButton ddb = (DevExpress.XtraEditors.DropDownButton)control;

                                        if (ddb.DropDownControl is DevExpress.XtraBars.PopupControlContainer)
                                        {
                                            foreach (Control childCtrl in ((DevExpress.XtraBars.PopupControlContainer)ddb.DropDownControl).Controls)
                                                RestoreFormControls(childCtrl, restoreTabs, restoreColumns);
                                        }
                                    }
                                    else
                                    {
                                        foreach (Control childCtrl in control.Controls)
                                            RestoreFormControls(childCtrl, restoreTabs, restoreColumns);
                                    }
                }
            }

            /// <summary>
            /// Reverses SaveChildrenBandsState for one band: sub-bands first, recursively, then the
            /// columns placed directly in this band. Null arguments end the recursion silently.
            /// </summary>
            private void RestoreChildrenBandsState(GridBand parentBand, ListStateItem.BandStateItem parentBandState)
            {
                if (parentBand != null && parentBandState != null)
                {
                    // najpierw przywracamy children band state
                    if (parentBandState.ChildrenBandStateList != null)
                        foreach (ListStateItem.BandStateItem bandState in parentBandState.ChildrenBandStateList.OrderBy(it => it.VisibleIndex))
                        {
                            // Sub-bands are looked up by name among this band's children only, so
                            // equal names under different parents do not collide.
                            GridBand vBand = parentBand.Children[bandState.Name];

                            if (vBand != null)
                            {
                                if (vBand.Visible != bandState.Visible)
                                    vBand.Visible = bandState.Visible;

                                vBand.Width = bandState.Width;

                                if (vBand.Collection != null && bandState.VisibleIndex >= 0)
                                    vBand.Collection.MoveTo(bandState.VisibleIndex, vBand);



                                RestoreChildrenBandsState(vBand, bandState);
                            }
                        }

                    // a później column state
                    if (parentBandState.ColumnStateList != null)
                        foreach (ListStateItem.ColumnStateItem colState in parentBandState.ColumnStateList.OrderBy(it => it.VisibleIndex))
                        {
                            // Band columns are matched by name only; a column saved without a name
                            // or since removed from the band is skipped.
                            BandedGridColumn column = parentBand.Columns[colState.Name];

                            if (column != null)
                            {
                                // ColVIndex is the position inside the band; a saved -1 is written
                                // as is for columns that were hidden.
                                if (column.ColVIndex != colState.VisibleIndex)
                                    column.ColVIndex = colState.VisibleIndex;

                                column.Width = colState.Width;
                                column.SortOrder = (DevExpress.Data.ColumnSortOrder)colState.SortOrder;
                            }
                        }
                }
            }

            /// <summary>
            /// Lookup for controls that have no sub-entries; grids never match through this
            /// overload because their entries carry a view name.
            /// </summary>
            private ListStateItem FindListStateItem(Control control)
            {
                return FindListStateItem(control, String.Empty);
            }

            /// <summary>
            /// Returns the first entry with the control's name in the list for its type, or null
            /// for other control types and unknown names. When two controls of one type share a
            /// name, both get the first saved entry.
            /// </summary>
            private ListStateItem FindListStateItem(Control control, string subName)
            {
                if (control != null)
                {
                    if (control is DevExpress.XtraTab.XtraTabControl)
                    {
                        foreach (ListStateItem it in tabsStateList)
                        {
                            if (control.Name.Equals(it.ControlName))
                                return it;
                        }
                    }
                    else
                        if (control is DevExpress.XtraEditors.SplitContainerControl)
                        {
                            foreach (ListStateItem it in splittersStateList)
                            {
                                if (control.Name.Equals(it.ControlName))
                                    return it;
                            }
                        }
                        else
                            if (control is DevExpress.XtraGrid.GridControl)
                            {
                                foreach (ListStateItem it in gridStateList)
                                {
                                    // Grid entries must also match the view name, one entry per
                                    // view.
                                    if (control.Name.Equals(it.ControlName) && subName != null && subName.Equals(it.ControlSubName))
                                        return it;
                                }
                            }
                            else
                                if (control is DevExpress.XtraTreeList.TreeList)
                                {
                                    foreach (ListStateItem it in treeStateList)
                                    {
                                        if (control.Name.Equals(it.ControlName))
                                            return it;
                                    }
                                }
                }

                return null;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Form whose layout this instance saves and restores; the constructor subscribes to its
        /// events.
        /// </summary>
        ObvetorForm form;
        DockManager dockManager;
        /// <summary>
        /// XML loaded at the last restore. Save passes it back as previousSettings so geometry not
        /// refreshed by the current docking mode survives.
        /// </summary>
        string lastSettings;
        bool restoreSize;
        bool restoreTabs;
        bool restoreColumns;
        /// <summary>
        /// Created once per instance from the service factory when the object is constructed.
        /// </summary>
        IUsersService usersService = Framework.ServicesFactory.GetUsersService();

        #endregion

        #region Events

        /// <summary>
        /// Raised with the form as sender after control state has been restored, and only while the
        /// form is not disposed or disposing.
        /// </summary>
        public event EventHandler UserSettingsRestored;

        #endregion

        #region Constructor

        /// <summary>
        /// The shorter constructors pass true for every flag they leave out, so by default closing
        /// saves settings and size, tabs and columns are all restored.
        /// </summary>
        public StateManager(ObvetorForm form, DockManager dockManager)
            : this(form, dockManager, true, true)
        { }

        public StateManager(ObvetorForm form, DockManager dockManager, bool handleFormClosed)
            : this(form, dockManager, handleFormClosed, true)
        { }

        public StateManager(ObvetorForm form, DockManager dockManager, bool handleFormClosed, bool restoreSize)
            : this(form, dockManager, handleFormClosed, restoreSize, true)
        { }

        public StateManager(ObvetorForm form, DockManager dockManager, bool handleFormClosed, bool restoreSize, bool restoreTabs)
            : this(form, dockManager, handleFormClosed, restoreSize, restoreTabs, true)
        { }

        /// <summary>
        /// Ordinary forms get their window geometry restored here, before they are shown, and their
        /// controls on Shown. The main form is left alone until Shown, where RestoreUserSettings
        /// does both phases.
        /// </summary>
        public StateManager(ObvetorForm form, DockManager dockManager, bool handleFormClosed, bool restoreSize, bool restoreTabs, bool restoreColumns)
        {
            this.form = form;
            this.dockManager = dockManager;
            this.restoreSize = restoreSize;
            this.restoreTabs = restoreTabs;
            this.restoreColumns = restoreColumns;

            form.Shown += new EventHandler(FormShown);

            // With handleFormClosed false, settings are written only when SaveUserSettings is
            // called directly.
            if (handleFormClosed)
            {
                form.FormClosing += new FormClosingEventHandler(FormClosing);
            }

            if (form.FormType != ObvetorFormType.MainForm)
                FormLoad();
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// Loads the typed custom state for the logged-in user; returns the default value when
        /// loading or parsing fails.
        /// </summary>
        public static CustomStateObject GetCustomStateObject<CustomStateObject>() 
            where CustomStateObject : CustomStateObjects.ICustomStateObject, new()
        {
            return GetCustomStateObject<CustomStateObject>(Framework.LoggedUser.UserId);
        }

        public static CustomStateObject GetCustomStateObjectOrDefault<CustomStateObject>()
            where CustomStateObject : CustomStateObjects.ICustomStateObject, new()
        {
            return GetCustomStateObjectOrDefault<CustomStateObject>(Framework.LoggedUser.UserId);
        }

        /// <summary>
        /// Settings are keyed by user and by the text of the object's GetCustomStateObjectType, so
        /// a fresh instance is created only to learn that key. Any exception is logged and the
        /// default of the type is returned, which is null for classes.
        /// </summary>
        public static CustomStateObject GetCustomStateObject<CustomStateObject>(Int64 userId)
            where CustomStateObject : CustomStateObjects.ICustomStateObject, new()
        {
            try
            {
                var customObject = new CustomStateObject();
                var xml = Framework.ServicesFactory.GetUsersService().LoadUserSettings(userId, customObject.GetCustomStateObjectType().ToString());                
                return XMLSerializationUtility.DeserializeObject<CustomStateObject>(xml);
            }
            catch (Exception e)
            {
                if (Framework.Logger != null)
                    Framework.Logger.Error(e.Message + "\n\n" + e.StackTrace);

                return default(CustomStateObject);
            }
        }

        /// <summary>
        /// Never returns null for a class type: a missing or unreadable setting yields a freshly
        /// constructed object.
        /// </summary>
        public static CustomStateObject GetCustomStateObjectOrDefault<CustomStateObject>(Int64 userId)
            where CustomStateObject : CustomStateObjects.ICustomStateObject, new()
        {
            var customObject = GetCustomStateObject<CustomStateObject>(userId);

            if (customObject == null)
                return new CustomStateObject();
            else
                return customObject;
        }

        public static bool SaveCustomStateObject<CustomStateObject>(CustomStateObject customObject)
            where CustomStateObject : CustomStateObjects.ICustomStateObject
        {
            return SaveCustomStateObject(Framework.LoggedUser.UserId, customObject);
        }

        /// <summary>
        /// Stores the object under the same type-derived key used by GetCustomStateObject. Returns
        /// false after logging when serialization or the service call throws, so callers can tell
        /// whether it was stored.
        /// </summary>
        public static bool SaveCustomStateObject<CustomStateObject>(Int64 userId, CustomStateObject customObject)
            where CustomStateObject : CustomStateObjects.ICustomStateObject
        {
            try
            {
                var xml = XMLSerializationUtility.SerializeObject<CustomStateObject>(customObject);
                var serv = Framework.ServicesFactory.GetUsersService();
                serv.SaveUserSettings(userId, customObject.GetCustomStateObjectType().ToString(), xml);

                return true;
            }
            catch (Exception e)
            {
                if (Framework.Logger != null)
                    Framework.Logger.Error(e.Message + "\n\n" + e.StackTrace);

                return false;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads this form's settings and runs both restore phases in one go; called on Shown for
        /// the main form. It does nothing while the form is logging out. FormLoaded is set in the
        /// finally block, so it becomes true even when loading fails or is skipped.
        /// </summary>
        public void RestoreUserSettings()
        {
            try
            {
                if (!form.LoggingOut)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Settings are keyed by the form's Name, so two forms with one name share one
                    // stored layout.
                    lastSettings = usersService.LoadUserSettings(
                        Framework.LoggedUser.UserId, 
                        form.Name);

                    FormSettings.RestoreForm(form, lastSettings, restoreSize);
                    FormSettings.RestoreControls(form, dockManager, lastSettings, restoreTabs, restoreColumns);

                    Cursor.Current = Cursors.Default;

                    if (UserSettingsRestored != null)
                        if (form != null)
                            if (!form.IsDisposed && !form.Disposing)
                                UserSettingsRestored(form, EventArgs.Empty);
                }
            }
            finally
            {
                form.FormLoaded = true;
            }

        }

        /// <summary>
        /// When withChildForms is true, each ObvetorForm nested in this form saves its own settings
        /// first, then this form saves. Nothing is stored when no user is logged in.
        /// </summary>
        public void SaveUserSettings(bool withChildForms)
        {
            if (withChildForms)
            {
                List<ObvetorForm> lst = new List<ObvetorForm>();
                FillDockedFormsList(form, ref lst);

                foreach (ObvetorForm fr in lst)
                {
                    fr.SaveUserSettings();
                }
            }

            // Built outside the try, so an exception while taking the snapshot is not caught here.
            string settings = FormSettings.Save(form, dockManager, lastSettings);

            try
            {
                if (Framework.LoggedUser != null)
                    usersService.SaveUserSettings(
                        Framework.LoggedUser.UserId,
                        form.Name,
                        settings);
            }
            catch (Exception ex)
            {
                if (Framework.Logger != null)
                    Framework.Logger.Error(ex.Message + "\n\n" + ex.StackTrace);

                // After a failed save the user may retry once; a second failure is only logged,
                // and Cancel leaves the settings unsaved.
                if (XtraMessageBox.Show("Wystąpił błąd podczas zapisywania ustawień ekranu.\nCzy chcesz spróbować ponownie ?",
                    "Błąd zapisu ustawień ekranu",
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    try
                    {
                        usersService.SaveUserSettings(
                            Framework.LoggedUser.UserId,
                            form.Name,
                            settings);
                    }
                    catch (Exception e)
                    {
                        if (Framework.Logger != null)
                            Framework.Logger.Error(e.Message + "\n\n" + e.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Default used by FormClosing: includes the nested child forms.
        /// </summary>
        public void SaveUserSettings()
        {
            SaveUserSettings(true);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The walk stops at each ObvetorForm it finds and does not look inside it.
        /// </summary>
        private void FillDockedFormsList(Control parentForm, ref List<ObvetorForm> lst)
        {
            // The list is shared by all recursive calls, so nested forms are added in depth-first
            // order of each Controls collection.
            foreach (Control ctrl in parentForm.Controls)
            {
                if (ctrl is ObvetorForm)
                {
                    lst.Add(ctrl as ObvetorForm);
                }
                else
                {
                    FillDockedFormsList(ctrl, ref lst);
                }
            }
        }

        /// <summary>
        /// First restore phase for ordinary forms, run from the constructor. The loaded XML stays
        /// in lastSettings so FormShown can restore controls without a second service call.
        /// </summary>
        private void FormLoad()
        {
            Cursor.Current = Cursors.WaitCursor;

            lastSettings = usersService.LoadUserSettings(
                Framework.LoggedUser.UserId,
                form.Name);

            FormSettings.RestoreForm(form, lastSettings, restoreSize);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Second phase. Ordinary forms reuse the XML loaded by FormLoad, while the main form loads
        /// and applies everything here through RestoreUserSettings. FormLoaded is set in finally,
        /// including when the form is already disposed.
        /// </summary>
        private void FormShown(object sender, EventArgs e)
        {
            try
            {
                if (!form.IsDisposed)
                {
                    if (form.FormType != ObvetorFormType.MainForm)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        FormSettings.RestoreControls(form, dockManager, lastSettings, restoreTabs, restoreColumns);

                        if (UserSettingsRestored != null)
                            if (form != null)
                                if (!form.IsDisposed && !form.Disposing)
                                    UserSettingsRestored(form, EventArgs.Empty);

                        Cursor.Current = Cursors.Default;

                    }
                    else RestoreUserSettings();
                }


            }
            finally
            {
                form.FormLoaded = true;
            }
        }

        /// <summary>
        /// Saves on every close, including the nested child forms. The close itself is never
        /// cancelled, even when the save fails.
        /// </summary>
        private void FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveUserSettings();
        }

        #endregion
    }
}
