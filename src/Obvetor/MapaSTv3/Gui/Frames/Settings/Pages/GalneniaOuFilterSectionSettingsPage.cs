/*
 * Edits the unit section of an SWD layer's filter. That section holds a checked list of unit types
 * and a tree of units whose per-node states are stored. LoadSettingsCore finds the first
 * OuFilterSection in the layer's feature source filter and restores both blocks from it.
 * SaveSettingsCore writes both blocks back into that same section object. Each block's Enabled is
 * data-bound to its toggle button, so the button both shows and switches whether that part of the
 * filter is on. InitializeCore asks each block to load its own items.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
	/// <summary>
	/// Filter of the unit (OU) section of an SWD layer: the unit types, and the units picked in the
	/// unit tree with the state of each node (the states of NodeState).
	/// </summary>
	public class GalneniaOuFilterSectionSettingsPage : SwdFeatureLayerSettingsPage
	{
		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup1;
		private OUTypeCheckedListFilterBlock typeFilter;
		private OUTreeListFilterBlock ouFilter;
		private CheckButton btnTypeFilterEnabled;
		private CheckButton btnOuFilterEnabled;

		public GalneniaOuFilterSectionSettingsPage()
			: this(null)
		{
		}

		public GalneniaOuFilterSectionSettingsPage(SwdFeatureLayerWrp layer)
			: base(layer)
		{
			InitializeComponent();

			typeFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
			// Set before the binding below is added, so the button starts unchecked and the block
			// disabled until loaded settings say otherwise.
			typeFilter.Enabled = false;
			// Binds the button's Checked to the block's Enabled. OnPropertyChanged pushes each
			// click into Enabled at once, and the assignment to Checked in LoadSettingsCore
			// enables or disables the block the same way.
			btnTypeFilterEnabled.DataBindings.Add("Checked", typeFilter, "Enabled", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

			ouFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
			ouFilter.Enabled = false;
			btnOuFilterEnabled.DataBindings.Add("Checked", ouFilter, "Enabled", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
		}

		protected override void InitializeCore()
		{
			base.InitializeCore();

			typeFilter.LoadData();
			ouFilter.LoadData();
		}

		protected override void SaveSettingsCore()
		{
			base.SaveSettingsCore();

			// First throws if the filter has no OuFilterSection. The section found is edited in
			// place, not replaced.
			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is OuFilterSection) as OuFilterSection;

			fs.TypeFilterEnabled = btnTypeFilterEnabled.Checked;
			// Cast<long> throws InvalidCastException if the block returns any selected value boxed
			// as another type.
			var typeIds = (typeFilter.GetUpdatedSettings() as
							CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
			// Cleared before refilling so that types unchecked since the last save are dropped
			// rather than merged with the old list.
			fs.TypeIds.Clear();
			fs.TypeIds.AddRange(typeIds);

			// The node states are kept as their numbers: the section reads the checked ones.
			fs.IdsStateFilterEnabled = btnOuFilterEnabled.Checked;
			var ouSettings = ouFilter.GetUpdatedSettings() as OUTreeListFilterBlock.OUTreeListFilterBlockSettings;
			// Emptied first, so nodes missing from the block's settings are dropped; the indexer
			// below overwrites rather than throws if a key repeats.
			fs.IdsState.Clear();
			foreach (KeyValuePair<long, NodeState> item in ouSettings.OUNodesStates)
			{
				fs.IdsState[item.Key] = (int)item.Value;
			}
		}

		protected override void LoadSettingsCore()
		{
			base.LoadSettingsCore();

			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is OuFilterSection) as OuFilterSection;

			btnTypeFilterEnabled.Checked = fs.TypeFilterEnabled;
			var s1 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
			s1.SelectedValues.AddRange(fs.TypeIds);
			// Expanded node ids left over from an earlier state are cleared before the saved
			// selection is restored.
			typeFilter.ExpandedNodesIds.Clear();
			typeFilter.RestoreComponent(s1);

			btnOuFilterEnabled.Checked = fs.IdsStateFilterEnabled;
			var s2 = new OUTreeListFilterBlock.OUTreeListFilterBlockSettings();
			foreach (KeyValuePair<long, int> item in fs.IdsState)
			{
				// Each stored int is cast back to NodeState, the reverse of the save.
				s2.OUNodesStates.Add(item.Key, (NodeState)item.Value);
			}
			ouFilter.RestoreComponent(s2);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a group whose caption and customization text are the same string and adds the
		/// given items to it.
		/// </summary>
		private static LayoutControlGroup CreateGroup(string text, Point location, Size size, params BaseLayoutItem[] items)
		{
			LayoutControlGroup group = new LayoutControlGroup() { Text = text, CustomizationFormText = text, Location = location, Size = size };
			group.Items.AddRange(items);
			return group;
		}

		private static LayoutControlItem CreateItem(System.Windows.Forms.Control control, Point location, Size size)
		{
			// Hides the item's label so that the control fills the whole cell.
			return new LayoutControlItem() { Control = control, Location = location, Size = size, TextSize = new Size(0, 0), TextVisible = false };
		}

		/// <summary>
		/// ouFilter is created with the page's components container, so Dispose releases it along
		/// with the page. In the layout, the types group (264 px wide) sits at x=0 and the units
		/// group (528 px) at x=264. Each item is 10 px narrower than its group, with the 26 px
		/// button above the 388 px block.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			layoutControl = new LayoutControl();
			typeFilter = new OUTypeCheckedListFilterBlock();
			ouFilter = new OUTreeListFilterBlock(components);
			btnTypeFilterEnabled = new CheckButton() { Name = "btnTypeFilterEnabled", Text = "Włącz filtr", StyleController = layoutControl };
			btnOuFilterEnabled = new CheckButton() { Name = "btnOuFilterEnabled", Text = "Włącz filtr", StyleController = layoutControl };
			SuspendLayout();
			//
			// typeFilter
			//
			typeFilter.ChangeBackgroundAfterCheckNode = false;
			typeFilter.FilterLogic = EnumFilterLogic.OR;
			typeFilter.IdName = "type_id";
			typeFilter.IsBsisFilter = false;
			typeFilter.IsThreeStateCheck = false;
			typeFilter.ListIds = null;
			typeFilter.Name = "typeFilter";
			typeFilter.Separator = "";
			typeFilter.ShowBottomPanel = true;
			typeFilter.ShowSearchPanel = false;
			//
			// ouFilter
			//
			ouFilter.FilterLogic = EnumFilterLogic.OR;
			ouFilter.Name = "ouFilter";
			ouFilter.Separator = "";
			ouFilter.ShowBottomPanel = true;
			ouFilter.ShowSearchPanel = true;
			//
			// layoutControl
			//
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.AddRange(new System.Windows.Forms.Control[] { btnTypeFilterEnabled, typeFilter, btnOuFilterEnabled, ouFilter });
			layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl.Name = "layoutControl";
			layoutControl.Size = new Size(800, 450);
			//
			// layoutControlGroup1: the unit types on the left, the unit tree on the right
			//
			layoutControlGroup1 = CreateGroup("layoutControlGroup1", new Point(0, 0), new Size(800, 450),
				CreateGroup("Typ jednostki", new Point(0, 0), new Size(264, 442),
					CreateItem(btnTypeFilterEnabled, new Point(0, 0), new Size(254, 26)),
					CreateItem(typeFilter, new Point(0, 26), new Size(254, 388))),
				CreateGroup("Jednostki", new Point(264, 0), new Size(528, 442),
					CreateItem(btnOuFilterEnabled, new Point(0, 0), new Size(518, 26)),
					CreateItem(ouFilter, new Point(0, 26), new Size(518, 388))));
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.TextVisible = false;
			layoutControl.Root = layoutControlGroup1;
			//
			// GalneniaOuFilterSectionSettingsPage
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "GalneniaOuFilterSectionSettingsPage";
			ResumeLayout(false);
		}
	}
}
