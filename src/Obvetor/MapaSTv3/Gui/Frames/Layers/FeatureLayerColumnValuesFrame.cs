/*
 * Shows the features of a vector layer in a tree, filters them by text against one chosen column,
 * and, when editing is allowed on an editable layer, lets the user add or remove columns and save
 * or discard the changes. Setting FeatureLayer binds the tree, and the tree's DataSourceRefreshed
 * handler then refills the column lookup. Every filter control ends in FilterFeaturesTree, which
 * filters the nodes, expands them and recounts the visible features. The suppressFiltering flag
 * mutes that method while several controls are set in a row. Pending column edits live in the
 * layer's ColumnsModificationBuffer, which is begun, rolled back or committed as the layer, the
 * editing flag or the parent form changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;

using Obvetor.MapaSTv3.Gui;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.Geo.Common.Search;
using Obvetor.Geo.Gui.Dialogs;
using Obvetor.Geo.Gui.Validation;

using Obvetor.Geo.Gui;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;


namespace Obvetor.MapaSTv3.Gui.Frames.Layers
{
    public partial class FeatureLayerColumnValuesFrame : GeoToolFrame
    {
        /// <summary>
        /// Receives the selected features when the highlight menu item is clicked; it is only ever
        /// set from outside through HighlightLayer.
        /// </summary>
        private HighlightLayerWrp highlightLayer = null;
        private FeatureLayerWrp featureLayer = null;
        /// <summary>
        /// Editing is active only when this is true and the current layer is an
        /// EditableFeatureLayerWrp; both conditions gate the buffer calls below.
        /// </summary>
        private bool allowEditing = false;
        /// <summary>
        /// Each filter control raises its own change event, so while ReadStateObject or
        /// TreeFeatures_DataSourceRefreshed set several of them this flag turns FilterFeaturesTree
        /// into a no-op, avoiding a filter pass against a half-restored state.
        /// </summary>
        private bool suppressFiltering = false;

        public FeatureLayerColumnValuesFrame() : base()
        {
            InitializeComponent();

            // Adds the designer-built auxiliary items to the base frame's menu bar and status bar;
            // the two popup menus only serve as holders for these links.
            AppendLinks(GeoToolFrameLinkContainer.MenuBar, auxMenuBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());
            AppendLinks(GeoToolFrameLinkContainer.StatusBar, auxStatusBarItems.LinksPersistInfo.Cast<LinkPersistInfo>());

            // Editing starts off, so the column and save buttons stay hidden until
            // OnAllowEditingChanged shows them.
            btnColumnAdd.Visibility = BarItemVisibility.Never;
            btnColumnRemove.Visibility = BarItemVisibility.Never;
            btnSave.Visibility = BarItemVisibility.Never;
            this.RestoreDefaultsEnabled = false;
        }

        public event EventHandler FeatureLayerChanging = null;
        public event EventHandler FeatureLayerChanged = null;
        public event EventHandler AllowEditingChanged = null;

        public HighlightLayerWrp HighlightLayer
        {
            get { return this.highlightLayer; }
            set { this.highlightLayer = value; }
        }

        /// <summary>
        /// Changing fires before the field is replaced so the old layer's pending edits can be
        /// rolled back, and Changed fires after so the tree binds to the new one; assigning the
        /// same instance does nothing.
        /// </summary>
        public FeatureLayerWrp FeatureLayer
        {
            get { return this.featureLayer; }
            set
            {
                if (this.featureLayer != value)
                {
                    this.OnFeatureLayerChanging(EventArgs.Empty);
                    this.featureLayer = value;
                    this.OnFeatureLayerChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The change handler writes ParentForm.Text, so the frame must already sit in a form when
        /// this value actually changes.
        /// </summary>
        public bool AllowEditing
        {
            get { return this.allowEditing; }
            set
            {
                if (allowEditing != value)
                {
                    allowEditing = value;
                    OnAllowEditingChanged(EventArgs.Empty);
                }
            }
        }
        #region save/restore state

        protected override Type GetFrameStateType()
        {
            return typeof(FeatureLayerColumnValuesFrameState);
        }

        /// <summary>
        /// The filter column is stored by its caption rather than as the column object, because the
        /// tree's columns are rebuilt on each refresh; null values are stored as empty strings.
        /// </summary>
        protected override void WriteStateObject(IGeoFrameState stateObject)
        {
            base.WriteStateObject(stateObject);

            FeatureLayerColumnValuesFrameState customStateObject = stateObject as FeatureLayerColumnValuesFrameState;

            var col = this.edtFeatureSourceColumns.EditValue as TreeListColumn;
            customStateObject.FilterColumnName = (col == null) ? string.Empty : col.Caption;
            customStateObject.FilterValue = this.edtFilter.EditValue == null ? string.Empty : this.edtFilter.EditValue.ToString();
            customStateObject.FilterCaseSensitive = this.chckFilterCaseSensitive.Checked;
            customStateObject.FilterStartsWith = this.chckFilterStartsWith.Checked;
            customStateObject.FeaturesTreeAutoGrouping = this.treeFeatures.FeaturesGroupingEnabled;

        }

        /// <summary>
        /// All controls are set with filtering suppressed, so their change events do nothing; a
        /// single filter pass runs at the end. If the saved caption matches no column, the first
        /// column is selected.
        /// </summary>
        protected override void ReadStateObject(IGeoFrameState stateObject)
        {
            base.ReadStateObject(stateObject);

            FeatureLayerColumnValuesFrameState customStateObject = stateObject as FeatureLayerColumnValuesFrameState;

            this.suppressFiltering = true;
            TreeListColumn col = this.treeFeatures.Columns.Cast<TreeListColumn>().Where(item => item.Caption == customStateObject.FilterColumnName).FirstOrDefault() ;
            this.edtFeatureSourceColumns.EditValue = col != null? col : this.treeFeatures.Columns[0];
            this.edtFilter.EditValue = customStateObject.FilterValue;
            this.chckFilterCaseSensitive.Checked = customStateObject.FilterCaseSensitive;
            this.chckFilterStartsWith.Checked = customStateObject.FilterStartsWith;
            this.treeFeatures.FeaturesGroupingEnabled = customStateObject.FeaturesTreeAutoGrouping;
            this.treeFeatures.RefreshDataSource();
            this.suppressFiltering = false;
            string filterText = this.edtFilter.EditValue != null ? this.edtFilter.EditValue.ToString() : string.Empty;
            FilterFeaturesTree(this.treeFeatures, filterText, this.chckFilterStartsWith.Checked, this.chckFilterCaseSensitive.Checked);
        }

        protected override void RestoreDefaultSize()
        {
            this.Size = new System.Drawing.Size(500, 300);
        }

        #endregion

        /// <summary>
        /// If editing is on and the outgoing layer is editable and in modification mode, its
        /// pending column changes are discarded before the switch. Only the column buffer is rolled
        /// back here; the features buffer is left alone.
        /// </summary>
        protected virtual void OnFeatureLayerChanging(EventArgs args)
        {
            if (this.featureLayer != null && allowEditing && this.featureLayer is EditableFeatureLayerWrp && ((EditableFeatureLayerWrp)this.featureLayer).ColumnsModificationBuffer.IsInModificationMode)
            {
                ((EditableFeatureLayerWrp)this.featureLayer).ColumnsModificationBuffer.RollbackModifications();
            }

            EventHandler evt = this.FeatureLayerChanging;
            if (evt != null)
            {
                evt(this, args);
            }
        }

        protected virtual void OnFeatureLayerChanged(EventArgs args)
        {
            // A null layer does not unbind the tree, which keeps showing the previous layer.
            if (this.featureLayer != null)
            {
                this.treeFeatures.DataSource = this.featureLayer;
            }

            var editableFeatureLayer = this.featureLayer as EditableFeatureLayerWrp;
            // Pairs with the rollback in OnFeatureLayerChanging, so an editable layer gets a fresh
            // modification session whenever it arrives while editing is on.
            if (this.allowEditing && editableFeatureLayer != null)
            {
                editableFeatureLayer.ColumnsModificationBuffer.BeginModifications();
            }

            EventHandler evt = this.FeatureLayerChanged;
            if (evt != null)
            {
                evt(this, args);
            }
        }

        /// <summary>
        /// Switches the window title, tree editability, buffer mode and button visibility together.
        /// Turning editing off discards pending column changes without asking the user.
        /// </summary>
        protected virtual void OnAllowEditingChanged(EventArgs args)
        {
            this.ParentForm.Text = (this.allowEditing) ? "Edycja obiektów warstwy" : "Lista obiektów warstwy";
            this.treeFeatures.FeaturesEditable = this.allowEditing;
            var editableFeatureLayer = this.featureLayer as EditableFeatureLayerWrp;
            if (editableFeatureLayer != null)
            {
                if (this.allowEditing)
                {
                    editableFeatureLayer.ColumnsModificationBuffer.BeginModifications();
                }
                else
                {
                    editableFeatureLayer.ColumnsModificationBuffer.RollbackModifications();
                }
            }

            var visibility = (this.allowEditing) ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.btnColumnAdd.Visibility = visibility;
            this.btnColumnRemove.Visibility = visibility;
            this.btnSave.Visibility = visibility;

            EventHandler evt = this.AllowEditingChanged;
            if (evt != null)
            {
                evt(this, args);
            }
        }

        protected override void OnParentFormClosing(object sender, FormClosingEventArgs e)
        {
            base.OnParentFormClosing(sender, e);

            var editableFeatureLayer = this.featureLayer as EditableFeatureLayerWrp;
            // Nothing is asked or changed unless editing is on for an editable layer.
            if (!this.allowEditing || editableFeatureLayer == null) return;

            // zapytaj, czy uzytkownik chce zapisac zmiany
            if ((editableFeatureLayer.ColumnsModificationBuffer.HasModifiedColumns || editableFeatureLayer.FeatureSource.FeaturesModificationBuffer.HasModifiedFeatures)
                && GeoMessageBox.ShowQuestion("Wykryto modyfikacje, zapisać zmiany trwale?") == DialogResult.Yes)
            {
                editableFeatureLayer.ColumnsModificationBuffer.CommitModifications();
                editableFeatureLayer.FeatureSource.FeaturesModificationBuffer.CommitModifications();
            }
            // w przeciwnym razie anuluj zmiany
            else
            {
                editableFeatureLayer.ColumnsModificationBuffer.RollbackModifications();
                editableFeatureLayer.FeatureSource.FeaturesModificationBuffer.RollbackModifications();
            }
        }

        /// <summary>
        /// The value chosen in the lookup is matched back to a tree column by caption, and that
        /// column's AbsoluteIndex is used as the filter target, so a column must already be
        /// selected. The node count includes only visible nodes whose Tag is a FeatureInfo, so
        /// layer and group nodes are not counted: three matching features spread over two groups
        /// show as 3.
        /// </summary>
        private void FilterFeaturesTree(FeaturesTree featuresTree, string filterText, bool startsWith, bool caseSensitive)
        {
            if (this.suppressFiltering) return;

            var selectedColumn = this.edtFeatureSourceColumns.EditValue as TreeListColumn;
            int columnIndex = this.treeFeatures.Columns.Cast<TreeListColumn>().Where(item => item.Caption == selectedColumn.Caption).FirstOrDefault().AbsoluteIndex;
            SearchCondition searchCondition = startsWith ? SearchCondition.BeginsWith : SearchCondition.Contains;
            featuresTree.FilterNodes(columnIndex, searchCondition, caseSensitive, filterText);

            // Matches nested under groups stay hidden unless their parents are expanded.
            this.treeFeatures.ExpandAll();
            labFeaturesCountValue.Caption = featuresTree.GetNodes(item => item.Tag is FeatureInfo && item.Visible == true).Count.ToString();
        }

        /// <summary>
        /// The indexes follow the image order set in the designer: 0 overlay, 1 Swd overlay, 2
        /// feature layer, 3 editable layer, 4 feature group, 5 feature. There are three independent
        /// checks, and in each one the more specific type is tested first so that it gets its own
        /// icon. A tag matching none of them keeps the default image.
        /// </summary>
        private void TreeFeatures_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // overlay
            if (e.Node.Tag is SwdLayerOverlayWrp)
            {
                e.NodeImageIndex = 1; // ikona innej warstwy
            }
            else if (e.Node.Tag is LayerOverlayWrp)
            {
                e.NodeImageIndex = 0; // ikona warstwy

            }

            // edytowalna warstwa
            if (e.Node.Tag is EditableFeatureLayerWrp)
            {
                e.NodeImageIndex = 3;
            }
            // inne warstwy wektorowe
            else if (e.Node.Tag is FeatureLayerWrp)
            {
                e.NodeImageIndex = 2;
            }
            // obiekt mapy
            if (e.Node.Tag is FeatureInfo)
            {
                e.NodeImageIndex = 5;
            }
            else if (e.Node.Tag is List<FeatureInfo>)
            {
                e.NodeImageIndex = 4;
            }
        }

        // przejscie na inna warstwe wektorowa
        private void TreeFeatures_DataSourceRefreshed(object sender, EventArgs e)
        {
            // The tree's columns are rebuilt for the new data, so the lookup's source is reset and
            // the previously chosen column is found again by caption, falling back to the first
            // column. Filtering stays suppressed so that the EditValue change does not filter
            // meanwhile.
            this.suppressFiltering = true;
            var selectedFilterColumn = this.edtFeatureSourceColumns.EditValue as TreeListColumn;
            this.repoFeatureSourceColumns.DataSource = this.treeFeatures.Columns;

            if (this.treeFeatures.Columns.Count > 0)
            {
                if (selectedFilterColumn != null)
                {
                    this.edtFeatureSourceColumns.EditValue = this.treeFeatures.Columns.Cast<TreeListColumn>().Where(item => item.Caption == selectedFilterColumn.Caption).FirstOrDefault() ?? this.treeFeatures.Columns[0];
                }
                else
                {
                    this.edtFeatureSourceColumns.EditValue = this.treeFeatures.Columns[0];
                }
            }
            
            // kolumna ID nie moze byc edytowana
            this.suppressFiltering = false;

            // On editable layers the ID column is made read-only in the tree, which matches
            // BtnColumnRemove refusing to delete it.
            if (this.featureLayer is EditableFeatureLayerWrp)
            {
                this.treeFeatures.Columns["ID"].OptionsColumn.AllowEdit = false;
            }
        }

        private void EdtFeatureSourceColumns_EditValueChanged(object sender, EventArgs e)
        {
            string filterText = this.edtFilter.EditValue != null ? this.edtFilter.EditValue.ToString() : string.Empty;
            FilterFeaturesTree(this.treeFeatures, filterText, this.chckFilterStartsWith.Checked, this.chckFilterCaseSensitive.Checked);
        }

        /// <summary>
        /// EditValueChanging fires before edtFilter.EditValue holds the new text, so the pending
        /// e.NewValue is used and the tree follows each keystroke.
        /// </summary>
        private void RepoFilter_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string filterText = e.NewValue != null ? e.NewValue.ToString() : string.Empty;
            FilterFeaturesTree(this.treeFeatures, filterText, this.chckFilterStartsWith.Checked, this.chckFilterCaseSensitive.Checked);
        }

        private void ChckFilterFlag_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            string filterText = this.edtFilter.EditValue != null ? this.edtFilter.EditValue.ToString() : string.Empty;
            FilterFeaturesTree(this.treeFeatures, filterText, this.chckFilterStartsWith.Checked, this.chckFilterCaseSensitive.Checked);
        }

        /// <summary>
        /// Setting the text and both flags may trigger filtering through their own events; the
        /// final call filters once more, explicitly, with the now-empty text and cleared flags.
        /// </summary>
        private void BtnFilterClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.edtFilter.EditValue = string.Empty;
            this.chckFilterCaseSensitive.Checked = false;
            this.chckFilterStartsWith.Checked = false;
            FilterFeaturesTree(this.treeFeatures, this.edtFilter.EditValue.ToString(), this.chckFilterStartsWith.Checked, this.chckFilterCaseSensitive.Checked);
        }

        private void BtnColumnsBestFit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeFeatures.BestFitColumns();
        }

        /// <summary>
        /// Names that are blank, duplicate an existing layer column, or equal the tree's
        /// "Wyświetlane pole" caption are rejected. A new column is added as a string of length 20,
        /// and RefreshDataSource then rebuilds the tree columns, which also refreshes the
        /// filter-column lookup.
        /// </summary>
        private void BtnColumnAdd_Click(object sender, ItemClickEventArgs args)
        {
            var columnNameRule = new ConditionValidationRuleEx() { ConditionOperator = ConditionOperatorEx.IsNotBlank, ErrorText = "Proszę podać nazwę" };
            TextDialogResult result = TextDialog.Show("Podaj nazwę kolumny", "Nazwa kolumny:", string.Empty, columnNameRule);
            if (result.DialogResult == DialogResult.OK)
            {
                var layer = this.featureLayer as EditableFeatureLayerWrp;

                string columnName = result.Text;
                if (layer.Columns.Any(item => item.ColumnName == columnName) || columnName == "Wyświetlane pole")
                {
                    GeoMessageBox.ShowWarning(string.Format("Nie można dodać kolumny '{0}' ponieważ kolumna o podanej nazwie już istnieje.", columnName));
                    return;
                }
                                
                layer.Columns.Add(new ThinkGeo.MapSuite.Core.FeatureSourceColumn(columnName, "string", 20));
                this.treeFeatures.RefreshDataSource();
            }
                    
        }

        /// <summary>
        /// The column comes from the tree's focused column and is found in the layer by ColumnName
        /// equal to that caption. The display-field column and ID are protected from removal.
        /// </summary>
        private void BtnColumnRemove_Click(object sender, ItemClickEventArgs args)
        {
            if (this.treeFeatures.FocusedColumn == null)
            {
                GeoMessageBox.ShowWarning("Nie wybrano kolumny.");
                return;
            }

            string columnName = this.treeFeatures.FocusedColumn.Caption;
            if (columnName == "Wyświetlane pole" || columnName == "ID")
            {
                GeoMessageBox.ShowWarning(string.Format("Kolumna '{0}' nie może zostać usunięta.", columnName));
                return;
            }

            if (GeoMessageBox.ShowQuestion(string.Format("Usunąć kolumnę '{0}'?", columnName)) == DialogResult.Yes)
            {
                var layer = this.featureLayer as EditableFeatureLayerWrp;
                ThinkGeo.MapSuite.Core.FeatureSourceColumn column = layer.Columns.Cast<ThinkGeo.MapSuite.Core.FeatureSourceColumn>().Where(item => item.ColumnName == columnName).First();
                layer.Columns.Remove(column);
                this.treeFeatures.RefreshDataSource();
            }
        }

        /// <summary>
        /// Commits both the column and the feature buffers; it does nothing for a non-editable
        /// layer.
        /// </summary>
        private void BtnSave_Click(object sender, ItemClickEventArgs args)
        {
            var layer = this.featureLayer as EditableFeatureLayerWrp;

            if (layer != null)
            {
                layer.ColumnsModificationBuffer.CommitModifications();
                layer.FeatureSource.FeaturesModificationBuffer.CommitModifications();
            }
        }

        /// <summary>
        /// A right-click on a node makes that node the only selected and focused one, so menu
        /// actions such as highlighting act on it. A click on empty space changes nothing.
        /// </summary>
        private void TreeFeatures_PopupMenuShowing(object sender, Geo.Gui.Controls.TreeList.TreeListPopupShowingEventArgs args)
        {
            if (args.HitInfo.Node == null) return;

            var treeFeatures = (sender as FeaturesTree) as DevExpress.XtraTreeList.TreeList;
            treeFeatures.Selection.Clear();
            treeFeatures.Selection.Add(args.HitInfo.Node);
            treeFeatures.FocusedNode = args.HitInfo.Node;
        }
        /// <summary>
        /// Syncs the check item with the tree's current grouping state each time the menu opens.
        /// </summary>
        private void PopupFeatures_BeforePopup(object sender, CancelEventArgs e)
        {
            this.chckGroupFeatures.Checked = treeFeatures.FeaturesGroupingEnabled;
        }

        /// <summary>
        /// Features come from the tree's current selection, which the popup handler has narrowed to
        /// the clicked node.
        /// </summary>
        private void BtnHighlightFeature_ItemClick(object sender, ItemClickEventArgs e)
        {
            var features = treeFeatures.GetSelectedFeatures();
            if (features.Any())
            {
                this.highlightLayer.Highlight(features, true);
            }
            else
            {
                GeoMessageBox.ShowInformation("Brak obiektów do podświetlenia.");
            }

        }

        /// <summary>
        /// Grouping changes the node structure, so the data source is rebuilt after the flag is
        /// set.
        /// </summary>
        private void BtnGroupFeatures_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeFeatures.FeaturesGroupingEnabled = (e.Item as BarCheckItem).Checked;
            this.treeFeatures.RefreshDataSource();
        }
    }
}
