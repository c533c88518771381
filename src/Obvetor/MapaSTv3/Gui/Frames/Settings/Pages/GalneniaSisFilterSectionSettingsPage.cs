/*
 * Edits the forces-and-means section of an SWD layer's filter: a tree of catalogue categories,
 * four single-choice states, and two switches for subordinate and other units. The category tree's
 * Enabled is bound to a toggle button, and the states are radio groups filled from enum lists.
 * LoadSettingsCore and SaveSettingsCore both find the first SisFilterSection of the layer's
 * feature source filter and copy values between it and the controls. States travel as long numbers
 * on the control side and as their enum types in the section.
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
using static Obvetor.ObraTix.Framework;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
	/// <summary>
	/// Filter of the SIS (forces and means) section of an SWD layer: the catalogue categories, the
	/// action, staff, withdraw and position states, and the SIS of subordinate and other units.
	/// </summary>
	public class GalneniaSisFilterSectionSettingsPage : SwdFeatureLayerSettingsPage
	{
		/// <summary>The SIS catalogue dictionary (categories of forces and means).</summary>
		private const long SIS_CATALOGUE_DICTIONARY_ID = 473100001L;

		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup1;
		private CheckedListFilterBlock categoryFilter;
		private CheckButton btnCategoryFilterEnabled;
		private BoundRadioGroup rgActionState;
		private BoundRadioGroup rgStaffState;
		private BoundRadioGroup rgWithdrawState;
		private BoundRadioGroup rgPositionSource;
		private CheckEdit chkChildSisEnabled;
		private CheckEdit chkOtherSisEnabled;

		public GalneniaSisFilterSectionSettingsPage()
			: this(null)
		{
		}

		public GalneniaSisFilterSectionSettingsPage(SwdFeatureLayerWrp layer)
			: base(layer)
		{
			InitializeComponent();

			categoryFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
			categoryFilter.Enabled = false;
			// The button's Checked follows the block's Enabled both ways, as on the incident page.
			btnCategoryFilterEnabled.DataBindings.Add("Checked", categoryFilter, "Enabled", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
		}

		protected override void InitializeCore()
		{
			base.InitializeCore();

			// Builds the category tree from that dictionary's values. Each node takes its key from
			// Id, its text from Name and its parent from ParentValueId.
			categoryFilter.LoadData(GenericDictionaryFramework.GetValuesByDictionaryId(SIS_CATALOGUE_DICTIONARY_ID), "Id", "Name", "ParentValueId", true);

			// Each radio group lists one enum's members, read through the Name and Value members
			// set in CreateRadioGroup.
			rgActionState.DataSource = EnumWrapper<SisActionState>.GetListByEnum();
			rgStaffState.DataSource = EnumWrapper<SisStaffState>.GetListByEnum();
			rgWithdrawState.DataSource = EnumWrapper<SisWithdrawState>.GetListByEnum();
			rgPositionSource.DataSource = EnumWrapper<SisPositionSource>.GetListByEnum();
		}

		protected override void SaveSettingsCore()
		{
			base.SaveSettingsCore();

			// Throws if no SisFilterSection exists. The found object is changed in place.
			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is SisFilterSection) as SisFilterSection;

			fs.CategoryFilterEnabled = btnCategoryFilterEnabled.Checked;
			var categoryIds = (categoryFilter.GetUpdatedSettings() as
							CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
			// Replaced wholesale so that categories unchecked since the last save do not linger.
			fs.CategoryIds.Clear();
			fs.CategoryIds.AddRange(categoryIds);

			// Convert.ToInt64 turns whatever numeric type EditValue holds into a long. A null
			// EditValue, with nothing chosen, becomes 0 and is saved as the enum member with value
			// 0.
			fs.ActionState = (SisActionState)Convert.ToInt64(rgActionState.EditValue);
			fs.StaffState = (SisStaffState)Convert.ToInt64(rgStaffState.EditValue);
			fs.WithdrawState = (SisWithdrawState)Convert.ToInt64(rgWithdrawState.EditValue);
			fs.PositionSource = (SisPositionSource)Convert.ToInt64(rgPositionSource.EditValue);

			fs.ChildSisEnabled = chkChildSisEnabled.Checked;
			fs.OtherSisEnabled = chkOtherSisEnabled.Checked;
		}

		protected override void LoadSettingsCore()
		{
			base.LoadSettingsCore();

			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is SisFilterSection) as SisFilterSection;

			btnCategoryFilterEnabled.Checked = fs.CategoryFilterEnabled;
			var s1 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
			s1.SelectedValues.AddRange(fs.CategoryIds);
			// Expanded node ids from an earlier state are cleared before the saved categories are
			// restored.
			categoryFilter.ExpandedNodesIds.Clear();
			categoryFilter.RestoreComponent(s1);

			// The enum states are written to the groups as long numbers, the form SaveSettingsCore
			// converts back from.
			rgActionState.EditValue = (long)fs.ActionState;
			rgStaffState.EditValue = (long)fs.StaffState;
			rgWithdrawState.EditValue = (long)fs.WithdrawState;
			rgPositionSource.EditValue = (long)fs.PositionSource;

			// These two switches copy straight to and from the section's booleans, with no
			// binding.
			chkChildSisEnabled.Checked = fs.ChildSisEnabled;
			chkOtherSisEnabled.Checked = fs.OtherSisEnabled;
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
		/// Builds a group whose caption and customization text are the same string, holding the
		/// given items.
		/// </summary>
		private static LayoutControlGroup CreateGroup(string text, Point location, Size size, params BaseLayoutItem[] items)
		{
			LayoutControlGroup group = new LayoutControlGroup() { Text = text, CustomizationFormText = text, Location = location, Size = size };
			group.Items.AddRange(items);
			return group;
		}

		/// <summary>
		/// Hides the label so that the control fills the cell.
		/// </summary>
		private static LayoutControlItem CreateItem(System.Windows.Forms.Control control, Point location, Size size)
		{
			return new LayoutControlItem() { Control = control, Location = location, Size = size, TextSize = new Size(0, 0), TextVisible = false };
		}

		/// <summary>
		/// This is an instance method, not static, because it reads the layoutControl field for
		/// StyleController. It must therefore run after that field is set, as InitializeComponent
		/// does.
		/// </summary>
		private BoundRadioGroup CreateRadioGroup(string name)
		{
			return new BoundRadioGroup() { Name = name, DisplayMember = "Name", ValueMember = "Value", DisplayMemberAsLower = true, StyleController = layoutControl };
		}

		/// <summary>
		/// categoryFilter takes the components container, so it is disposed with the page, and it
		/// uses three-state checks. The categories group is 396 px wide. The right half holds two
		/// 198 px columns at x=396 and x=594, in rows at y=0 and y=100, with the units switches at
		/// y=200.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			layoutControl = new LayoutControl();
			categoryFilter = new CheckedListFilterBlock(components);
			btnCategoryFilterEnabled = new CheckButton() { Name = "btnCategoryFilterEnabled", Text = "Włącz filtr", StyleController = layoutControl };
			rgActionState = CreateRadioGroup("rgActionState");
			rgStaffState = CreateRadioGroup("rgStaffState");
			rgWithdrawState = CreateRadioGroup("rgWithdrawState");
			rgPositionSource = CreateRadioGroup("rgPositionSource");
			chkChildSisEnabled = new CheckEdit() { Name = "chkChildSisEnabled", StyleController = layoutControl };
			chkChildSisEnabled.Properties.Caption = "Siły i środki jednostek podległych";
			chkOtherSisEnabled = new CheckEdit() { Name = "chkOtherSisEnabled", StyleController = layoutControl };
			chkOtherSisEnabled.Properties.Caption = "Siły i środki innych jednostek";
			SuspendLayout();
			//
			// categoryFilter
			//
			categoryFilter.ChangeBackgroundAfterCheckNode = false;
			categoryFilter.FilterLogic = EnumFilterLogic.OR;
			categoryFilter.IdName = "category_id";
			categoryFilter.IsBsisFilter = false;
			categoryFilter.IsThreeStateCheck = true;
			categoryFilter.ListIds = null;
			categoryFilter.Name = "categoryFilter";
			categoryFilter.Separator = "";
			categoryFilter.ShowBottomPanel = true;
			categoryFilter.ShowSearchPanel = true;
			//
			// layoutControl
			//
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.AddRange(new System.Windows.Forms.Control[] { btnCategoryFilterEnabled, categoryFilter,
				rgActionState, rgStaffState, rgWithdrawState, rgPositionSource, chkChildSisEnabled, chkOtherSisEnabled });
			layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl.Name = "layoutControl";
			layoutControl.Size = new Size(800, 450);
			//
			// layoutControlGroup1: the categories on the left, the states and switches on the right
			//
			layoutControlGroup1 = CreateGroup("layoutControlGroup1", new Point(0, 0), new Size(800, 450),
				CreateGroup("Kategorie", new Point(0, 0), new Size(396, 442),
					CreateItem(btnCategoryFilterEnabled, new Point(0, 0), new Size(386, 26)),
					CreateItem(categoryFilter, new Point(0, 26), new Size(386, 388))),
				CreateGroup("Akcja", new Point(396, 0), new Size(198, 100), CreateItem(rgActionState, new Point(0, 0), new Size(188, 72))),
				CreateGroup("Obsada", new Point(594, 0), new Size(198, 100), CreateItem(rgStaffState, new Point(0, 0), new Size(188, 72))),
				CreateGroup("Sprawność", new Point(396, 100), new Size(198, 100), CreateItem(rgWithdrawState, new Point(0, 0), new Size(188, 72))),
				CreateGroup("Źródło położenia", new Point(594, 100), new Size(198, 100), CreateItem(rgPositionSource, new Point(0, 0), new Size(188, 72))),
				CreateGroup("Jednostki", new Point(396, 200), new Size(396, 80),
					CreateItem(chkChildSisEnabled, new Point(0, 0), new Size(386, 23)),
					CreateItem(chkOtherSisEnabled, new Point(0, 23), new Size(386, 23))));
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.TextVisible = false;
			layoutControl.Root = layoutControlGroup1;
			//
			// GalneniaSisFilterSectionSettingsPage
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "GalneniaSisFilterSectionSettingsPage";
			ResumeLayout(false);
		}
	}
}
