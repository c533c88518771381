/*
 * Drives the layers manager's tree, the layer selection frame, the styles manager's grid and
 * several editing frames with synthetic clicks. Each test checks that what is picked in a control
 * is what the map, the layers or the configs receive. A tree click scans a row for the pixel whose
 * hit info matches the wanted node part, then invokes the protected OnMouseDown and OnMouseUp.
 * Toolbar buttons are private fields read by reflection and clicked with PerformClick. The style
 * tests put back the form factory, the global styles and the persister they change, in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.MapaSTv3.Data.SqlClient;
using Obvetor.MapaSTv3.Gui.Controls.Features;
using Obvetor.MapaSTv3.Gui.Controls.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Map;
using Obvetor.MapaSTv3.Gui.Forms;
using Obvetor.MapaSTv3.Gui.Frames.Common;
using Obvetor.MapaSTv3.Gui.Frames.Data;
using Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles;
using Obvetor.MapaSTv3.Gui.Frames.Layers;
using Obvetor.MapaSTv3.Gui.Frames.Printing;
using Obvetor.MapaSTv3.Gui.Framework;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>The layers manager's tree and the styles manager's grid used by mouse, as the main
    /// window shows them (run under Xvfb).</summary>
    public class LayersTreeAndGridTests : IDisposable
    {
        /// <summary>
        /// Each test instance owns this form and disposes it in Dispose.
        /// </summary>
        private readonly Form form = new Form { Width = 420, Height = 520 };

        public LayersTreeAndGridTests()
        {
            // ApplicationInfo is static; it is set only when null, so a value set by another test
            // is kept.
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void LayersManager_AddedLayerIsANode_ThePickedNodeIsSwitchedOffMovedAndRemovedFromTheMap()
        {
            // The map is only 100 pixels wide, so the tree gets most of the form for its hit
            // tests.
            var map = new WinformsMapEx { Dock = DockStyle.Right, Width = 100 };
            var control = new LayersManagerControl { Dock = DockStyle.Fill, MapViewer = map };
            form.Controls.Add(control);
            form.Controls.Add(map);
            form.Show();
            // Roads is added before the tree is joined to the overlays, and rivers after, so both
            // paths into the tree are covered.
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            var roads = new InMemoryFeatureLayerWrp { Name = "Drogi" };
            map.OverlaysManager.Overlays.Add(overlay);
            overlay.Layers.Add(roads);
            // As the main window joins them: the tree shows the map's overlays and is refreshed on
            // every layer added.
            control.LayersTree.OverlaysManager = map.OverlaysManager;
            var rivers = new InMemoryFeatureLayerWrp { Name = "Rzeki" };
            overlay.Layers.Add(rivers);
            LayersTree tree = control.LayersTree;
            // The tree is refreshed and pending messages are processed before any hit test is made
            // against it.
            tree.RefreshDataSource();
            Application.DoEvents();

            // Expanding the single overlay node shows its layers, in overlay order.
            Click(tree, tree.Nodes.Single(), HitInfoType.Button);
            Assert.Equal(new[] { "Drogi", "Rzeki" }, tree.Nodes.Single().Nodes.Select(node => node.GetDisplayText(0)).ToArray());

            // A cell click selects the layer, which enables the remove button.
            Click(tree, NodeOf(tree, rivers), HitInfoType.Cell);
            Assert.Equal(new LayerWrp[] { rivers }, tree.GetSelectedLayers());
            Assert.True(Button(control, "btnRemove").Enabled);

            // The node checkbox switches the layer's visibility off, and the node stays unchecked.
            Click(tree, NodeOf(tree, rivers), HitInfoType.NodeCheckBox);
            Assert.False(rivers.IsVisible);
            Assert.False(NodeOf(tree, rivers).Checked);

            // Moving up reorders both the overlay and the tree nodes, and the selection stays on
            // rivers.
            Button(control, "btnMoveUp").PerformClick(null);
            Assert.Equal(new LayerWrp[] { rivers, roads }, overlay.Layers.ToArray());
            Assert.Equal(new object[] { rivers, roads }, tree.Nodes.Single().Nodes.Select(node => node.Tag).ToArray());
            Assert.Equal(new LayerWrp[] { rivers }, tree.GetSelectedLayers());

            // Remove takes the layer out of the overlay, the map and the tree, leaving only roads.
            Button(control, "btnRemove").PerformClick(null);
            Assert.Equal(new LayerWrp[] { roads }, overlay.Layers.ToArray());
            Assert.DoesNotContain(rivers, map.OverlaysManager.GetLayers());
            Assert.Equal(new object[] { roads }, tree.Nodes.Single().Nodes.Select(node => node.Tag).ToArray());
        }

        [Fact]
        public void LayerSelection_ListsTheLayersHandedToIt_TheCheckedOneIsGivenBack()
        {
            var overlay = new LayerOverlayWrp { Name = "Powłoka SWD" };
            var units = new InMemoryFeatureLayerWrp { Name = "Jednostki" };
            var incidents = new InMemoryFeatureLayerWrp { Name = "Zdarzenia" };
            overlay.Layers.Add(units);
            overlay.Layers.Add(incidents);
            // As the templates manager's Add (and the export, area and edit commands) open it.
            var frame = new Obvetor.MapaSTv3.Gui.Frames.Layers.LayerSelectionFrame { Dock = DockStyle.Fill, LayersMultiCheck = true };
            form.Controls.Add(frame);
            form.Show();
            frame.Layers = new LayerWrp[] { units, incidents };
            LayersTree tree = AllControls(frame).OfType<LayersTree>().Single();
            Application.DoEvents();

            // The overlay node is expanded first, because the layer nodes are hidden under it
            // until then.
            Click(tree, tree.Nodes.Single(), HitInfoType.Button);
            Click(tree, NodeOf(tree, incidents), HitInfoType.NodeCheckBox);
            Assert.Equal(new LayerWrp[] { incidents }, frame.GetCheckedLayers());
        }

        [Fact]
        public void StylesManager_TheStylePickedInTheGridIsTheOneEditOpensAndRemoveDeletes()
        {
            // The global point styles are shared; the two styles added here are removed in
            // finally.
            var styles = CoreFramework.GlobalConfig.MapStylesEntry.PointStyles;
            var hydrants = PointStyleWrp.CreateStyle(Guid.NewGuid(), "Hydranty", PointSymbolType.Circle, 8, GeoColor.StandardColors.Red);
            var valves = PointStyleWrp.CreateStyle(Guid.NewGuid(), "Zasuwy", PointSymbolType.Square, 6, GeoColor.StandardColors.Blue);
            styles.Add(hydrants);
            styles.Add(valves);
            // The factory is swapped so that Edit records the style instead of showing a dialog;
            // the old one comes back in finally.
            IGeoFormFactory previousFactory = GuiFramework.FormFactory;
            var factory = new RecordingFormFactory();
            GuiFramework.FormFactory = factory;
            try
            {
                var frame = new StylesManagerFrame { Dock = DockStyle.Fill };
                form.Controls.Add(frame);
                form.Show();
                GridControl grid = AllControls(frame).OfType<GridControl>().Single();
                var view = (GridView)grid.MainView;
                // Valves is scrolled to the top so ClickRow hits it in the first data row.
                int row = styles.IndexOf(valves);
                view.TopRowIndex = row;
                grid.Refresh();

                ClickRow(grid, view, row);
                Assert.Same(valves, view.GetFocusedRow());
                // Edit must open the focused style, valves, and not the first one.
                ManagerButton(frame, "btnEdit").PerformClick(null);
                Assert.Equal(new[] { "Zasuwy" }, factory.EditedStyleNames);

                ManagerButton(frame, "btnRemove").PerformClick(null);
                Assert.DoesNotContain(valves, styles);
                Assert.Contains(hydrants, styles);
                // Besides leaving the list, the removed style is logged as a Delete modification.
                Assert.Contains(frame.StylesModifications, item => item.Style == valves && item.ModificationKind == StyleModificationKind.Delete);
            }
            finally
            {
                GuiFramework.FormFactory = previousFactory;
                styles.Remove(hydrants);
                styles.Remove(valves);
            }
        }

        [Fact]
        public void StylesManager_AStyleGoneAfterLoadingFromTheDatabaseIsRecordedAsRemoved()
        {
            var entry = CoreFramework.GlobalConfig.MapStylesEntry;
            var kept = PointStyleWrp.CreateStyle(Guid.NewGuid(), "Hydranty", PointSymbolType.Circle, 8, GeoColor.StandardColors.Red);
            var gone = PointStyleWrp.CreateStyle(Guid.NewGuid(), "Zasuwy", PointSymbolType.Square, 6, GeoColor.StandardColors.Blue);
            IGlobalParameterPersister previousPersister = entry.Persister;
            // An in-memory persister, so Save stores kept without a database; gone is added only
            // after the Save.
            entry.Persister = new StoredParameter();
            entry.PointStyles.Add(kept);
            entry.Save();
            entry.PointStyles.Add(gone);
            try
            {
                var frame = new StylesManagerFrame();
                ((BarItem)typeof(StylesManagerFrame).GetField("barButtonItem1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame)).PerformClick(null);

                Assert.Contains(frame.StylesModifications, item => item.Style == gone && item.ModificationKind == StyleModificationKind.Delete);
            }
            finally
            {
                // Both styles are removed by Id, whatever the frame left in the list.
                entry.PointStyles.RemoveAll(item => item.Id == kept.Id || item.Id == gone.Id);
                entry.Persister = previousPersister;
            }
        }

        /// <summary>Keeps one saved parameter in memory.</summary>
        private sealed class StoredParameter : GlobalParameterPersister
        {
            /// <summary>
            /// Holds only the last value saved, whatever its parameter kind.
            /// </summary>
            private object value;

            public override void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml) => this.value = value;

            /// <summary>
            /// Gives the default until something is saved; a stored value of another type makes the
            /// cast throw InvalidCastException.
            /// </summary>
            public override T LoadParameterOrDefault<T>(GlobalParameterKind parameterKind, T defaultValue, bool isXml) => value == null ? defaultValue : (T)value;
        }

        [Fact]
        public void PageSetup_AMarginPastTheLimitIsWrittenAsTheLimit()
        {
            var config = new PrintingConfig();
            var frame = new PageSetupFrame { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            frame.PrintingConfig = config;
            form.Show();

            // 150 mm lies past the limit; the assert below expects the config to hold exactly 100
            // mm.
            AllControls(frame).OfType<SpinEdit>().Single(item => item.Name == "spnMarginTop").Value = 150m;
            frame.ExecuteAction(GeoFrameAction.Accept);

            Assert.Equal(100, config.PageConfig.Margins.Top.Millimeter, 3);
        }

        [Fact]
        public void DbConnectionFrame_TheTypedFieldsReachItsConfig_TheTypeShowsItsItem()
        {
            // As the connections manager's "Dodaj" opens it: a new config handed to the frame.
            var config = new SqlConnectionConfig();
            var frame = new DbConnectionEditFrame { Dock = DockStyle.Fill, DbConnectionConfig = config };
            form.Controls.Add(frame);
            form.Show();
            // The five typed values match the field names by index; each named field wraps an
            // inner TextBox that takes the text.
            var typed = new[] { "Baza testowa", "10.0.0.5", "1433", "sa", "MAPA" };
            var fields = new[] { "txtName", "txtServerIP", "txtServerPort", "txtServerLogin", "txtDatabaseName" };
            for (int i = 0; i < fields.Length; i++)
                AllControls(frame).Single(c => c.Name == fields[i]).Controls.OfType<TextBox>().Single().Text = typed[i];

            // The text reaches the config as it is typed, with no Accept in between.
            Assert.Equal(typed, new[] { config.Name, config.IpAddress, config.Port, config.UserName, config.DatabaseName });
            Assert.Equal("MSSQL", AllControls(frame).Single(c => c.Name == "cmbDbProviderKind").Controls.OfType<ComboBox>().Single().Text);
        }

        [Fact]
        public void ColumnValuesFrame_OnAnEditableLayer_AValueTypedInACellIsSavedToTheFeature()
        {
            // An editable layer as "Na edytowalną" makes it from a shapefile layer.
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            // The feature is added before its column; NAZWA is then made the display column.
            var layer = new EditableFeatureLayerWrp { Name = "Hydranty" };
            overlay.Layers.Add(layer);
            layer.FeatureSource.AddFeatures(new[] { new Feature(new PointShape(1, 2), new Dictionary<string, string> { { "NAZWA", "Punkt B" } }) });
            layer.Columns.Add(new FeatureSourceColumn("NAZWA", "string", 20));
            layer.FeatureSource.DisplayColumn = "NAZWA";
            // As "Edytuj obiekty" opens it: the layer, then editing on.
            var frame = new FeatureLayerColumnValuesFrame { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            // The layer is set before editing is allowed, and the form is shown only afterwards.
            frame.FeatureLayer = layer;
            frame.AllowEditing = true;
            form.Show();
            FeaturesTree tree = AllControls(frame).OfType<FeaturesTree>().Single();
            Application.DoEvents();

            Click(tree, tree.Nodes.Single(), HitInfoType.Button);
            // Only the feature node carries a FeatureInfo tag; the layer node above it does not.
            TreeListNode node = tree.AllNodes().Single(item => item.Tag is FeatureInfo);
            Click(tree, node, HitInfoType.Cell, tree.Columns["NAZWA"]);
            // The cell is clicked twice; after that the tree must hold exactly one TextBox editor.
            Click(tree, node, HitInfoType.Cell, tree.Columns["NAZWA"]);
            TextBox editor = tree.Controls.OfType<TextBox>().Single();
            editor.Text = "Hydrant 7";
            // Enter is sent through the protected OnKeyDown to end the edit, and then the private
            // save button is clicked.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
            ((BarItem)typeof(FeatureLayerColumnValuesFrame).GetField("btnSave", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame)).PerformClick(null);

            Assert.Equal("Hydrant 7", layer.FeatureSource.GetAllFeatures().Single().ColumnValues["NAZWA"]);
        }

        [Fact]
        public void FeaturesListFrame_LayersSharingAColumnAreListed_ARebindKeepsTheHelperColumnsCaption()
        {
            var overlay = new LayerOverlayWrp { Name = "Powłoka" };
            // One columns array is shared by both layers, so they share the NAZWA column.
            var columns = new[] { new FeatureSourceColumn("NAZWA", "String", 50) };
            var roads = new InMemoryFeatureLayerWrp(columns, new[] { new Feature(new PointShape(1, 2), new Dictionary<string, string> { { "NAZWA", "A2" } }) }) { Name = "Drogi" };
            var rivers = new InMemoryFeatureLayerWrp(columns, new[] { new Feature(new PointShape(3, 4), new Dictionary<string, string> { { "NAZWA", "Wisła" } }) }) { Name = "Rzeki" };
            overlay.Layers.Add(roads);
            overlay.Layers.Add(rivers);
            roads.FeatureSource.DisplayColumn = rivers.FeatureSource.DisplayColumn = "NAZWA";
            // As "Obiekty" of the analysis tab hands it the layers picked in the layers tree, each time.
            var frame = new FeatureLayerColumnValuesFrameN { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            form.Show();
            // Rebinding to rivers alone must leave one row, not keep the roads rows.
            frame.FeaturesGrid.DataSource = new[] { roads, rivers };
            frame.FeaturesGrid.DataSource = new[] { rivers };

            Assert.Equal(1, frame.FeaturesGrid.TotalDataRowsCount);
            // The helper column stands in for the display column once that is grouped, under its caption.
            Assert.Equal("ATRYBUT", frame.FeaturesGrid.GridView.Columns["AUX_ATRYBUT"].Caption);
        }

        private static TreeListNode NodeOf(TreeList tree, object tag)
        {
            // Matches the tag by reference; it throws when no node or more than one node carries
            // it.
            return tree.AllNodes().Single(node => node.Tag == tag);
        }

        /// <summary>Presses the left button on the node's part (its row scanned from left to right; in a column, when given).</summary>
        private static void Click(TreeList tree, TreeListNode node, HitInfoType part, TreeListColumn column = null)
        {
            // Middle of the node's row: visible index × RowHeight + RowHeight / 2, plus one row
            // for the header when it is shown.
            int y = tree.GetVisibleIndexByNode(node) * TreeList.RowHeight + TreeList.RowHeight / 2 + (tree.OptionsView.ShowColumns ? TreeList.RowHeight : 0);
            // Scans x from 0 to the width minus 1; First throws when no pixel matches, so a part
            // that isn't visible fails the test here.
            Point point = Enumerable.Range(0, tree.ClientSize.Width).Select(x => new Point(x, y))
                .First(p => tree.CalcHitInfo(p).Node == node && tree.CalcHitInfo(p).HitInfoType == part && (column == null || tree.CalcHitInfo(p).Column == column));
            MouseDown(tree, point);
        }

        private static void ClickRow(GridControl grid, GridView view, int row)
        {
            // Assumes 20-pixel rows under a 20-pixel header: row 3 with TopRowIndex 3 gives y = 20
            // × 1 + 10 = 30, and the assert checks this guess before the click.
            var point = new Point(grid.ClientSize.Width / 2, 20 * (row - view.TopRowIndex + 1) + 10);
            Assert.Equal(row, view.CalcHitInfo(point).RowHandle);
            MouseDown(grid, point);
        }

        private static void MouseDown(Control control, Point point)
        {
            // One left click at the point; down and up are both protected, so they are invoked by
            // reflection.
            var args = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        private static BarItem Button(LayersManagerControl control, string name)
        {
            return (BarItem)typeof(LayersManagerControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        private static BarItem ManagerButton(ManagerFrame frame, string name)
        {
            // The buttons are looked up on ManagerFrame itself, because GetField on a derived type
            // does not return private fields of a base class.
            return (BarItem)typeof(ManagerFrame).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frame);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                    yield return descendant;
            }
        }

        /// <summary>Forms that, shown as dialogs, tell which style their edit frame was given and are cancelled.</summary>
        private sealed class RecordingFormFactory : GeoFormFactory
        {
            /// <summary>
            /// Names of the styles whose edit frames were shown as dialogs.
            /// </summary>
            public readonly List<string> EditedStyleNames = new List<string>();

            /// <summary>
            /// Every form request builds a new frame with its parameterless constructor and wraps
            /// it.
            /// </summary>
            protected override IGeoForm<TFrame> GetFormCore<TFrame>() => new FrameForm<TFrame>(Activator.CreateInstance<TFrame>(), this);

            private sealed class FrameForm<TFrame> : Form, IGeoForm<TFrame> where TFrame : GeoFrame
            {
                private readonly RecordingFormFactory factory;

                public FrameForm(TFrame frame, RecordingFormFactory factory)
                {
                    Frame = frame;
                    this.factory = factory;
                    Controls.Add(frame);
                }

                public TFrame Frame { get; }

                GeoFrame IGeoForm.Frame => Frame;

                DialogResult IGeoForm.ShowDialog()
                {
                    // Only SimpleStyleEditFrame frames are expected here; any other frame shown as
                    // a dialog throws InvalidCastException. Returning Cancel means the caller gets
                    // no accepted edit.
                    factory.EditedStyleNames.Add(((SimpleStyleEditFrame)(object)Frame).GetStyle().Name);
                    return DialogResult.Cancel;
                }

                public BackgroundWorker StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument,
                    string displayText, bool useMarquee, bool showCancelButton, bool completeMethodWithShield)
                {
                    // Background work is not supported by these forms; any call to it throws.
                    throw new NotSupportedException();
                }
            }
        }
    }
}
