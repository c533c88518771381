/*
 * Shows a list of StyleWrp objects taken from DataSource as a tree with a kind, a style and a
 * field column, and lets the user swap styles and pick text columns in place.
 * RefreshDataSourceCore rebuilds every node from DataSource and gives composite styles child nodes
 * labelled in the kind column. CmbStyles_EditValueChanging later reads those labels back to find
 * which slot of the parent style to replace, and then rebuilds the tree. RaiseShowingEditor and
 * RaiseGetCustomNodeCellEdit apply the same rules to decide which cells can be edited and with
 * which combo. Node check boxes are written back to each style's IsActive flag.
 */
namespace Obvetor.MapaSTv3.Gui.Controls.Drawing.Styles
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Obvetor.Geo.Common;
    using Obvetor.Geo.Gui.Controls.Editors;
    using Obvetor.Geo.Gui.Controls.TreeList;
    using Obvetor.MapaSTv3.Core.Drawing.Styles;
    using Obvetor.MapaSTv3.Core.Framework;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using ThinkGeo.MapSuite.Core;

    public class StylesTree : TreeListEx
    {
        /// <summary>
        /// Columns offered by the field combo; while this is null the field column stays read-only
        /// for every node.
        /// </summary>
        private IList<FeatureSourceColumn> featureSourceColumns;
        private TreeListColumn kindColumn;
        private TreeListColumn styleColumn;
        private TreeListColumn fieldColumn;

        /// <summary>
        /// Set only while CmbStyles_QueryPopUp preselects the current entry, so that preselection
        /// is not taken as the user choosing a new style.
        /// </summary>
        private bool suppressEditValueChangingEvent;
        /// <summary>
        /// One combo per simple style kind; each receives its DataSource from the global style
        /// lists the first time a cell of that kind asks for an editor.
        /// </summary>
        private RepositoryItemBoundImageComboBox cmbPointStyles = new RepositoryItemBoundImageComboBox();
        private RepositoryItemBoundImageComboBox cmbLineStyles = new RepositoryItemBoundImageComboBox();
        private RepositoryItemBoundImageComboBox cmbAreaStyles = new RepositoryItemBoundImageComboBox();
        private RepositoryItemBoundImageComboBox cmbTextStyles = new RepositoryItemBoundImageComboBox();
        /// <summary>
        /// Column picker for text styles; its DataSource follows FeatureSourceColumns.
        /// </summary>
        private RepositoryItemBoundComboBox cmbFeatureSourceColumns = new RepositoryItemBoundComboBox();

        public StylesTree()
        {
            // Check boxes stand for StyleWrp.IsActive: AppendStyleNode sets them, and
            // NodeCheckModificationBuffer_AutoCommmit writes them back.
            OptionsView.ShowCheckBoxes = true;
            // The kind column holds the child labels that CmbStyles_EditValueChanging matches, the
            // style column holds the style name, and the field column holds the column names.
            kindColumn = AddColumn("Rodzaj", 0, false, null);
            styleColumn = AddColumn("Styl", 1, true, null);
            fieldColumn = AddColumn("Pole", 2, true, null);

            // The shared settings show each style by Name with its SampleImage and send both value
            // changes and popups to the style handlers.
            foreach (RepositoryItemBoundImageComboBox item in new[] { cmbPointStyles, cmbLineStyles, cmbAreaStyles, cmbTextStyles })
            {
                item.DisplayMember = "Name";
                item.ImageMember = "SampleImage";
                item.GlyphAlignment = HorzAlignment.Far;
                item.Sorted = true;
                item.HighlightedItemStyle = HighlightStyle.Skinned;
                item.EditValueChanging += CmbStyles_EditValueChanging;
                item.DropDownRows = 10;
                item.QueryPopUp += CmbStyles_QueryPopUp;
            }

            // Display and value are both ColumnName, so the new value that reaches
            // CmbLayerColumns_EditValueChanging is the plain column name; with the text editor
            // disabled, only list entries can be chosen.
            cmbFeatureSourceColumns.DisplayMember = nameof(FeatureSourceColumn.ColumnName);
            cmbFeatureSourceColumns.ValueMember = nameof(FeatureSourceColumn.ColumnName);
            cmbFeatureSourceColumns.HighlightedItemStyle = HighlightStyle.Skinned;
            cmbFeatureSourceColumns.DropDownRows = 10;
            cmbFeatureSourceColumns.TextEditStyle = TextEditStyles.DisableTextEditor;
            cmbFeatureSourceColumns.EditValueChanging += CmbLayerColumns_EditValueChanging;

            NodeCheckModificationBuffer.AutoCommmit += NodeCheckModificationBuffer_AutoCommmit;
        }

        public StylesTree(IContainer container) : this()
        {
            // Adds the control to the given container, which then owns and disposes it.
            container.Add(this);
        }

        [Category("Spatial Data")]
        public event EventHandler FeatureSourceColumnsChanged;

        [Category("Spatial Data")]
        public IList<FeatureSourceColumn> FeatureSourceColumns
        {
            get
            {
                return featureSourceColumns;
            }
            set
            {
                // Compared by reference: assigning the same list again, or changing its contents,
                // neither rebinds the combo nor raises FeatureSourceColumnsChanged.
                if (featureSourceColumns != value)
                {
                    featureSourceColumns = value;
                    OnFeatureSourceColumnsChanged(EventArgs.Empty);
                }
            }
        }

        public StyleWrp GetFocusedStyle()
        {
            // For a child node this returns the composite style that owns it, for a root node the
            // node's own style, and null when no node is focused; focusing the "Stop" child of a
            // drive-direction style returns that drive-direction style.
            return FocusedNode != null ? FocusedNode.ParentNode != null ? FocusedNode.ParentNode.Tag as StyleWrp : FocusedNode.Tag as StyleWrp : null;
        }

        protected override string GetNodeUniqueIdCore(TreeListNode node)
        {
            // Node ids are the style's Id as text; AppendStyleNode tags each node it builds with a
            // StyleWrp.
            if (node.Tag is StyleWrp)
            {
                return (node.Tag as StyleWrp).Id.ToString();
            }
            else
            {
                throw new NotImplementedException("Brak implementacji");
            }
        }

        protected override void RefreshDataSourceCore()
        {
            base.RefreshDataSourceCore();

            // Every node is rebuilt from scratch; when DataSource is not a StyleWrp list, the tree
            // is left empty.
            Nodes.Clear();

            var styles = DataSource as IList<StyleWrp>;
            if (styles == null)
            {
                return;
            }

            foreach (StyleWrp style in styles)
            {
                // Root nodes get a null name, so AppendStyleNode labels them with their kind.
                var styleNode = AppendStyleNode(style, null, null);
                // These are separate ifs, so a style matching several composite types gets the
                // children of each matching block.
                if (style is ValueStyleWrp)
                {
                    foreach (ValueItemWrp item in (style as ValueStyleWrp).ValueItems)
                    {
                        // Only the first custom style of each value item is shown and edited, so
                        // each item must hold at least one, or First throws.
                        var customStyle = item.CustomStyles.First();
                        // The item's Value becomes the kind label, which
                        // CmbStyles_EditValueChanging uses to find this item again.
                        AppendStyleNode(customStyle, item.Value, styleNode);
                    }
                }

                if (style is DirectionPointStyleWrp)
                {
                    var directionPointStyle = style as DirectionPointStyleWrp;
                    // The labels "Kąt", "Błąd", "Stop", "Punkt", "Grupa" and "Tekst" must match
                    // the switch cases in CmbStyles_EditValueChanging; a label with no matching
                    // case leaves the parent style unchanged.
                    AppendStyleNode(directionPointStyle.AnglePointStyle, "Kąt", styleNode);
                    AppendStyleNode(directionPointStyle.FailurePointStyle, "Błąd", styleNode);
                }

                if (style is DriveDirectionPointStyleWrp)
                {
                    var driveDirectionPointStyle = style as DriveDirectionPointStyleWrp;
                    AppendStyleNode(driveDirectionPointStyle.StopPointStyle, "Stop", styleNode);
                }

                if (style is CellPointStyleWrp)
                {
                    var cellPointStyle = style as CellPointStyleWrp;
                    AppendStyleNode(cellPointStyle.SinglePointStyle, "Punkt", styleNode);
                    AppendStyleNode(cellPointStyle.GroupPointStyle, "Grupa", styleNode);
                    AppendStyleNode(cellPointStyle.TextStyle, "Tekst", styleNode);
                }
            }
        }

        protected override void RaiseShowingEditor(ref bool cancel)
        {
            base.RaiseShowingEditor(ref cancel);

            // Cells of nodes without a StyleWrp tag keep whatever the base method decided.
            var style = FocusedNode.Tag as StyleWrp;
            if (style != null)
            {
                if (FocusedColumn == styleColumn)
                {
                    // Only the four simple style kinds can be replaced through the style column;
                    // any other style keeps that cell read-only.
                    cancel = !(
                        style is PointStyleWrp
                        || style is LineStyleWrp
                        || style is AreaStyleWrp
                        || style is TextStyleWrp);
                }

                if (FocusedColumn == fieldColumn)
                {
                    var textStyle = style as TextStyleWrp;
                    // A text style with two or more column names stays read-only here, because the
                    // combo holds a single name; while FeatureSourceColumns is null, no node can
                    // edit this cell.
                    cancel = featureSourceColumns == null || textStyle == null || textStyle.TextColumnsNames.Count > 1;
                }
            }
        }

        protected override void RaiseGetCustomNodeCellEdit(GetCustomNodeCellEditEventArgs e, ref RepositoryItem item)
        {
            // Uses the same conditions as RaiseShowingEditor, so the editor supplied matches the
            // cells that may be edited.
            base.RaiseGetCustomNodeCellEdit(e, ref item);

            var style = e.Node.Tag as StyleWrp;
            if (style != null)
            {
                if (e.Column == styleColumn)
                {
                    if (style is PointStyleWrp)
                    {
                        // Bound lazily and only once, so the global style list is first read when
                        // a point style cell needs an editor.
                        if (cmbPointStyles.DataSource == null)
                        {
                            cmbPointStyles.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles;
                        }

                        item = cmbPointStyles;
                    }
                    else if (style is LineStyleWrp)
                    {
                        if (cmbLineStyles.DataSource == null)
                        {
                            cmbLineStyles.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.LineStyles;
                        }

                        item = cmbLineStyles;
                    }
                    else if (style is AreaStyleWrp)
                    {
                        if (cmbAreaStyles.DataSource == null)
                        {
                            cmbAreaStyles.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.AreaStyles;
                        }

                        item = cmbAreaStyles;
                    }
                    else if (style is TextStyleWrp)
                    {
                        if (cmbTextStyles.DataSource == null)
                        {
                            cmbTextStyles.DataSource = CoreFramework.GlobalConfig.MapStylesEntry.TextStyles;
                        }

                        item = cmbTextStyles;
                    }
                }
                else if (e.Column == fieldColumn)
                {
                    var textStyle = style as TextStyleWrp;
                    // Other field cells, including text styles with several names, keep the
                    // default editor, which shows the joined names.
                    if (featureSourceColumns != null
                        && textStyle != null
                        && textStyle.TextColumnsNames.Count <= 1)
                    {
                        item = cmbFeatureSourceColumns;
                    }
                }
            }
        }

        protected virtual void OnFeatureSourceColumnsChanged(EventArgs args)
        {
            // The combo is rebound before rows are refreshed and before subscribers are notified.
            cmbFeatureSourceColumns.DataSource = featureSourceColumns;

            RefreshRowsInfo();

            if (FeatureSourceColumnsChanged != null)
            {
                FeatureSourceColumnsChanged(this, args);
            }
        }

        /// <summary>
        /// Builds one node whose cells are the label, the style name and a field summary, tags it
        /// with the style and checks it when the style is active; a non-null nodeName replaces the
        /// kind label for child nodes.
        /// </summary>
        private TreeListNode AppendStyleNode(StyleWrp style, string nodeName, TreeListNode parentNode)
        {
            int imageIndex = -1;
            string fieldName = String.Empty;
            string kind = "Nieznany";
            // The first matching test sets the kind, so order matters: DriveDirectionPointStyleWrp
            // is tested before DirectionPointStyleWrp, so a style matching both is labelled
            // "Ruch". Unmatched styles get "Nieznany" and an empty field.
            if (style is PointStyleWrp) kind = "Punkt";
            else if (style is LineStyleWrp) kind = "Linia";
            else if (style is AreaStyleWrp) kind = "Obszar";
            else if (style is TextStyleWrp)
            {
                kind = "Tekst";
                var mapStyleFieldNames = (style as TextStyleWrp).TextColumnsNames;
                if (mapStyleFieldNames.Any())
                {
                    // Joins the names with a comma, so ["Name", "Code"] gives "Name, Code"; the
                    // Any check keeps Aggregate from running on an empty list, which leaves the
                    // field empty.
                    fieldName = mapStyleFieldNames.Aggregate((item1, item2) => item1 + ", " + item2);
                }
            }
            else if (style is ValueStyleWrp)
            {
                kind = "Wartość";
                fieldName = (style as ValueStyleWrp).ColumnName;
            }
            else if (style is DriveDirectionPointStyleWrp)
            {
                kind = "Ruch";
                var s = style as DriveDirectionPointStyleWrp;
                // Shows both columns, so angle column "A" and speed column "V" give "A, V".
                fieldName = s.AngleColumnName + ", " + s.SpeedColumnName;
            }
            else if (style is DirectionPointStyleWrp)
            {
                kind = "Kierunek";
                fieldName = (style as DirectionPointStyleWrp).AngleColumnName;
            }
            else if (style is CellPointStyleWrp)
            {
                kind = "Grupa";
            }

            nodeName = nodeName ?? kind;

            TreeListNode node = AppendNode(
                new object[] { nodeName, style.Name, fieldName }, parentNode, style);
            node.Checked = style.IsActive;
            node.StateImageIndex = imageIndex;

            return node;
        }

        private void NodeCheckModificationBuffer_AutoCommmit(object sender, ReadOnlyValueListEventArgs<TreeListNode> e)
        {
            // Copies each committed node's check state into its style's IsActive, so checking a
            // node turns its style on.
            foreach (TreeListNode node in e.Items)
            {
                (node.Tag as StyleWrp).IsActive = node.Checked;
            }
        }

        private void CmbStyles_QueryPopUp(object sender, CancelEventArgs e)
        {
            BoundImageComboBoxEdit editor = sender as BoundImageComboBoxEdit;
            // The edit value is the style name placed in the style column, so the entry is matched
            // by Description; when nothing matches, the selection stays as it is.
            string styleName = editor.EditValue.ToString();
            var item = editor.Properties.Items.Cast<ImageComboBoxItem>().Where(item1 => item1.Description == styleName).FirstOrDefault();
            if (item != null)
            {
                // Setting SelectedItem can raise EditValueChanging; the flag makes that handler
                // return early, so opening the list does not replace the style.
                suppressEditValueChangingEvent = true;
                editor.SelectedItem = item;
                suppressEditValueChangingEvent = false;
            }
        }

        private void CmbStyles_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Replaces the style behind the focused node with CloneDeep of the chosen one, stores
            // it in the list or parent slot the node came from, and rebuilds the tree.
            if (suppressEditValueChangingEvent)
            {
                return;
            }

            var styles = DataSource as IList<StyleWrp>;
            var node = FocusedNode;
            var oldStyle = node.Tag as StyleWrp;
            var newStyle = (e.NewValue as StyleWrp).CloneDeep();
            // A text style keeps the column names of the style it replaces, so changing its look
            // does not change which fields are labelled.
            if (oldStyle is TextStyleWrp)
            {
                var newTextStyle = newStyle as TextStyleWrp;
                var oldTextColumnsNames = (oldStyle as TextStyleWrp).TextColumnsNames;
                newTextStyle.TextColumnsNames.Clear();
                newTextStyle.TextColumnsNames.AddRange(oldTextColumnsNames);
            }

            if (node.ParentNode == null)
            {
                if (oldStyle is PointStyleWrp || oldStyle is LineStyleWrp || oldStyle is AreaStyleWrp || oldStyle is TextStyleWrp)
                {
                    // Insert before remove keeps the position: replacing B in [A, B, C] gives [A,
                    // B', B, C] and then [A, B', C].
                    int index = styles.IndexOf(oldStyle);
                    styles.Insert(index, newStyle);
                    styles.Remove(oldStyle);
                }
            }
            else
            {
                if (node.ParentNode.Tag is ValueStyleWrp)
                {
                    // The kind cell holds the item's Value, set in RefreshDataSourceCore, which
                    // identifies the value item to update.
                    string valueItemValue = (string)node[kindColumn.AbsoluteIndex];
                    var item = (node.ParentNode.Tag as ValueStyleWrp).ValueItems.
                        Where(item1 => item1.Value == valueItemValue).FirstOrDefault();
                    // Clearing and then adding leaves exactly the new style, so any further custom
                    // styles the item had are dropped.
                    item.CustomStyles.Clear();
                    item.CustomStyles.Add(newStyle);
                }

                if (node.ParentNode.Tag is DirectionPointStyleWrp)
                {
                    var parentStyle = node.ParentNode.Tag as DirectionPointStyleWrp;
                    string kind = (string)node[kindColumn.AbsoluteIndex];
                    switch (kind)
                    {
                        case "Kąt":
                            parentStyle.AnglePointStyle = newStyle as PointStyleWrp;
                            break;
                        case "Błąd":
                            parentStyle.FailurePointStyle = newStyle as PointStyleWrp;
                            break;
                    }
                }

                if (node.ParentNode.Tag is DriveDirectionPointStyleWrp)
                {
                    var parentStyle = node.ParentNode.Tag as DriveDirectionPointStyleWrp;
                    string kind = (string)node[kindColumn.AbsoluteIndex];
                    switch (kind)
                    {
                        case "Stop":
                            parentStyle.StopPointStyle = newStyle as PointStyleWrp;
                            break;
                    }
                }
            }

            // Cell point children are handled here, after the other parent checks; the null test
            // keeps root nodes out.
            if (node.ParentNode != null && node.ParentNode.Tag is CellPointStyleWrp)
            {
                var parentStyle = node.ParentNode.Tag as CellPointStyleWrp;
                string kind = (string)node[kindColumn.AbsoluteIndex];
                switch (kind)
                {
                    case "Punkt":
                        parentStyle.SinglePointStyle = newStyle as PointStyleWrp;
                        break;
                    case "Grupa":
                        parentStyle.GroupPointStyle = newStyle as PointStyleWrp;
                        break;
                    case "Tekst":
                        parentStyle.TextStyle = newStyle as TextStyleWrp;
                        break;
                }
            }

            // The full rebuild shows the new style name and any child nodes the new style brings.
            RefreshDataSource();
        }

        private void CmbLayerColumns_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Makes the chosen column the text style's only column name; the tree is not rebuilt
            // here.
            var style = FocusedNode.Tag as StyleWrp;
            if (style is TextStyleWrp)
            {
                (style as TextStyleWrp).TextColumnsNames.Clear();
                (style as TextStyleWrp).TextColumnsNames.Add(e.NewValue.ToString());
            }
        }
    }
}
