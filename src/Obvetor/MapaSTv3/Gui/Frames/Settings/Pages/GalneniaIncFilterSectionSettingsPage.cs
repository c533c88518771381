/*
 * Edits an incident filter section of a feature layer through a page of three checked-list filter
 * blocks (types, subtypes, flags), each switched on or off by its own check button, and three
 * radio groups for the vehicle, ongoing and planned states. The constructor builds the controls
 * and binds each button to its block. InitializeCore loads the blocks and fills the radio groups
 * from enum lists. LoadSettingsCore copies the first IncFilterSection on Layer's filter into the
 * controls, and SaveSettingsCore writes them back. Both call their base method first and need a
 * non-null Layer.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    public class GalneniaIncFilterSectionSettingsPage : SwdFeatureLayerSettingsPage
    {
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private IncidentTypeFilterBlock typeFilter;
        private IncidentSubtypeFilterBlock subtypeFilter;
        private IncidentFlagsFilterBlock flagFilter;
        private BoundRadioGroup rgVehiclesState;
        private BoundRadioGroup rgOngoingState;
        private BoundRadioGroup rgPlannedState;
        private LayoutControlGroup grpTypeFilter;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup grpFlagFilter;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlGroup grpSubtypeFilter;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlGroup grpVehiclesState;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlGroup grpOngoingState;
        private LayoutControlGroup grpPlannedState;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem9;
        private CheckButton btnSubtypeFilterEnabled;
        private CheckButton btnFlagFilterEnabled;
        private CheckButton btnTypeFilterEnabled;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem7;

        /// <summary>
        /// This constructor passes a null layer. Loading and saving read Layer, so they need the
        /// constructor that takes a layer.
        /// </summary>
        public GalneniaIncFilterSectionSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// InitializeComponent must run before the binding code below, because the buttons and
        /// filter blocks are null until it creates them.
        /// </summary>
        public GalneniaIncFilterSectionSettingsPage(SwdFeatureLayerWrp layer)
            : base(layer)
        {
            InitializeComponent();

            // The filter tree's own border is removed here; the layout group around it supplies
            // the border.
            typeFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
            typeFilter.Enabled = false;
            // Binds the button's Checked to the block's Enabled and updates on every property
            // change, so toggling the button switches the filter block at once. The block starts
            // disabled until settings are loaded.
            btnTypeFilterEnabled.DataBindings.Add("Checked", typeFilter, "Enabled",
                                                       false,
                                                       System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Subtypes follow the same pattern as types: no tree border, the block starts
            // disabled, and it is bound to its check button.
            subtypeFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;

            subtypeFilter.Enabled = false;
            btnSubtypeFilterEnabled.DataBindings.Add("Checked", subtypeFilter, "Enabled",
                                                          false,
                                                          System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Flags follow the same pattern, bound to btnFlagFilterEnabled.
            flagFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;

            flagFilter.Enabled = false;
            btnFlagFilterEnabled.DataBindings.Add("Checked", flagFilter, "Enabled",
                                                       false,
                                                       System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Each block loads its data here. The enum lists give every radio group the members that
        /// SaveSettingsCore later casts back to the same enum type.
        /// </summary>
        protected override void InitializeCore()
        {
            base.InitializeCore();

            typeFilter.LoadData();
            subtypeFilter.LoadData();
            flagFilter.LoadData();

            // These lists feed the radio groups, which show Name and store Value as set in
            // InitializeComponent.
            rgVehiclesState.DataSource = EnumWrapper<IncVehiclesState>.GetListByEnum();
            rgOngoingState.DataSource = EnumWrapper<IncOngoingState>.GetListByEnum();
            rgPlannedState.DataSource = EnumWrapper<IncPlannedState>.GetListByEnum();
        }

        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // First throws if the layer's filter holds no IncFilterSection, so this page requires
            // that section to be present before saving.
            var fs = Layer.FeatureSource.Filter.FilterSections.First(
                item => item is IncFilterSection) as IncFilterSection;

            // Each list is cleared and then refilled, so the saved ids replace the earlier ones
            // rather than merging with them. An empty selection saves an empty list.
            fs.TypeFilterEnabled = btnTypeFilterEnabled.Checked;
            // If GetUpdatedSettings returns another settings type, the as cast gives null and
            // reading SelectedValues throws. Cast<long> throws if any selected value is not a
            // boxed long, such as an int.
            var typesIds = (typeFilter.GetUpdatedSettings() as
                            CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
            fs.TypeIds.Clear();
            fs.TypeIds.AddRange(typesIds);

            // The enabled flag and the id list are saved separately, so a switched-off filter
            // keeps its selection. For example, the button off with ids 3 and 7 checked saves
            // false plus [3, 7].
            fs.SubtypeFilterEnabled = btnSubtypeFilterEnabled.Checked;
            var subtypesIds = (subtypeFilter.GetUpdatedSettings() as
                            CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
            fs.SubtypeIds.Clear();
            fs.SubtypeIds.AddRange(subtypesIds);
            
            fs.FlagFilterEnabled = btnFlagFilterEnabled.Checked;
            var flagIds = (flagFilter.GetUpdatedSettings() as
                            CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
            fs.FlagIds.Clear();
            fs.FlagIds.AddRange(flagIds);

            // Convert.ToInt64 returns 0 for a null EditValue, so a radio group with nothing
            // selected saves the enum member with value 0.
            fs.VehiclesState = (IncVehiclesState)Convert.ToInt64(rgVehiclesState.EditValue);
            // A stored value of 2 becomes the member whose underlying value is 2. A number with no
            // defined member is still cast without error.
            fs.OngoingState = (IncOngoingState)Convert.ToInt64(rgOngoingState.EditValue);
            fs.PlannedState = (IncPlannedState)Convert.ToInt64(rgPlannedState.EditValue);
        }

        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The same IncFilterSection lookup as in saving, so it throws the same way when the
            // section is missing.
            var fs = Layer.FeatureSource.Filter.FilterSections.First(
                item => item is IncFilterSection) as IncFilterSection;

            // Setting Checked goes through the binding set up in the constructor, which also
            // enables or disables the matching filter block.
            btnTypeFilterEnabled.Checked = fs.TypeFilterEnabled;
            // Each block gets a new settings object holding only the saved ids, so the restore
            // does not depend on what the block held before.
            var s1 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
            s1.SelectedValues.AddRange(fs.TypeIds);
            // Expanded nodes are cleared first, so expansion from an earlier load does not carry
            // into this restore.
            typeFilter.ExpandedNodesIds.Clear();
            typeFilter.RestoreComponent(s1);

            // The subtype block is restored the same way as the type block, with its button set
            // before RestoreComponent.
            btnSubtypeFilterEnabled.Checked = fs.SubtypeFilterEnabled;
            var s2 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
            s2.SelectedValues.AddRange(fs.SubtypeIds);
            subtypeFilter.ExpandedNodesIds.Clear();
            subtypeFilter.RestoreComponent(s2);
            
            // The flag block is restored last, in the same order: button, then ids, then cleared
            // expansion, then restore.
            btnFlagFilterEnabled.Checked = fs.FlagFilterEnabled;
            var s3 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
            s3.SelectedValues.AddRange(fs.FlagIds);
            flagFilter.ExpandedNodesIds.Clear();
            flagFilter.RestoreComponent(s3);

            // Values are written as long to mirror the Convert.ToInt64 on save, keeping load and
            // save symmetric.
            rgVehiclesState.EditValue = (long)fs.VehiclesState;
            rgOngoingState.EditValue = (long)fs.OngoingState;
            rgPlannedState.EditValue = (long)fs.PlannedState;
        }

        /// <summary>
        /// The container is released only on the disposing path, and base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls here pair with the EndInit and ResumeLayout calls
        /// at the end, so layout is applied once after every property is set. The root group is 800
        /// by 450 with 4-pixel padding, which leaves 792 by 442. That space holds three columns 264
        /// wide at x 0, 264 and 528 (3 × 264 = 792), with filter groups 331 high on top and radio
        /// groups 111 high below (331 + 111 = 442).
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl = new LayoutControl();
            btnSubtypeFilterEnabled = new CheckButton();
            btnFlagFilterEnabled = new CheckButton();
            btnTypeFilterEnabled = new CheckButton();
            typeFilter = new IncidentTypeFilterBlock();
            rgOngoingState = new BoundRadioGroup();
            rgPlannedState = new BoundRadioGroup();
            rgVehiclesState = new BoundRadioGroup();
            subtypeFilter = new IncidentSubtypeFilterBlock();
            flagFilter = new IncidentFlagsFilterBlock();
            layoutControlGroup1 = new LayoutControlGroup();
            grpTypeFilter = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            grpFlagFilter = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            grpSubtypeFilter = new LayoutControlGroup();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            grpVehiclesState = new LayoutControlGroup();
            layoutControlItem4 = new LayoutControlItem();
            grpOngoingState = new LayoutControlGroup();
            layoutControlItem5 = new LayoutControlItem();
            grpPlannedState = new LayoutControlGroup();
            layoutControlItem9 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rgOngoingState.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgPlannedState.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rgVehiclesState.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpTypeFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpFlagFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpSubtypeFilter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpVehiclesState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpOngoingState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpPlannedState).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(btnSubtypeFilterEnabled);
            layoutControl.Controls.Add(btnFlagFilterEnabled);
            layoutControl.Controls.Add(btnTypeFilterEnabled);
            layoutControl.Controls.Add(typeFilter);
            layoutControl.Controls.Add(rgOngoingState);
            layoutControl.Controls.Add(rgPlannedState);
            layoutControl.Controls.Add(rgVehiclesState);
            layoutControl.Controls.Add(subtypeFilter);
            layoutControl.Controls.Add(flagFilter);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(862, 271, 369, 554);
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new Size(800, 450);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            // 
            // btnSubtypeFilterEnabled
            // 
            btnSubtypeFilterEnabled.Location = new Point(275, 29);
            btnSubtypeFilterEnabled.Name = "btnSubtypeFilterEnabled";
            btnSubtypeFilterEnabled.Size = new Size(250, 22);
            btnSubtypeFilterEnabled.StyleController = layoutControl;
            btnSubtypeFilterEnabled.TabIndex = 5;
            btnSubtypeFilterEnabled.Text = "Włącz filtr";
            // 
            // btnFlagFilterEnabled
            // 
            btnFlagFilterEnabled.Location = new Point(539, 29);
            btnFlagFilterEnabled.Name = "btnFlagFilterEnabled";
            btnFlagFilterEnabled.Size = new Size(250, 22);
            btnFlagFilterEnabled.StyleController = layoutControl;
            btnFlagFilterEnabled.TabIndex = 6;
            btnFlagFilterEnabled.Text = "Włącz filtr";
            // 
            // btnTypeFilterEnabled
            // 
            btnTypeFilterEnabled.Location = new Point(11, 29);
            btnTypeFilterEnabled.Name = "btnTypeFilterEnabled";
            btnTypeFilterEnabled.Size = new Size(250, 22);
            btnTypeFilterEnabled.StyleController = layoutControl;
            btnTypeFilterEnabled.TabIndex = 4;
            btnTypeFilterEnabled.Text = "Włącz filtr";
            // 
            // typeFilter
            // 
            typeFilter.ChangeBackgroundAfterCheckNode = false;
            typeFilter.FilterLogic = EnumFilterLogic.OR;
            typeFilter.IdName = "incident_type";
            typeFilter.IsBsisFilter = false;
            typeFilter.IsThreeStateCheck = false;
            typeFilter.ListIds = null;
            typeFilter.Location = new Point(11, 55);
            typeFilter.Name = "typeFilter";
            typeFilter.Separator = "";
            typeFilter.ShowBottomPanel = true;
            typeFilter.ShowSearchPanel = false;
            typeFilter.Size = new Size(250, 273);
            typeFilter.TabIndex = 1;
            // 
            // rgOngoingState
            // 
            rgOngoingState.DisplayMember = "Name";
            rgOngoingState.DisplayMemberAsLower = true;
            rgOngoingState.Location = new Point(275, 360);
            rgOngoingState.Name = "rgOngoingState";
            rgOngoingState.Size = new Size(250, 79);
            rgOngoingState.StyleController = layoutControl;
            rgOngoingState.TabIndex = 2;
            rgOngoingState.ValueMember = "Value";
            // 
            // rgPlannedState
            // 
            rgPlannedState.DisplayMember = "Name";
            rgPlannedState.DisplayMemberAsLower = true;
            rgPlannedState.Location = new Point(539, 360);
            rgPlannedState.Name = "rgPlannedState";
            rgPlannedState.Size = new Size(250, 79);
            rgPlannedState.StyleController = layoutControl;
            rgPlannedState.TabIndex = 2;
            rgPlannedState.ValueMember = "Value";
            // 
            // rgVehiclesState
            // 
            rgVehiclesState.DisplayMember = "Name";
            rgVehiclesState.DisplayMemberAsLower = true;
            rgVehiclesState.Location = new Point(11, 360);
            rgVehiclesState.Name = "rgVehiclesState";
            rgVehiclesState.Size = new Size(250, 79);
            rgVehiclesState.StyleController = layoutControl;
            rgVehiclesState.TabIndex = 2;
            rgVehiclesState.ValueMember = "Value";
            // 
            // subtypeFilter
            // 
            subtypeFilter.ChangeBackgroundAfterCheckNode = false;
            subtypeFilter.FilterLogic = EnumFilterLogic.OR;
            subtypeFilter.IdName = "incident_subtype";
            subtypeFilter.IsBsisFilter = false;
            subtypeFilter.IsThreeStateCheck = false;
            subtypeFilter.ListIds = null;
            subtypeFilter.Location = new Point(275, 55);
            subtypeFilter.Name = "subtypeFilter";
            subtypeFilter.Separator = "";
            subtypeFilter.ShowBottomPanel = true;
            subtypeFilter.ShowSearchPanel = false;
            subtypeFilter.Size = new Size(250, 273);
            subtypeFilter.TabIndex = 1;
            // 
            // flagFilter
            // 
            flagFilter.ChangeBackgroundAfterCheckNode = false;
            flagFilter.FilterLogic = EnumFilterLogic.OR;
            flagFilter.IdName = "flag_id";
            flagFilter.IsBsisFilter = false;
            flagFilter.IsThreeStateCheck = false;
            flagFilter.ListIds = null;
            flagFilter.Location = new Point(539, 55);
            flagFilter.Name = "flagFilter";
            flagFilter.Separator = "";
            flagFilter.ShowBottomPanel = true;
            flagFilter.ShowSearchPanel = false;
            flagFilter.Size = new Size(250, 273);
            flagFilter.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                grpTypeFilter, grpFlagFilter, grpSubtypeFilter, grpVehiclesState, grpOngoingState, grpPlannedState
            });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            layoutControlGroup1.Size = new Size(800, 450);
            layoutControlGroup1.TextVisible = false;
            // 
            // grpTypeFilter
            // 
            grpTypeFilter.CustomizationFormText = "Rodzaj zdarzenia";
            grpTypeFilter.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem6 });
            grpTypeFilter.Location = new Point(0, 0);
            grpTypeFilter.Name = "grpTypeFilter";
            grpTypeFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpTypeFilter.Size = new Size(264, 331);
            grpTypeFilter.Text = "Rodzaj zdarzenia";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = typeFilter;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(254, 277);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnTypeFilterEnabled;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(254, 26);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // grpFlagFilter
            // 
            grpFlagFilter.CustomizationFormText = "Flagi";
            grpFlagFilter.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem8 });
            grpFlagFilter.Location = new Point(528, 0);
            grpFlagFilter.Name = "grpFlagFilter";
            grpFlagFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpFlagFilter.Size = new Size(264, 331);
            grpFlagFilter.Text = "Flagi";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = flagFilter;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(254, 277);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btnFlagFilterEnabled;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(254, 26);
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // grpSubtypeFilter
            // 
            grpSubtypeFilter.CustomizationFormText = "Podrodzaj zdarzenia";
            grpSubtypeFilter.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem7 });
            grpSubtypeFilter.Location = new Point(264, 0);
            grpSubtypeFilter.Name = "grpSubtypeFilter";
            grpSubtypeFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpSubtypeFilter.Size = new Size(264, 331);
            grpSubtypeFilter.Text = "Podrodzaj zdarzenia";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = subtypeFilter;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(254, 277);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnSubtypeFilterEnabled;
            layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            layoutControlItem7.Location = new Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(254, 26);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // grpVehiclesState
            // 
            grpVehiclesState.CustomizationFormText = "Akcja";
            grpVehiclesState.Items.AddRange(new BaseLayoutItem[] { layoutControlItem4 });
            grpVehiclesState.Location = new Point(0, 331);
            grpVehiclesState.Name = "grpVehiclesState";
            grpVehiclesState.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpVehiclesState.Size = new Size(264, 111);
            grpVehiclesState.Text = "Akcja";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = rgVehiclesState;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(254, 83);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // grpOngoingState
            // 
            grpOngoingState.CustomizationFormText = "Prowadzone / zakończone";
            grpOngoingState.Items.AddRange(new BaseLayoutItem[] { layoutControlItem5 });
            grpOngoingState.Location = new Point(264, 331);
            grpOngoingState.Name = "grpOngoingState";
            grpOngoingState.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpOngoingState.Size = new Size(264, 111);
            grpOngoingState.Text = "Prowadzone / zakończone";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = rgOngoingState;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(254, 83);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // grpPlannedState
            // 
            grpPlannedState.CustomizationFormText = "Trwające / planowane";
            grpPlannedState.Items.AddRange(new BaseLayoutItem[] { layoutControlItem9 });
            grpPlannedState.Location = new Point(528, 331);
            grpPlannedState.Name = "grpPlannedState";
            grpPlannedState.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            grpPlannedState.Size = new Size(264, 111);
            grpPlannedState.Text = "Trwające / planowane";
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = rgPlannedState;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new Point(0, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(254, 83);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // GalneniaIncFilterSectionSettingsPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "GalneniaIncFilterSectionSettingsPage";
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rgOngoingState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgPlannedState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rgVehiclesState.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpTypeFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpFlagFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpSubtypeFilter).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpVehiclesState).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpOngoingState).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpPlannedState).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ResumeLayout(false);
        }
    }
}
