/*
 * Settings page for a feature layer that lets the user switch a kind filter on or off and choose
 * which kinds it includes, kept in the layer's RepFilterSection. InitializeCore fills the checked
 * list from the MeldunekKind enum, LoadSettingsCore copies the section's toggle and ids into the
 * button and list, and SaveSettingsCore writes them back. Load and save both use the first
 * RepFilterSection of the layer's filter. The button and the list share their enabled state
 * through the data binding made in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using Obvetor.ObraTix.Model.Entities.EWID;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
	public class GalneniaRepFilterSectionSettingsPage : SwdFeatureLayerSettingsPage
	{
		private System.ComponentModel.IContainer components;
		private CheckedListFilterBlock kindFilter;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlGroup grpKindFilter;
		private LayoutControlItem layoutControlItem1;
		private CheckButton btnKindFilterEnabled;
		private LayoutControlItem layoutControlItem2;

		public GalneniaRepFilterSectionSettingsPage()
			: this(null)
		{
		}

		public GalneniaRepFilterSectionSettingsPage(SwdFeatureLayerWrp layer) : base(layer)
		{
			InitializeComponent();

			kindFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
			// Starts disabled; LoadSettingsCore sets the real state through the button binding.
			kindFilter.Enabled = false;
			// The button's Checked is bound two-way to kindFilter.Enabled with OnPropertyChanged,
			// so toggling the button enables or disables the list at once, and setting Checked in
			// code does the same.
			btnKindFilterEnabled.DataBindings.Add("Checked", kindFilter, "Enabled", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Fills the checked list from the MeldunekKind enum list, using its Value and Name members
		/// for the entries.
		/// </summary>
		protected override void InitializeCore() {
			base.InitializeCore();

			//loaders
			kindFilter.LoadData(EnumTunnelObject<MeldunekKind>.GetListByEnum(), "Value", "Name", true);
		}

		protected override void SaveSettingsCore() {
			base.SaveSettingsCore();

			// First throws if the layer's filter has no RepFilterSection; the "as" cast then
			// cannot yield null because the predicate already matched the type.
			RepFilterSection varFilterSection = Layer.FeatureSource.Filter.FilterSections.First(item => item is RepFilterSection) as RepFilterSection;

			varFilterSection.KindFilterEnabled = btnKindFilterEnabled.Checked;
      // Reads the values currently checked in the list into a settings object.
      var kindFilterSettings = kindFilter.GetUpdatedSettings() as CheckedListFilterBlock.CheckedListFilterBlockSettings;
            // The cast in "from long id" throws if a selected value is not boxed as a long.
            var varIds = from long id in kindFilterSettings.SelectedValues select id;
			// Cleared before adding so the saved kinds replace the old ones instead of
			// accumulating duplicates.
			varFilterSection.KindIds.Clear();
			varFilterSection.KindIds.AddRange(varIds);
		}

		protected override void LoadSettingsCore() {
			base.LoadSettingsCore();

			RepFilterSection varFilterSection = Layer.FeatureSource.Filter.FilterSections.First(item => item is RepFilterSection) as RepFilterSection;

			// Set before restoring the list so the list's Enabled state already matches the stored
			// toggle.
			btnKindFilterEnabled.Checked = varFilterSection.KindFilterEnabled;

			// A new settings object holds only the stored kind ids, so RestoreComponent shows
			// exactly the kinds saved in the section.
			CheckedListFilterBlock.CheckedListFilterBlockSettings kindFilterSettings = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
			kindFilterSettings.SelectedValues.Clear();
			kindFilterSettings.SelectedValues.AddRange(varFilterSection.KindIds);
			kindFilter.RestoreComponent(kindFilterSettings);
		}

		/// <summary>
		/// The components container owns kindFilter, which was created with it, so disposing the
		/// container also disposes the list.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the toggle button above the kind list inside the grpKindFilter group; the list
		/// combines checked kinds with OR logic and uses three-state checks.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			kindFilter = new CheckedListFilterBlock(components);
			layoutControl = new LayoutControl();
			btnKindFilterEnabled = new CheckButton();
			layoutControlGroup1 = new LayoutControlGroup();
			grpKindFilter = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)grpKindFilter).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			SuspendLayout();
			//
			// kindFilter
			//
			kindFilter.ChangeBackgroundAfterCheckNode = false;
			kindFilter.FilterLogic = EnumFilterLogic.OR;
			kindFilter.IdName = "rodzaj";
			kindFilter.IsBsisFilter = false;
			kindFilter.IsThreeStateCheck = true;
			kindFilter.ListIds = null;
			kindFilter.Location = new System.Drawing.Point(11, 56);
			kindFilter.Name = "kindFilter";
			kindFilter.Separator = "";
			kindFilter.ShowBottomPanel = true;
			kindFilter.ShowSearchPanel = false;
			kindFilter.Size = new System.Drawing.Size(778, 383);
			kindFilter.TabIndex = 0;
			//
			// layoutControl
			//
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.Add(kindFilter);
			layoutControl.Controls.Add(btnKindFilterEnabled);
			layoutControl.Dock = DockStyle.Fill;
			layoutControl.Location = new System.Drawing.Point(0, 0);
			layoutControl.Name = "layoutControl";
			layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(994, 263, 250, 350);
			layoutControl.Root = layoutControlGroup1;
			layoutControl.Size = new System.Drawing.Size(800, 450);
			layoutControl.TabIndex = 1;
			layoutControl.Text = "layoutControl1";
			//
			// btnKindFilterEnabled
			//
			btnKindFilterEnabled.Location = new System.Drawing.Point(11, 30);
			btnKindFilterEnabled.Name = "btnKindFilterEnabled";
			btnKindFilterEnabled.Size = new System.Drawing.Size(778, 22);
			btnKindFilterEnabled.StyleController = layoutControl;
			btnKindFilterEnabled.TabIndex = 2;
			btnKindFilterEnabled.Text = "Włącz filtr";
			//
			// layoutControlGroup1
			//
			layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { grpKindFilter });
			layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
			layoutControlGroup1.Text = "layoutControlGroup1";
			layoutControlGroup1.TextVisible = false;
			//
			// grpKindFilter
			//
			grpKindFilter.CustomizationFormText = "Rodzaj zdarzenia";
			grpKindFilter.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
			grpKindFilter.Location = new System.Drawing.Point(0, 0);
			grpKindFilter.Name = "grpKindFilter";
			grpKindFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			grpKindFilter.Size = new System.Drawing.Size(792, 442);
			grpKindFilter.Text = "Rodzaj zdarzenia";
			//
			// layoutControlItem1
			//
			layoutControlItem1.Control = kindFilter;
			layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			layoutControlItem1.Location = new System.Drawing.Point(0, 26);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(782, 387);
			layoutControlItem1.Text = "layoutControlItem1";
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextToControlDistance = 0;
			layoutControlItem1.TextVisible = false;
			//
			// layoutControlItem2
			//
			layoutControlItem2.Control = btnKindFilterEnabled;
			layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(782, 26);
			layoutControlItem2.Text = "layoutControlItem2";
			layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.TextToControlDistance = 0;
			layoutControlItem2.TextVisible = false;
			//
			// GalneniaRepFilterSectionSettingsPage
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "GalneniaRepFeatureLayerSettingsPage";
			((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)grpKindFilter).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			ResumeLayout(false);
		}
	}
}
