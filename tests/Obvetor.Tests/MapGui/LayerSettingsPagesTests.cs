/*
 * Exercises a layer's settings pages inside a SettingsBrowserFrame, and the zoom level tree of the
 * appearance page, on a real form. The first test shows three feature layer pages in one group and
 * edits two of them through their named controls. It then saves through the pages manager and
 * checks that only the edited pages are written back and reported by SettingsSaved. The second
 * test drops one tree node onto another by invoking the protected OnDragDrop, then checks which
 * level ends up with the styles and the range. Find looks a control up by name anywhere under a
 * page.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Drawing.ZoomLevel;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
using Obvetor.MapaSTv3.Gui.Controls.ZoomLevel;
using Obvetor.MapaSTv3.Gui.Frames.Settings;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Common;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Manager;
using Obvetor.MapaSTv3.Gui.Frames.Settings.Pages;
using ThinkGeo.MapSuite.Core;
using Xunit;

namespace Obvetor.Tests.MapGui
{
    /// <summary>A layer's settings pages in the settings browser, as the form factory groups them (run under Xvfb).</summary>
    public class LayerSettingsPagesTests : IDisposable
    {
        /// <summary>
        /// Each test instance owns this form and disposes it in Dispose.
        /// </summary>
        private readonly Form form = new Form { Width = 900, Height = 600 };

        public LayerSettingsPagesTests()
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

        private static T Find<T>(Control page, string name) where T : Control
        {
            // Searches all nested children; Single throws when the name is missing or found twice,
            // which fails the test there.
            return (T)page.Controls.Find(name, true).Single();
        }

        [Fact]
        public void FeatureLayerPages_EditedOnesAreWrittenBackToTheLayer_AnUnmodifiedOneIsNotSaved()
        {
            // Two columns and one point. ID is put into the tooltips visibility beforehand, so an
            // unwanted save of that page would show as a changed list.
            var layer = new InMemoryFeatureLayerWrp(
                new[] { new FeatureSourceColumn("NAZWA", "String", 50), new FeatureSourceColumn("ID", "Integer", 10) },
                new BaseShape[] { new PointShape(1, 2) }) { Name = "Drogi" };
            layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].Add("ID");
            var frame = new SettingsBrowserFrame { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            form.Show();
            // The pages are added in the order general, info, tooltips, which is also the order
            // expected in the saved array.
            var group = new SettingsPageGroup { Caption = "Ogólne" };
            frame.PagesManager.Groups.Add(group);
            var general = new FeatureLayerGeneralSettingsPage(layer);
            var info = new FeatureLayerInfoSettingsPage(layer);
            var toolTips = new FeatureLayerToolTipsSettingsPage(layer);
            group.Pages.Add(general);
            group.Pages.Add(info);
            group.Pages.Add(toolTips);
            ISettingsPage[] saved = null;
            // Keeps the pages the manager reports as saved, for the last assert.
            frame.PagesManager.SettingsSaved += (s, e) => saved = e.Items.ToArray();

            // Each page is loaded when it is first shown; the user edits two of them.
            frame.PagesManager.SelectedPage = general;
            // The general page changes both the name and the display column.
            Find<TextEdit>(general, "txtName").Text = "Ulice";
            Find<FeatureSourceColumnsCombo>(general, "cmbDisplayColumn").FeatureSourceColumnName = "ID";
            frame.PagesManager.SelectedPage = info;
            Find<CheckEdit>(info, "chckInfoEnabled").Checked = !layer.IsInfoEnabled;
            // Only NAZWA is checked, so the informations visibility must become exactly that one
            // column.
            Find<FeatureSourceColumnsTreeControl>(info, "ctrlColumnsTree").FeatureSourceColumnsTree.CheckFeatureSourceColumns(new[] { "NAZWA" });
            frame.PagesManager.SelectedPage = toolTips;
            // All nodes are checked through the tree's own method; the asserts below expect the
            // page to stay unsaved and the layer's tooltips to keep only ID.
            Find<FeatureSourceColumnsTreeControl>(toolTips, "ctrlColumnsTree").FeatureSourceColumnsTree.CheckAllNodes();
            bool infoEnabled = Find<CheckEdit>(info, "chckInfoEnabled").Checked;

            // Validation must pass before SaveSettings, or the save would be tested on invalid
            // input.
            Assert.True(frame.ValidateControls());
            frame.PagesManager.SaveSettings();

            Assert.Equal("Ulice", layer.Name);
            Assert.Equal("ID", layer.FeatureSource.DisplayColumn);
            Assert.Equal(infoEnabled, layer.IsInfoEnabled);
            Assert.Equal(new[] { "NAZWA" }, layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations].ToArray());
            // The tooltips page was not edited by the user: it is not saved, its columns stay.
            Assert.False(toolTips.Saved);
            Assert.Equal(new[] { "ID" }, layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].ToArray());
            // Only general and info are reported, in group order.
            Assert.Equal(new ISettingsPage[] { general, info }, saved);
        }

        [Fact]
        public void ZoomLevelsTree_AGroupDroppedOnTheLevelAboveIt_LeavesItsStylesAndRangeToItsFirstLevel()
        {
            // Levels 1 to 4 of the appearance page's tree: level 2 heads a group of 3 and 4, shown folded.
            var set = new ZoomLevelSetWrp();
            // The default levels are cleared so the set holds just the four built here, made from
            // 1000 to 4000 and named Poziom 1 to Poziom 4.
            set.CustomZoomLevels.Clear();
            var levels = Enumerable.Range(1, 4).Select(i => new ZoomLevelWrp(1000 * i) { Name = "Poziom " + i }).ToArray();
            set.CustomZoomLevels.AddRange(levels);
            // levels[1] is level 2; its range up to Level04 makes it head a group of 3 and 4, and
            // it alone carries a style.
            levels[1].ApplyUntilZoomLevel = ApplyUntilZoomLevelEx.Level04;
            levels[1].CustomStyles.Add(PointStyleWrp.CreateStyle(Guid.NewGuid(), "Hydranty", PointSymbolType.Circle, 8, GeoColor.StandardColors.Red));
            var tree = new ZoomLevelSetTree { Dock = DockStyle.Fill };
            form.Controls.Add(tree);
            form.Show();
            // The set is assigned after the form is shown, so the tree is filled while visible.
            tree.ZoomLevelSet = set;

            // Level 2 dragged with the mouse onto level 1.
            TreeListNode target = tree.Nodes[0];
            // Screen point in the middle of the target row: visible index × RowHeight + RowHeight
            // / 2, plus one more row when column headers are shown.
            Point point = tree.PointToScreen(new Point(20, tree.GetVisibleIndexByNode(target) * TreeList.RowHeight + TreeList.RowHeight / 2 + (tree.OptionsView.ShowColumns ? TreeList.RowHeight : 0)));
            // The dragged data is level 2's node; both the allowed and the chosen effect are Move.
            var drop = new DragEventArgs(new DataObject(tree.Nodes[1]), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move);
            // OnDragDrop is protected, so it is invoked by reflection in place of a real mouse
            // drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { drop });

            // After the drop, level 3 (levels[2]) holds the style and the Level04 range that level
            // 2 had.
            Assert.Equal("Hydranty", levels[2].CustomStyles.Single().Name);
            Assert.Equal(ApplyUntilZoomLevelEx.Level04, levels[2].ApplyUntilZoomLevel);
        }
    }
}
