/*
 * Edits the KogFilterSection in the filter of an SWD layer's feature source: a switch with name
 * and description texts, and a switch with a checked list of flag ids loaded from the KOG flags
 * dictionary. The constructor ties each switch to the Enabled state of its editors, so the editors
 * follow the switch whether it is toggled or loaded. Load and save both take the first
 * KogFilterSection; First throws if the filter has none.
 */
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters.Sections;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using static Obvetor.ObraTix.Framework;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
	/// <summary>
	/// Filter of the KOG section of an SWD layer: a text searched in the name and the description,
	/// and the KOG flags (shown only where FlagFilterVisible is set).
	/// </summary>
	public class GalneniaKogFilterSectionSettingsPage : SwdFeatureLayerSettingsPage
	{
		/// <summary>
		/// Created in InitializeComponent, handed to the flag list as its container and disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlGroup grpFlagFilter;
		private CheckButton btnNameFilterEnabled;
		private TextEdit txtName;
		private TextEdit txtDescription;
		private CheckedListFilterBlock flagFilter;
		private CheckButton btnFlagFilterEnabled;

		public GalneniaKogFilterSectionSettingsPage()
			: this(null)
		{
		}

		public GalneniaKogFilterSectionSettingsPage(SwdFeatureLayerWrp layer)
			: base(layer)
		{
			InitializeComponent();

			// The editors start disabled; the button's Checked is bound to txtName.Enabled and
			// written back on every change, while the description box follows through the
			// CheckedChanged handler.
			txtName.Enabled = false;
			txtDescription.Enabled = false;
			btnNameFilterEnabled.DataBindings.Add("Checked", txtName, "Enabled", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			btnNameFilterEnabled.CheckedChanged += (sender, e) => txtDescription.Enabled = btnNameFilterEnabled.Checked;

			flagFilter.FilterTree.BorderStyle = BorderStyles.NoBorder;
			// The flag list is switched the same way, through the binding alone.
			flagFilter.Enabled = false;
			btnFlagFilterEnabled.DataBindings.Add("Checked", flagFilter, "Enabled", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Whether the flag filter group is shown.
		/// </summary>
		public bool FlagFilterVisible
		{
			// Only LayoutVisibility.Always counts as shown.
			get { return grpFlagFilter.Visibility == LayoutVisibility.Always; }
			set { grpFlagFilter.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never; }
		}

		protected override void InitializeCore()
		{
			base.InitializeCore();

			flagFilter.LoadData(GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_KOG_FLAGS), "Id", "Name", true);
		}

		protected override void SaveSettingsCore()
		{
			base.SaveSettingsCore();

			// The type test in the predicate makes the as cast non-null once First finds a match.
			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is KogFilterSection) as KogFilterSection;

			fs.NameFilterEnabled = btnNameFilterEnabled.Checked;
			fs.Name = txtName.Text;
			fs.Description = txtDescription.Text;

			fs.FlagFilterEnabled = btnFlagFilterEnabled.Checked;
			// Cast<long> unboxes each selected value, so the list must hold boxed longs; the
			// section's list is then cleared and refilled in place.
			var flagIds = (flagFilter.GetUpdatedSettings() as
							CheckedListFilterBlock.CheckedListFilterBlockSettings).SelectedValues.Cast<long>();
			fs.FlagIds.Clear();
			fs.FlagIds.AddRange(flagIds);
		}

		protected override void LoadSettingsCore()
		{
			base.LoadSettingsCore();

			var fs = Layer.FeatureSource.Filter.FilterSections.First(item => item is KogFilterSection) as KogFilterSection;

			// Setting Checked also sets the editors' Enabled through the binding and handler wired
			// in the constructor.
			btnNameFilterEnabled.Checked = fs.NameFilterEnabled;
			txtName.Text = fs.Name;
			txtDescription.Text = fs.Description;

			btnFlagFilterEnabled.Checked = fs.FlagFilterEnabled;
			// A fresh settings object carrying only the saved flag ids is restored into the list,
			// after its expanded nodes are cleared.
			var s1 = new CheckedListFilterBlock.CheckedListFilterBlockSettings();
			s1.SelectedValues.AddRange(fs.FlagIds);
			flagFilter.ExpandedNodesIds.Clear();
			flagFilter.RestoreComponent(s1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static LayoutControlGroup CreateGroup(string text, Point location, Size size, params BaseLayoutItem[] items)
		{
			LayoutControlGroup group = new LayoutControlGroup() { Text = text, CustomizationFormText = text, Location = location, Size = size };
			group.Items.AddRange(items);
			return group;
		}

		/// <summary>
		/// Items get a hidden, zero-size label; callers set Text and TextVisible again where a
		/// caption is needed.
		/// </summary>
		private static LayoutControlItem CreateItem(System.Windows.Forms.Control control, Point location, Size size)
		{
			return new LayoutControlItem() { Control = control, Location = location, Size = size, TextSize = new Size(0, 0), TextVisible = false };
		}

		/// <summary>
		/// Root holds the name group, 104 high with the button at y 0 and the text rows at 26 and
		/// 50, and below it the flag group from y 104, 338 high.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			layoutControl = new LayoutControl();
			btnNameFilterEnabled = new CheckButton() { Name = "btnNameFilterEnabled", Text = "Włącz filtr", StyleController = layoutControl };
			txtName = new TextEdit() { Name = "txtName", StyleController = layoutControl };
			txtDescription = new TextEdit() { Name = "txtDescription", StyleController = layoutControl };
			flagFilter = new CheckedListFilterBlock(components);
			btnFlagFilterEnabled = new CheckButton() { Name = "btnFlagFilterEnabled", Text = "Włącz filtr", StyleController = layoutControl };
			SuspendLayout();
			//
			// flagFilter
			//
			flagFilter.ChangeBackgroundAfterCheckNode = false;
			flagFilter.FilterLogic = EnumFilterLogic.OR;
			flagFilter.IdName = "flag_id";
			flagFilter.IsBsisFilter = false;
			flagFilter.IsThreeStateCheck = false;
			flagFilter.ListIds = null;
			flagFilter.Name = "flagFilter";
			flagFilter.Separator = "";
			flagFilter.ShowBottomPanel = true;
			flagFilter.ShowSearchPanel = false;
			//
			// layoutControl
			//
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.AddRange(new System.Windows.Forms.Control[] { btnNameFilterEnabled, txtName, txtDescription, btnFlagFilterEnabled, flagFilter });
			layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl.Name = "layoutControl";
			layoutControl.Size = new Size(800, 450);
			//
			// layoutControlGroup1: the text search above, the flags below
			//
			LayoutControlItem itmName = CreateItem(txtName, new Point(0, 26), new Size(782, 24));
			itmName.Text = "Nazwa:";
			itmName.TextVisible = true;
			LayoutControlItem itmDescription = CreateItem(txtDescription, new Point(0, 50), new Size(782, 24));
			itmDescription.Text = "Opis:";
			itmDescription.TextVisible = true;
			grpFlagFilter = CreateGroup("Flagi", new Point(0, 104), new Size(792, 338),
				CreateItem(btnFlagFilterEnabled, new Point(0, 0), new Size(782, 26)),
				CreateItem(flagFilter, new Point(0, 26), new Size(782, 284)));
			grpFlagFilter.Name = "grpFlagFilter";
			layoutControlGroup1 = CreateGroup("layoutControlGroup1", new Point(0, 0), new Size(800, 450),
				CreateGroup("Nazwa i opis", new Point(0, 0), new Size(792, 104),
					CreateItem(btnNameFilterEnabled, new Point(0, 0), new Size(782, 26)), itmName, itmDescription),
				grpFlagFilter);
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.TextVisible = false;
			layoutControl.Root = layoutControlGroup1;
			//
			// GalneniaKogFilterSectionSettingsPage
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "GalneniaKogFilterSectionSettingsPage";
			ResumeLayout(false);
		}
	}
}
