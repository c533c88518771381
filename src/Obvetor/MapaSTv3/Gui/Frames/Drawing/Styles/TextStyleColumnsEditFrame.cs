/*
 * Lets the user choose which attribute columns of a feature source a text style shows, and whether
 * the text is multiline. The style's TextColumnsNames list holds the state. The grid only shows
 * rows built by joining those names with the current source's columns, so names missing from the
 * source stay in the style but are hidden. Source columns arrive through OnFeatureSourceChanged
 * and the style through LoadStyle. Both end in a grid refresh that does nothing until both are
 * present, so either call order fills the grid; add, remove and combo edits change the names list
 * directly and then rebuild the grid.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.Geo.Common.Collections;
    using Obvetor.MapaSTv3.Gui.Frames.Common;
    using Obvetor.MapaSTv3.Gui.Controls.Sources;
    using Obvetor.MapaSTv3.Core.Drawing.Styles;
    using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using ThinkGeo.MapSuite.Core;

    /// <summary>
    /// Ramka edytora kolumn stylu tekstu.
    /// </summary>
    public class TextStyleColumnsEditFrame : CompoundStyleEditFrame
    {
        private IContainer components;
        private LayoutControl layoutControl;
        private CheckEdit chckMultilineText;
        private GridControl gridTextStyleColumns;
        private GridView viewTextStyleColumns;
        private GridColumn gcolColumnName;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private RepositoryItemFeatureSourceColumnsCombo repoCmbFeatureSourceColumns;
        private BarManager barManager;
        private PopupMenu auxMenuBarItems;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;

        /// <summary>
        /// Lista kolumn tabeli atrybutów obiektów.
        /// </summary>
        private GeoList<FeatureSourceColumn> featureSourceColumns =
            new GeoList<FeatureSourceColumn>();

        /// <summary>
        /// Konstruuje obiekt klasy.
        /// </summary>
        public TextStyleColumnsEditFrame()
        {
            // Must run first, because it creates the controls and menu items used below.
            // AppendLinks then places the popup menu's Add and Remove buttons on the frame's menu
            // bar.
            InitializeComponent();
            AppendLinks(GeoToolFrameLinkContainer.MenuBar,
                auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());
            featureSourceColumns.ListChanged +=
                FeatureSourceColumns_ListChanged;
            repoCmbFeatureSourceColumns.EditValueChanging +=
                RepoCmbFeatureSourceColumns_EditValueChanging;
        }

        /// <summary>
        /// Lista kolumn tabeli atrybutów obiektów.
        /// </summary>
        public GeoList<FeatureSourceColumn> FeatureSourceColumns
        {
            // Changes to this list that raise ListChanged also refresh the combo and the grid
            // through the handler subscribed in the constructor.
            get { return featureSourceColumns; }
        }

        /// <summary>
        /// Styl.
        /// </summary>
        private new TextStyleEx GeoStyle
        {
            // Null when no style is loaded or the loaded one is not a TextStyleEx.
            // RefreshColumnsGridDataSource checks for this, while the add, remove and edit paths
            // assume a style is set.
            get { return base.GeoStyle as TextStyleEx; }
        }

        /// <summary>
        /// Ustawia atrybuty kontrolek zgodnie z podanym stylem.
        /// </summary>
        /// <param name="style">Styl.</param>
        public override void LoadStyle(StyleWrp style)
        {
            base.LoadStyle(style);
            RefreshColumnsGridDataSource();
            
            // OnPropertyChanged writes the check box state into the style's MultilineText as soon
            // as it changes, not on validation, so the style object already holds it when GetStyle
            // runs.
            chckMultilineText.DataBindings.Add("Checked", GeoStyle,
                "MultilineText", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Zwraca styl o atrybutach zgodnie z ustawieniami kontrolek.
        /// </summary>
        /// <returns>Styl.</returns>
        public override StyleWrp GetStyle()
        {
            // Wraps the edited style object with a fresh Guid on every call, so two calls give
            // wrappers with different identifiers.
            return TextStyleWrp.CreateStyle(Guid.NewGuid(), GeoStyle);
        }

        /// <summary>
        /// Obsługuje zmianę źródła danych edytora stylu.
        /// </summary>
        /// <param name="args">Argumenty zdarzenia.</param>
        protected override void OnFeatureSourceChanged(EventArgs args)
        {
            base.OnFeatureSourceChanged(args);
            // Each call replaces the existing list with the source's columns. AddRange raises
            // ListChanged, which refreshes both the combo and the grid.
            featureSourceColumns.Clear();
            featureSourceColumns.AddRange(FeatureSource.GetColumns());
        }

        /// <summary>
        /// Aktualizuje źródło danych kontrolki
        /// wyboru kolumny danego źródła danych.
        /// </summary>
        private void RefreshColumnsComboDataSource()
        {
            repoCmbFeatureSourceColumns.DataSource = featureSourceColumns;
        }

        /// <summary>
        /// Aktualizuje źródło danych kontrolki
        /// wyświetlającej wybrane kolumny.
        /// </summary>
        private void RefreshColumnsGridDataSource()
        {
            // When either is missing, the grid keeps its previous data source rather than being
            // cleared. Otherwise a new row list is built from scratch.
            if (featureSourceColumns.Any() && GeoStyle != null)
            {
                gridTextStyleColumns.DataSource = GetUsedFeatureSourceColumns().Select(
                    item => new TextStyleColumnsGridRow(item)).ToList();
            }
        }

        /// <summary>
        /// Dodaje wiersz tabeli kolumn atrybutów obiektu.
        /// </summary>
        private void AddRow()
        {
            // Takes the first source column not yet used, in source order. Except matches here
            // because GetUsedFeatureSourceColumns returns the very objects from
            // featureSourceColumns. Example: names [NAME, CODE] and columns NAME, CODE, AREA,
            // PERIM give AREA. When every column is used, the result is null and nothing is added.
            var addedColumn = featureSourceColumns
                .Except(GetUsedFeatureSourceColumns()).FirstOrDefault();

            if (addedColumn != null)
            {
                GeoStyle.TextColumnsNames.Add(addedColumn.ColumnName);
                RefreshColumnsGridDataSource();
            }
        }

        /// <summary>
        /// Usuwa wiersz tabeli kolumn atrybutów obiektu.
        /// </summary>
        private void DeleteFocusedRow()
        {
            // The column name is taken from the focused row itself, so nothing is removed when no
            // row is focused.
            var focusedRow = viewTextStyleColumns.GetFocusedRow() as TextStyleColumnsGridRow;
            if (focusedRow != null)
            {
                // Removes by name rather than by position, so with a repeated name the
                // collection's Remove decides which entry goes.
                GeoStyle.TextColumnsNames.Remove(focusedRow.FeatureSourceColumn.ColumnName);
                RefreshColumnsGridDataSource();
            }
        }

        /// <summary>
        /// Zwraca listę kolumn atrybutów wyświetlanych w stylu.
        /// </summary>
        /// <returns>Lista kolumn atrybutów.</returns>
        private IEnumerable<FeatureSourceColumn> GetUsedFeatureSourceColumns()
        {
            // Join keeps the order of TextColumnsNames and drops names with no matching column.
            // Example: names [X, NAME, CODE] with columns CODE, NAME give rows NAME, CODE. A name
            // repeated in the list yields its column once per occurrence.
            return GeoStyle.TextColumnsNames.Join(featureSourceColumns,
                columnName => columnName,
                column => column.ColumnName,
                (columnName, column) => column);
        }

        /// <summary>
        /// Obsługuje wydarzenie przyciśnięcia przycisku dodającego wiersz do tabeli kolumn atrybutów obiektów.
        /// </summary>
        /// <param name="sender">Obiekt źródłowy.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void BtnFeatureColumnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddRow();
        }

        /// <summary>
        /// Obsługuje wydarzenie przyciśnięcia przycisku usuwającego wiersz z tabeli kolumn atrybutów obiektów.
        /// </summary>
        /// <param name="sender">Obiekt źródłowy.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void BtnFeatureColumnRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteFocusedRow();
        }

        /// <summary>
        /// Obsługuje wydarzenie zmiany wartości kontrolki wyboru kolumny danego źródła danych.
        /// </summary>
        /// <param name="sender">Obiekt źródłowy.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void RepoCmbFeatureSourceColumns_EditValueChanging(object sender,
            ChangingEventArgs e)
        {
            // The name is found by the focused row's column, since grid rows skip names missing
            // from the source and need not line up with TextColumnsNames.
            var focusedRow = viewTextStyleColumns.GetFocusedRow() as TextStyleColumnsGridRow;
            // IndexOf gives the first entry with that name. It is -1 when no row is focused or the
            // name is no longer in the list, and the range check then skips the edit.
            int focusedRowIndex = focusedRow != null ? GeoStyle.TextColumnsNames.IndexOf(focusedRow.FeatureSourceColumn.ColumnName) : -1;
            if (focusedRowIndex >= 0 && focusedRowIndex < GeoStyle.TextColumnsNames.Count)
            {
                // Example: with names [NAME, CODE], focused row CODE and new choice AREA, entry 1
                // becomes AREA and the grid is rebuilt with rows NAME, AREA.
                GeoStyle.TextColumnsNames[focusedRowIndex] = 
                    (e.NewValue as FeatureSourceColumn).ColumnName;
                RefreshColumnsGridDataSource();
            }
        }

        /// <summary>
        /// Obsługuje wydarzenie naciśnięcia przycisku w kontrolce wyboru kolumny danego źródła danych.
        /// </summary>
        /// <param name="sender">Obiekt źródłowy.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void RepoCmbFeatureSourceColumns_ButtonClick(object sender, 
            ButtonPressedEventArgs e)
        {
            // Only the Delete button removes the row; the Combo button keeps its normal drop-down
            // behaviour.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                DeleteFocusedRow();
            }
        }

        /// <summary>
        /// Obsługuje wydarzenie zmiany zawartości listy kolumn atrybutów obiektów.
        /// </summary>
        /// <param name="sender">Obiekt źródłowy.</param>
        /// <param name="args">Argumenty zdarzenia.</param>
        private void FeatureSourceColumns_ListChanged(object sender,
            GeoListChangedEventArgs<FeatureSourceColumn> args)
        {
            // The combo is refreshed first so its items match the new source. The grid refresh
            // then joins the style's names against the new columns.
            RefreshColumnsComboDataSource();
            RefreshColumnsGridDataSource();
        }

        /// <summary>
        /// Zwalnia zasoby.
        /// </summary>
        /// <param name="disposing">Czy zwalniać zasoby zarządzane.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the bar manager and popup menu created in InitializeComponent, so
            // disposing it releases them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column grid whose column binds to the row's FeatureSourceColumn property
        /// and edits it with the columns combo. The combo displays ColumnName and carries Combo and
        /// Delete buttons, and the multiline check box sits below the grid. The two bar buttons are
        /// wired to add and remove and linked into a popup menu, whose links the constructor moves
        /// onto the menu bar. Each BeginInit is matched by an EndInit after the properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new LayoutControl();
            this.chckMultilineText = new CheckEdit();
            this.gridTextStyleColumns = new GridControl();
            this.viewTextStyleColumns = new GridView();
            this.gcolColumnName = new GridColumn();
            this.repoCmbFeatureSourceColumns = new RepositoryItemFeatureSourceColumnsCombo();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.barManager = new BarManager(this.components);
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.auxMenuBarItems = new PopupMenu(this.components);
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.chckMultilineText.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridTextStyleColumns)).BeginInit();
            ((ISupportInitialize)(this.viewTextStyleColumns)).BeginInit();
            ((ISupportInitialize)(this.repoCmbFeatureSourceColumns)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.auxMenuBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(300, 196);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.chckMultilineText);
            this.layoutControl.Controls.Add(this.gridTextStyleColumns);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(300, 196);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // chckMultilineText
            // 
            this.chckMultilineText.Location = new Point(6, 171);
            this.chckMultilineText.Name = "chckMultilineText";
            this.chckMultilineText.Properties.Caption = "Wyświetl w wielu liniach";
            this.chckMultilineText.Size = new Size(288, 19);
            this.chckMultilineText.StyleController = this.layoutControl;
            this.chckMultilineText.TabIndex = 2;
            // 
            // gridTextStyleColumns
            // 
            this.gridTextStyleColumns.Location = new Point(6, 6);
            this.gridTextStyleColumns.MainView = this.viewTextStyleColumns;
            this.gridTextStyleColumns.Name = "gridTextStyleColumns";
            this.gridTextStyleColumns.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repoCmbFeatureSourceColumns});
            this.gridTextStyleColumns.Size = new Size(288, 161);
            this.gridTextStyleColumns.TabIndex = 1;
            this.gridTextStyleColumns.ViewCollection.AddRange(new BaseView[] {
                this.viewTextStyleColumns});
            // 
            // viewTextStyleColumns
            // 
            this.viewTextStyleColumns.Columns.AddRange(new GridColumn[] {
                this.gcolColumnName});
            this.viewTextStyleColumns.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.viewTextStyleColumns.GridControl = this.gridTextStyleColumns;
            this.viewTextStyleColumns.Name = "viewTextStyleColumns";
            this.viewTextStyleColumns.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            this.viewTextStyleColumns.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewTextStyleColumns.OptionsView.EnableAppearanceEvenRow = true;
            this.viewTextStyleColumns.OptionsView.EnableAppearanceOddRow = true;
            this.viewTextStyleColumns.OptionsView.ShowColumnHeaders = false;
            this.viewTextStyleColumns.OptionsView.ShowGroupPanel = false;
            this.viewTextStyleColumns.OptionsView.ShowIndicator = false;
            // 
            // gcolColumnName
            // 
            this.gcolColumnName.Caption = "Nazwa kolumny";
            this.gcolColumnName.ColumnEdit = this.repoCmbFeatureSourceColumns;
            this.gcolColumnName.FieldName = "FeatureSourceColumn";
            this.gcolColumnName.Name = "gcolColumnName";
            this.gcolColumnName.Visible = true;
            this.gcolColumnName.VisibleIndex = 0;
            // 
            // repoCmbFeatureSourceColumns
            // 
            this.repoCmbFeatureSourceColumns.AutoHeight = false;
            this.repoCmbFeatureSourceColumns.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            this.repoCmbFeatureSourceColumns.DisplayMember = "ColumnName";
            this.repoCmbFeatureSourceColumns.HighlightedItemStyle = HighlightStyle.Skinned;
            this.repoCmbFeatureSourceColumns.Name = "repoCmbFeatureSourceColumns";
            this.repoCmbFeatureSourceColumns.ShowFooter = false;
            this.repoCmbFeatureSourceColumns.ShowHeader = false;
            this.repoCmbFeatureSourceColumns.ButtonClick +=
                new ButtonPressedEventHandler(this.RepoCmbFeatureSourceColumns_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new Size(300, 196);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridTextStyleColumns;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(292, 165);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chckMultilineText;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(0, 165);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(292, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // barManager
            // 
            this.barManager.DockingEnabled = false;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
                this.barButtonItem1,
                this.barButtonItem2});
            this.barManager.MaxItemId = 2;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Dodaj";
            this.barButtonItem1.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Add_16;
            this.barButtonItem1.Hint = "Dodaj kolumnę";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick +=
                new ItemClickEventHandler(this.BtnFeatureColumnAdd_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Usuń";
            this.barButtonItem2.Glyph = global::Obvetor.MapaSTv3.Gui.Properties.Resources.Remove_16;
            this.barButtonItem2.Hint = "Usuń kolumnę";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick +=
                new ItemClickEventHandler(this.BtnFeatureColumnRemove_ItemClick);
            // 
            // auxMenuBarItems
            // 
            this.auxMenuBarItems.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem1),
                new LinkPersistInfo(this.barButtonItem2)});
            this.auxMenuBarItems.Manager = this.barManager;
            this.auxMenuBarItems.Name = "auxMenuBarItems";
            // 
            // TextStyleColumnsEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Edycja kolumn stylu tekstu";
            this.MenuBarVisible = true;
            this.Name = "TextStyleColumnsEditFrame";
            this.Size = new Size(300, 250);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.chckMultilineText.Properties)).EndInit();
            ((ISupportInitialize)(this.gridTextStyleColumns)).EndInit();
            ((ISupportInitialize)(this.viewTextStyleColumns)).EndInit();
            ((ISupportInitialize)(this.repoCmbFeatureSourceColumns)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.auxMenuBarItems)).EndInit();
            this.ResumeLayout(false);
        }
    }


    /// <summary>
    /// Wiersz tabeli kolumn stylu tekstu.
    /// </summary>
    public class TextStyleColumnsGridRow
    {
        /// <summary>
        /// Kolumna.
        /// </summary>
        private FeatureSourceColumn featureSourceColumn;

        /// <summary>
        /// Konstruuje obiekt klasy.
        /// </summary>
        /// <param name="featureSourceColumn">Kolumna.</param>
        public TextStyleColumnsGridRow(FeatureSourceColumn featureSourceColumn)
        {
            this.featureSourceColumn = featureSourceColumn;
        }

        /// <summary>
        /// Kolumna.
        /// </summary>
        public FeatureSourceColumn FeatureSourceColumn
        {
            // The grid column's FieldName binds to this property, and the combo editor shows its
            // ColumnName in the cell.
            get { return featureSourceColumn; }
            set { featureSourceColumn = value; }
        }
    }
}
