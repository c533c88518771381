/*
 * Lets the user edit an SWD layer's automatic reload, its overflow signal and the row limit of its
 * filter's general section. LoadSettingsCore copies these from the layer's feature source into the
 * editors, and SaveSettingsCore writes them back, converting the interval between seconds on
 * screen and milliseconds in the timer. The row limit editor is shown only when the filter has a
 * general filter section, and both methods use the first such section.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Basic settings of an SWD layer: the automatic reload of its features, the overflow signal and
    /// the row limit of its general filter section (the values its XML keeps).
    /// </summary>
    [ToolboxItem(false)]
    public class SwdFeatureLayerGeneralSettingsPage : SwdFeatureLayerSettingsPage
    {
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem itmMaxRows;
        private CheckEdit chckAutoReloadEnabled;
        private SpinEdit spinAutoReloadInterval;
        private CheckEdit chckSignalOverflow;
        private SpinEdit spinMaxRows;

        public SwdFeatureLayerGeneralSettingsPage()
            : this(null)
        {
        }

        public SwdFeatureLayerGeneralSettingsPage(SwdFeatureLayerWrp layer)
            : base(layer)
        {
            InitializeComponent();

            // Keeps the interval editor enabled only while automatic reload is checked.
            chckAutoReloadEnabled.CheckedChanged += (sender, e) => spinAutoReloadInterval.Enabled = chckAutoReloadEnabled.Checked;
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The interval is kept in milliseconds and edited in seconds.
            chckAutoReloadEnabled.Checked = Layer.FeatureSource.AutoReloadTimer.Enabled;
            // Set directly as well, because the check box may already hold the loaded value, and
            // then CheckedChanged does not fire.
            spinAutoReloadInterval.Enabled = chckAutoReloadEnabled.Checked;
            // For example, an interval of 90000 ms is shown as 90.
            spinAutoReloadInterval.EditValue = Layer.FeatureSource.AutoReloadTimer.Interval / 1000;
            chckSignalOverflow.Checked = Layer.FeatureSource.SignalOverflow;

            // The row limit is edited only where the filter has a general section.
            GeneralFilterSection general = Layer.FeatureSource.Filter.FilterSections.OfType<GeneralFilterSection>().FirstOrDefault();
            itmMaxRows.Visibility = general != null ? LayoutVisibility.Always : LayoutVisibility.Never;
            if (general != null)
            {
                spinMaxRows.EditValue = general.MaxRows;
            }
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // For example, 30 s gives 30000 ms; the spin edit's maximum of 86400 s gives 86400000
            // ms, which fits in an int.
            int interval = Convert.ToInt32(spinAutoReloadInterval.EditValue) * 1000;
            // With 0 s, the timer keeps its previous interval and is disabled below, even when the
            // check box is on.
            if (interval > 0)
            {
                Layer.FeatureSource.AutoReloadTimer.Interval = interval;
            }
            Layer.FeatureSource.AutoReloadTimer.Enabled = chckAutoReloadEnabled.Checked && interval > 0;
            Layer.FeatureSource.SignalOverflow = chckSignalOverflow.Checked;

            GeneralFilterSection general = Layer.FeatureSource.Filter.FilterSections.OfType<GeneralFilterSection>().FirstOrDefault();
            // With no general section, the row limit editor was hidden on load and its value is
            // not saved.
            if (general != null)
            {
                general.MaxRows = Convert.ToInt32(spinMaxRows.EditValue);
            }
        }

        /// <summary>
        /// The fixed 190-pixel label width lines up the captions of all items built here.
        /// </summary>
        private LayoutControlItem CreateItem(Control control, string text, int top)
        {
            return new LayoutControlItem() { Control = control, Text = text, Location = new Point(0, top), Size = new Size(400, 24), TextSize = new Size(190, 13) };
        }

        private void InitializeComponent()
        {
            layoutControl = new LayoutControl();
            chckAutoReloadEnabled = new CheckEdit() { Name = "chckAutoReloadEnabled", StyleController = layoutControl };
            chckAutoReloadEnabled.Properties.Caption = "Automatyczne odświeżanie";
            spinAutoReloadInterval = new SpinEdit() { Name = "spinAutoReloadInterval", StyleController = layoutControl };
            spinAutoReloadInterval.Properties.MinValue = 0;
            spinAutoReloadInterval.Properties.MaxValue = 86400;
            spinAutoReloadInterval.Properties.IsFloatValue = false;
            chckSignalOverflow = new CheckEdit() { Name = "chckSignalOverflow", StyleController = layoutControl };
            chckSignalOverflow.Properties.Caption = "Sygnalizuj przekroczenie limitu obiektów";
            spinMaxRows = new SpinEdit() { Name = "spinMaxRows", StyleController = layoutControl };
            spinMaxRows.Properties.MinValue = 1;
            spinMaxRows.Properties.MaxValue = 1000000;
            spinMaxRows.Properties.IsFloatValue = false;
            SuspendLayout();
            //
            // layoutControl
            //
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.AddRange(new Control[] { chckAutoReloadEnabled, spinAutoReloadInterval, chckSignalOverflow, spinMaxRows });
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Name = "layoutControl";
            layoutControl.Size = new Size(800, 450);
            //
            // layoutControlGroup1
            //
            itmMaxRows = CreateItem(spinMaxRows, "Maksymalna liczba obiektów:", 72);
            layoutControlGroup1 = new LayoutControlGroup() { Name = "layoutControlGroup1", GroupBordersVisible = false, TextVisible = false,
                EnableIndentsWithoutBorders = DefaultBoolean.True, Size = new Size(800, 450) };
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                new LayoutControlItem() { Control = chckAutoReloadEnabled, Location = new Point(0, 0), Size = new Size(400, 24), TextVisible = false },
                CreateItem(spinAutoReloadInterval, "Odświeżanie co [s]:", 24),
                new LayoutControlItem() { Control = chckSignalOverflow, Location = new Point(0, 48), Size = new Size(400, 24), TextVisible = false },
                itmMaxRows });
            layoutControl.Root = layoutControlGroup1;
            //
            // SwdFeatureLayerGeneralSettingsPage
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "SwdFeatureLayerGeneralSettingsPage";
            ResumeLayout(false);
        }
    }
}
