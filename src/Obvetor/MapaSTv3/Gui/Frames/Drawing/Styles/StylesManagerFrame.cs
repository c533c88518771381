/*
 * Shows the map styles of one kind (point, line, area or text) in a grid and lets the user add,
 * edit, remove, reload, import and export them. Four check buttons share one group, and the
 * pressed one decides which list in CoreFramework.GlobalConfig.MapStylesEntry ReloadStylesGrid
 * binds and which edit dialog opens. Each change is recorded in stylesModifications through
 * AddStyleToModified, which keeps at most one entry per style runtime type and Id, with the latest
 * one replacing older ones. Editing and removing refuse predefined styles, and the row style
 * handler draws them in italics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Controls.Common;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Framework;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.EqualityComparers;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Helpers;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.Geo.Common.Serialization;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    public partial class StylesManagerFrame : ManagerFrame
    {
        #region Private consts
        /// <summary>
        /// Positions in barButtons; they must match the order of the array built in the
        /// constructor.
        /// </summary>
        private const int SHOW_POINT_STYLES_INDEX = 0;
        private const int SHOW_LINE_STYLES_INDEX = 1;
        private const int SHOW_AREA_STYLES_INDEX = 2;
        private const int SHOW_TEXT_STYLES_INDEX = 3;
        #endregion

        #region Private fields 
        /// <summary>
        /// Pending changes exposed through StylesModifications; entries are unique by style runtime
        /// type plus Id.
        /// </summary>
        private List<StyleModification> stylesModifications = new List<StyleModification>();
        private BarButtonItem[] barButtons; 
        #endregion
        #region Public constructors 
        public StylesManagerFrame()
            : base()
        {
            // GridControl is set only after InitializeComponent, because gridStyles is created
            // there.
            InitializeComponent();
            GridControl = gridStyles;
            
            // Array order follows the SHOW_*_INDEX constants, so index 0 is the point button and
            // index 3 is the text button.
            this.barButtons = new BarButtonItem[] { btnPointStyles, btnLineStyles, btnAreaStyles, btnTextStyles };
            
            // The menu-bar links go in at the beginning of the menu bar, while the reload link is
            // appended to the tools menu.
            this.AppendLinks(GeoToolFrameLinkContainer.MenuBar, auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>(), BarItemLinkLocation.Begin);
            this.AppendLinks(GeoToolFrameLinkContainer.ToolsMenu, auxToolsMenuItems.LinksPersistInfo.Cast<LinkPersistInfo>());

            // Pressing the point button raises DownChanged, which is wired in InitializeComponent,
            // so ReloadStylesGrid binds the grid to point styles for the first display.
            barButtons[SHOW_POINT_STYLES_INDEX].Down = true;
        }
        #endregion

        #region Public properties 
        /// <summary>
        /// Returns the live list rather than a copy, so callers see every later change the frame
        /// records.
        /// </summary>
        public List<StyleModification> StylesModifications
        {
            get { return this.stylesModifications; }
        } 
        #endregion

        #region Protected methods
        /// <summary>
        /// Opens the edit dialog for the pressed style kind. On OK it appends the new style to the
        /// bound list, refreshes the grid and records an Add entry.
        /// </summary>
        protected override bool AddElement()
        {            
            IGeoForm wndStyleFrame = null;
            if (barButtons[SHOW_POINT_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<PointStyleEditFrame>();
            }
            else if (barButtons[SHOW_LINE_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<LineStyleEditFrame>();
            }
            else if (barButtons[SHOW_AREA_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<AreaStyleEditFrame>();
            }
            else if (barButtons[SHOW_TEXT_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<TextStyleEditFrame>();
            }

            if (wndStyleFrame.ShowDialog() == DialogResult.OK)
            {
                // The dialog's Frame is treated as a SimpleStyleEditFrame, and GetStyle builds the
                // style from what the user entered.
                StyleWrp style = (wndStyleFrame.Frame as SimpleStyleEditFrame).GetStyle();
                (GridControl.DataSource as PredefinedGeoList<StyleWrp>).Add(style);
                GridControl.RefreshDataSource();

                AddStyleToModified(new StyleModification(style, StyleModificationKind.Add));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Edits the focused style in its dialog and, on OK, swaps in a new object at the same list
        /// position. The edit is recorded as an Edit entry keyed by the original Id.
        /// </summary>
        protected override bool EditElement()
        {
            StyleWrp style = viewStyles.GetFocusedRow() as StyleWrp;
            if (style == null)
            {
                return false;
            }

            if (IsPredefinedStyle(style))
            {
                GeoMessageBox.ShowWarning("Modyfikacja stylów predefiniowanych jest zabroniona.");
                return false;
            }

            IGeoForm wndStyleFrame = null;
            if (barButtons[SHOW_POINT_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<PointStyleEditFrame>();
            }
            else if (barButtons[SHOW_LINE_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<LineStyleEditFrame>();
            }
            else if (barButtons[SHOW_AREA_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<AreaStyleEditFrame>();
            }
            else if (barButtons[SHOW_TEXT_STYLES_INDEX].Down)
            {
                wndStyleFrame = GuiFramework.FormFactory.GetForm<TextStyleEditFrame>();
            }

            SimpleStyleEditFrame styleFrame = wndStyleFrame.Frame as SimpleStyleEditFrame;
            // The dialog receives a deep clone, so cancelling leaves the grid's object untouched.
            styleFrame.LoadStyle(style.CloneDeep());

            if (wndStyleFrame.ShowDialog() == DialogResult.OK)
            {
                PredefinedGeoList<StyleWrp> styles = GridControl.DataSource as PredefinedGeoList<StyleWrp>;
                // The position is looked up while the old object is still in the list, because the
                // slot is overwritten below.
                int index = styles.IndexOf(style);
                StyleWrp editedStyle = styleFrame.GetStyle();

                // Copying Id and CreationDate keeps the style's identity. AddStyleToModified
                // therefore replaces earlier entries for this style instead of adding a second
                // one.
                editedStyle.Id = style.Id;
                editedStyle.CreationDate = style.CreationDate;

                styles[index] = editedStyle;

                GridControl.RefreshDataSource();

                AddStyleToModified(new StyleModification(editedStyle, StyleModificationKind.Edit));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false without removing anything when there is no focused row or the focused
        /// style is predefined.
        /// </summary>
        protected override bool RemoveElement()
        {
            StyleWrp style = viewStyles.GetFocusedRow() as StyleWrp;
            if (style != null)
            {
                if (IsPredefinedStyle(style))
                {
                    GeoMessageBox.ShowWarning("Modyfikacja stylów predefiniowanych jest zabroniona.");
                    return false;
                }

                // A Removed entry is recorded only when base.RemoveElement reports the style removed.
                bool wasRemoved = base.RemoveElement();

                if (wasRemoved)
                {
                    AddStyleToModified(new StyleModification(style, StyleModificationKind.Delete));
                }

                return wasRemoved;
            }

            return false;
        }

        /// <summary>
        /// When the bound list has no user items, the &amp;&amp; short-circuits, so the base is not
        /// called and the result is false.
        /// </summary>
        protected override bool RemoveAllElements()
        {
            bool wereRemoved = false;

            PredefinedGeoList<StyleWrp> styles = GridControl.DataSource as PredefinedGeoList<StyleWrp>;
            wereRemoved = styles.UserItems.Any() && base.RemoveAllElements();

            return wereRemoved;
        }
        #endregion

        #region Protected overrides
        /// <summary>
        /// Saves the whole styles configuration entry and reports success unconditionally.
        /// </summary>
        protected override bool PersistConfigCore()
        {
            CoreFramework.GlobalConfig.MapStylesEntry.Save();            
            return true;
        }

        protected override void WriteToFileCore()
        {
            // Serializes the entire styles entry, covering all four kinds, under the root element
            // "mapStyles" and saves it as Unicode text through a save dialog.
            XDocument config = XmlSerializationHelper.Serialize(CoreFramework.GlobalConfig.MapStylesEntry, "mapStyles");
            string configXmlText = XmlSerializationHelper.DocumentToText(config);

            FileDialogHelper.SaveFile(configXmlText, "Style", GuiStatements.FILE_FILTER_MAP_STYLES, 1, Encoding.Unicode);
        }

        protected override bool ReadFromFileCore()
        {
            TextDialogResult dlgRes = FileDialogHelper.LoadFile(GuiStatements.FILE_FILTER_MAP_STYLES, 1);
            if (dlgRes.DialogResult == DialogResult.OK)
            {
                XDocument config = XmlSerializationHelper.LoadDocument(dlgRes.Text);
                // This captures the user styles before deserializing so the later Except can find
                // styles the file dropped. AllUserStyles reads the lists lazily, and Deserialize
                // refills the same lists, so it is materialized here.
                IEnumerable<StyleWrp> oldUserStyles = CoreFramework.GlobalConfig.MapStylesEntry.AllUserStyles.ToList();

                XmlSerializationHelper.Deserialize(CoreFramework.GlobalConfig.MapStylesEntry, config);
                // This sequence is not materialized, so it is evaluated after Deserialize and
                // reflects the styles read from the file.
                IEnumerable<StyleWrp> readUserStyles = CoreFramework.GlobalConfig.MapStylesEntry.AllUserStyles;

                //ustalam jakie style zostały usunięte bo ich nie wczytałem
                IEnumerable<StyleWrp> removedStyles = oldUserStyles.Except(readUserStyles, 
                    new LambdaEqualityComparer<StyleWrp>((itemA, itemB) => itemA.GetType() == itemB.GetType() && itemA.Id == itemB.Id));

                //te style z usunietych popcy z modyfikacji
                stylesModifications.RemoveAll(item => item.ModificationKind == StyleModificationKind.Delete);

                //a pozotos dwie rzeczy, dodanie i modyfikacja, czynność ta sama
                AddStyleToModified(readUserStyles.Select(item => new StyleModification(item, StyleModificationKind.Edit)));
                AddStyleToModified(removedStyles.Select(item => new StyleModification(item, StyleModificationKind.Delete)));

                ReloadStylesGrid();

                return true;
            }

            return false;
        } 
        #endregion

        #region Private methods
        /// <summary>
        /// Checks only against the predefined part of the list currently bound, so it recognizes
        /// predefined styles of the shown kind alone.
        /// </summary>
        private bool IsPredefinedStyle(StyleWrp style)
        {
            return (GridControl.DataSource as PredefinedGeoList<StyleWrp>).PredefinedItems.Contains(style);
        }

        /// <summary>
        /// If no button is down, the data source stays unchanged and is only refreshed.
        /// </summary>
        private void ReloadStylesGrid()
        {
            if (barButtons[SHOW_POINT_STYLES_INDEX].Down)
            {
                GridControl.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles;
            }
            else if (barButtons[SHOW_LINE_STYLES_INDEX].Down)
            {
                GridControl.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles;
            }
            else if (barButtons[SHOW_AREA_STYLES_INDEX].Down)
            {
                GridControl.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles;
            }
            else if (barButtons[SHOW_TEXT_STYLES_INDEX].Down)
            {
                GridControl.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles;
            }

            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Removes any entry for the same runtime type and Id, then appends the new one. For
        /// example, an Edit for point style 3 followed by a Delete for point style 3 leaves only
        /// the Delete. An entry for line style 3 stays, because the types differ.
        /// </summary>
        private void AddStyleToModified(StyleModification styleModification)
        {
            stylesModifications.RemoveAll(item => item.Style.GetType() == styleModification.Style.GetType()
                && item.Style.Id == styleModification.Style.Id);
            
            stylesModifications.Add(styleModification);
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the loop walks the argument and each
        /// item goes through the single-entry overload.
        /// </summary>
        private void AddStyleToModified(IEnumerable<StyleModification> stylesModifications)
        {
            foreach (StyleModification styleModification in stylesModifications)
            {
                AddStyleToModified(styleModification);
            }
        }
        #endregion

        #region Controls events
        /// <summary>
        /// Rebinds the grid whenever a style-kind button's pressed state changes.
        /// </summary>
        private void BtnShowStyles_DownChanged(object sender, ItemClickEventArgs e)
        {
            ReloadStylesGrid();
        }

        private void BtnLoadFromDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The user styles are gathered before Load so removed ones can be detected afterwards.
            // These sequences are lazy and Load refills the same lists, so they are materialized
            // here; otherwise removedStyles would come out empty.
            IEnumerable<StyleWrp> userStyles = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.UserItems.Union(
                CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.UserItems.Union(
                    CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.UserItems.Union(
                        CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.UserItems))).ToList();

            // Load refills the same lists that the materialized userStyles snapshot was taken
            // from.
            CoreFramework.GlobalConfig.MapStylesEntry.Load();
            ReloadStylesGrid();

            // The frame is marked unmodified here, yet stylesModifications still receives the Edit
            // and Delete entries below.
            IsModified = false;

            // Left lazy on purpose: Except and Select enumerate it only after Load, so it reflects
            // the reloaded lists. Union also drops duplicate items.
            IEnumerable<StyleWrp> userStylesRefreshed = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles.UserItems.Union(
                CoreFramework.GlobalConfig.MapStylesEntry.LineStyles.UserItems.Union(
                    CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles.UserItems.Union(
                        CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.UserItems)));


            //ustalam jakie style zostały usunięte bo ich nie wczytałem
            IEnumerable<StyleWrp> removedStyles = userStyles.Except(userStylesRefreshed,
                new LambdaEqualityComparer<StyleWrp>((itemA, itemB) => itemA.GetType() == itemB.GetType() && itemA.Id == itemB.Id));

            //te style z usunietych popcy z modyfikacji
            stylesModifications.RemoveAll(item => item.ModificationKind == StyleModificationKind.Delete);

            //a pozotos dwie rzeczy, dodanie i modyfikacja, czynność ta sama
            AddStyleToModified(userStylesRefreshed.Select(item => new StyleModification(item, StyleModificationKind.Edit)));
            // This follows the same order as ReadFromFileCore: every reloaded user style is
            // recorded as an Edit, then every vanished one as a Delete.
            AddStyleToModified(removedStyles.Select(item => new StyleModification(item, StyleModificationKind.Delete)));            
        }

        /// <summary>
        /// Only raises IsModified. The check box itself writes to the bound style's IsVisible
        /// column, and no StyleModification is recorded.
        /// </summary>
        private void RepoVisible_EditValueChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void ViewStyles_RowStyle(object sender, RowStyleEventArgs e)
        {
            PredefinedGeoList<StyleWrp> styles = GridControl.DataSource as PredefinedGeoList<StyleWrp>;
            // Row handles are mapped to list positions, and the bounds check skips handles that
            // correspond to no list row.
            int dataIndex = viewStyles.GetDataSourceRowIndex(e.RowHandle);

            if (styles != null && dataIndex >= 0 && dataIndex < styles.Count)
            {
                StyleWrp styleWrp = styles[dataIndex];

                if (IsPredefinedStyle(styleWrp))
                {
                    // Builds a new font from the row's current font with only the Italic style
                    // applied.
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Italic);
                }
            }
        }
        #endregion
    }
}
