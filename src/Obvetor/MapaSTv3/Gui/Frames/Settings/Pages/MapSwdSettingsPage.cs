/*
 * Edits one SWD setting of the given MapConfig, the nearest-object search radius in meters,
 * through a whole-number spin editor. LoadSettingsCore copies the stored radius in, and
 * SaveSettingsCore converts the editor value to int and writes it back. RestoreDefaultsCore puts
 * 20000 in the editor but leaves the config unchanged until the next save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// SWD settings of the map: the radius, in meters, in which the "nearest" SWD object is looked
    /// for (its MapSwdConfig section).
    /// </summary>
    [ToolboxItem(false)]
    public class MapSwdSettingsPage : MapSettingsPage
    {
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinNearestFeatureSearchRadius;

        public MapSwdSettingsPage()
            : this(null)
        {
        }

        public MapSwdSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            InitializeComponent();
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            spinNearestFeatureSearchRadius.EditValue = MapSettings.Swd.NearestFeatureSearchRadiusInMeters;
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            MapSettings.Swd.NearestFeatureSearchRadiusInMeters = Convert.ToInt32(spinNearestFeatureSearchRadius.EditValue);
        }

        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            spinNearestFeatureSearchRadius.EditValue = 20000;
        }

        private void InitializeComponent()
        {
            layoutControl = new LayoutControl();
            spinNearestFeatureSearchRadius = new SpinEdit() { Name = "spinNearestFeatureSearchRadius", StyleController = layoutControl };
            spinNearestFeatureSearchRadius.Properties.MinValue = 100;
            spinNearestFeatureSearchRadius.Properties.MaxValue = 1000000;
            spinNearestFeatureSearchRadius.Properties.IsFloatValue = false;
            SuspendLayout();
            //
            // layoutControl
            //
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(spinNearestFeatureSearchRadius);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Name = "layoutControl";
            layoutControl.Size = new Size(800, 450);
            //
            // layoutControlGroup1
            //
            layoutControlGroup1 = new LayoutControlGroup() { Name = "layoutControlGroup1", GroupBordersVisible = false, TextVisible = false,
                EnableIndentsWithoutBorders = DefaultBoolean.True, Size = new Size(800, 450) };
            layoutControlGroup1.Items.Add(new LayoutControlItem() { Control = spinNearestFeatureSearchRadius, Text = "Promień wyszukiwania najbliższego obiektu [m]:",
                Location = new Point(0, 0), Size = new Size(500, 24), TextSize = new Size(290, 13) });
            layoutControl.Root = layoutControlGroup1;
            //
            // MapSwdSettingsPage
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "MapSwdSettingsPage";
            ResumeLayout(false);
        }
    }
}
