using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.Geo.Common.Framework;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Gui.Controls.Sources;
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
        private readonly Form form = new Form { Width = 900, Height = 600 };

        public LayerSettingsPagesTests()
        {
            if (GeoFramework.ApplicationInfo == null)
                GeoFramework.ApplicationInfo = new ApplicationInfo("1.0", AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        [Fact]
        public void FeatureLayerPages_EditedOnesAreWrittenBackToTheLayer_AnUnmodifiedOneIsNotSaved()
        {
            var layer = new InMemoryFeatureLayerWrp(
                new[] { new FeatureSourceColumn("NAZWA", "String", 50), new FeatureSourceColumn("ID", "Integer", 10) },
                new BaseShape[] { new PointShape(1, 2) }) { Name = "Drogi" };
            layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].Add("ID");
            var frame = new SettingsBrowserFrame { Dock = DockStyle.Fill };
            form.Controls.Add(frame);
            form.Show();
            var group = new SettingsPageGroup { Caption = "Ogólne" };
            frame.PagesManager.Groups.Add(group);
            var general = new FeatureLayerGeneralSettingsPage(layer);
            var info = new FeatureLayerInfoSettingsPage(layer);
            var toolTips = new FeatureLayerToolTipsSettingsPage(layer);
            group.Pages.Add(general);
            group.Pages.Add(info);
            group.Pages.Add(toolTips);
            ISettingsPage[] saved = null;
            frame.PagesManager.SettingsSaved += (s, e) => saved = e.Items.ToArray();

            // Each page is loaded when it is first shown; the user edits two of them.
            frame.PagesManager.SelectedPage = general;
            Find<TextEdit>(general, "txtName").Text = "Ulice";
            Find<FeatureSourceColumnsCombo>(general, "cmbDisplayColumn").FeatureSourceColumnName = "ID";
            frame.PagesManager.SelectedPage = info;
            Find<CheckEdit>(info, "chckInfoEnabled").Checked = !layer.IsInfoEnabled;
            Find<FeatureSourceColumnsTreeControl>(info, "ctrlColumnsTree").FeatureSourceColumnsTree.CheckFeatureSourceColumns(new[] { "NAZWA" });
            frame.PagesManager.SelectedPage = toolTips;
            Find<FeatureSourceColumnsTreeControl>(toolTips, "ctrlColumnsTree").FeatureSourceColumnsTree.CheckAllNodes();
            bool infoEnabled = Find<CheckEdit>(info, "chckInfoEnabled").Checked;

            Assert.True(frame.ValidateControls());
            frame.PagesManager.SaveSettings();

            Assert.Equal("Ulice", layer.Name);
            Assert.Equal("ID", layer.FeatureSource.DisplayColumn);
            Assert.Equal(infoEnabled, layer.IsInfoEnabled);
            Assert.Equal(new[] { "NAZWA" }, layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.Informations].ToArray());
            // The tooltips page was not edited by the user: it is not saved, its columns stay.
            Assert.False(toolTips.Saved);
            Assert.Equal(new[] { "ID" }, layer.ColumnsVisibility[FeatureLayerColumnsVisibilityScope.ToolTips].ToArray());
            Assert.Equal(new ISettingsPage[] { general, info }, saved);
        }
    }
}
