/*
 * Provides a settings page for how map object information is displayed, with the values held in
 * MapSettings.Info. Those values are the info kind, the number of decimal digits, a background
 * colour name, and four appearance groups: the info kind header, the section name, the column
 * names and the column values. InitializeCore fills the lookup and combo lists. LoadSettingsCore
 * copies the stored values into the controls, and SaveSettingsCore reads them back into
 * MapSettings.Info. RestoreDefaultsCore only puts fixed values into the controls, so they reach
 * the settings on the next save. Each appearance group goes through LoadAppearance or
 * SaveAppearance with its seven controls in a fixed parameter order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Linq;

using DevExpress.XtraEditors;

using Obvetor.Geo.Common;

using Obvetor.MapaSTv3.Core.Info;
using Obvetor.MapaSTv3.Gui.Controls.Map.Config;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień wyglądu informacji o obiektach mapy.
    /// </summary>
    [ToolboxItem(false)]
    public class MapInfoSettingsPage : MapSettingsPage
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapInfoSettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mapSettings">
        /// Ustawienia mapy.
        /// </param>
        public MapInfoSettingsPage(MapConfig mapSettings)
            : base(mapSettings)
        {
            // Creates every control field that the Core methods use, so it must run before any of
            // those methods touch a control.
            InitializeComponent();
        }

        #endregion

        #region Metody (protected)

        /// <summary>
        /// Zdarzenie wywoływane podczas inicjalizacji odpowiednich elementów
        /// okna danymi użytkownika.
        /// </summary>
        protected override void InitializeCore()
        {
            // The base class's own initialisation runs before this page fills its lists.
            base.InitializeCore();

            // Font sizes are the HTML font sizes of the info text (1 to 7), colours are known colour names.
            string[] colorNames = Enum.GetNames(typeof(KnownColor));
            // Lists the font families installed on the running machine, so the choices can differ
            // from one machine to another.
            string[] fontNames = FontFamily.Families.Select(item => item.Name).ToArray();

            // The designer binds this lookup with DisplayMember "Name" and ValueMember "Value".
            // Load writes the enum as a long and Save reads it with Convert.ToInt64, so both sides
            // handle the selected value as a 64-bit number.
            cmbInfoKind.Properties.DataSource = EnumWrapper<InfoKind>.GetListByEnum();
            // AddRange appends to the items already present. The same name arrays are shared by
            // several combos, and each combo gets its own entries.
            cmbBackColorName.Properties.Items.AddRange(colorNames);
            cmbInfoKindHeaderFontName.Properties.Items.AddRange(fontNames);
            cmbInfoKindHeaderFontColorName.Properties.Items.AddRange(colorNames);
            cmbSectionNameFontName.Properties.Items.AddRange(fontNames);
            cmbSectionNameFontColorName.Properties.Items.AddRange(colorNames);
            cmbColumnsNamesFontName.Properties.Items.AddRange(fontNames);
            cmbColumnsNamesFontColorName.Properties.Items.AddRange(colorNames);
            cmbColumnsValuesFontName.Properties.Items.AddRange(fontNames);
            cmbColumnsValuesFontColorName.Properties.Items.AddRange(colorNames);
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            // The enum is cast to long so it matches the numeric value member that
            // SaveSettingsCore reads back.
            cmbInfoKind.EditValue = (long)MapSettings.Info.InfoKind;
            spinValuesDecimalDigits.EditValue = MapSettings.Info.ValuesDecimalDigits;
            // The colour combos use DisableTextEditor, so a user can only pick names from the
            // list.
            cmbBackColorName.EditValue = MapSettings.Info.BackColorName;

            // The seven controls must follow the parameter order of LoadAppearance. All four flags
            // are CheckEdit, so swapping two of them still compiles.
            LoadAppearance(MapSettings.Info.InfoKindHeaderAppearance, cmbInfoKindHeaderFontName, spinInfoKindHeaderFontSize, cmbInfoKindHeaderFontColorName, chckInfoKindHeaderIsBold, chckInfoKindHeaderIsItalic, chckInfoKindHeaderIsUnderline, chckInfoKindHeaderIsCentered);
            LoadAppearance(MapSettings.Info.SectionNameAppearance, cmbSectionNameFontName, spinSectionNameFontSize, cmbSectionNameFontColorName, chckSectionNameIsBold, chckSectionNameIsItalic, chckSectionNameIsUnderline, chckSectionNameIsCentered);
            LoadAppearance(MapSettings.Info.ColumnsNamesAppearance, cmbColumnsNamesFontName, spinColumnsNamesFontSize, cmbColumnsNamesFontColorName, chckColumnsNamesIsBold, chckColumnsNamesIsItalic, chckColumnsNamesIsUnderline, chckColumnsNamesIsCentered);
            LoadAppearance(MapSettings.Info.ColumnsValuesAppearance, cmbColumnsValuesFontName, spinColumnsValuesFontSize, cmbColumnsValuesFontColorName, chckColumnsValuesIsBold, chckColumnsValuesIsItalic, chckColumnsValuesIsUnderline, chckColumnsValuesIsCentered);
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // With no selection, EditValue is null, Convert.ToInt64 turns it into 0, and 0 is cast
            // to InfoKind without a check.
            MapSettings.Info.InfoKind = (InfoKind)Convert.ToInt64(cmbInfoKind.EditValue);
            // The designer limits this spin edit to whole numbers from 0 to 10.
            MapSettings.Info.ValuesDecimalDigits = Convert.ToInt32(spinValuesDecimalDigits.EditValue);
            // A null combo value becomes String.Empty through Convert.ToString.
            MapSettings.Info.BackColorName = Convert.ToString(cmbBackColorName.EditValue);

            // Each group passes its current appearance as the source and stores the returned
            // object back in the same property.
            MapSettings.Info.InfoKindHeaderAppearance = SaveAppearance(MapSettings.Info.InfoKindHeaderAppearance, cmbInfoKindHeaderFontName, spinInfoKindHeaderFontSize, cmbInfoKindHeaderFontColorName, chckInfoKindHeaderIsBold, chckInfoKindHeaderIsItalic, chckInfoKindHeaderIsUnderline, chckInfoKindHeaderIsCentered);
            MapSettings.Info.SectionNameAppearance = SaveAppearance(MapSettings.Info.SectionNameAppearance, cmbSectionNameFontName, spinSectionNameFontSize, cmbSectionNameFontColorName, chckSectionNameIsBold, chckSectionNameIsItalic, chckSectionNameIsUnderline, chckSectionNameIsCentered);
            MapSettings.Info.ColumnsNamesAppearance = SaveAppearance(MapSettings.Info.ColumnsNamesAppearance, cmbColumnsNamesFontName, spinColumnsNamesFontSize, cmbColumnsNamesFontColorName, chckColumnsNamesIsBold, chckColumnsNamesIsItalic, chckColumnsNamesIsUnderline, chckColumnsNamesIsCentered);
            MapSettings.Info.ColumnsValuesAppearance = SaveAppearance(MapSettings.Info.ColumnsValuesAppearance, cmbColumnsValuesFontName, spinColumnsValuesFontSize, cmbColumnsValuesFontColorName, chckColumnsValuesIsBold, chckColumnsValuesIsItalic, chckColumnsValuesIsUnderline, chckColumnsValuesIsCentered);
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            // Changes only the controls; MapSettings is updated only when SaveSettingsCore runs
            // afterwards.
            base.RestoreDefaultsCore();

            cmbInfoKind.EditValue = (long)InfoKind.Features;
            // 4 lies inside the spin edit's range of 0 to 10.
            spinValuesDecimalDigits.EditValue = 4;
            cmbBackColorName.EditValue = "White";

            // The defaults are built as InfoAppearance objects so they pass through the same
            // LoadAppearance path used on load. Sizes 3 and 2 fall inside the font size spin range
            // of 1 to 7.
            LoadAppearance(new InfoAppearance("Arial", 3, "DarkRed", true, false, false, false), cmbInfoKindHeaderFontName, spinInfoKindHeaderFontSize, cmbInfoKindHeaderFontColorName, chckInfoKindHeaderIsBold, chckInfoKindHeaderIsItalic, chckInfoKindHeaderIsUnderline, chckInfoKindHeaderIsCentered);
            LoadAppearance(new InfoAppearance("Arial", 2, "Red", true, false, false, false), cmbSectionNameFontName, spinSectionNameFontSize, cmbSectionNameFontColorName, chckSectionNameIsBold, chckSectionNameIsItalic, chckSectionNameIsUnderline, chckSectionNameIsCentered);
            LoadAppearance(new InfoAppearance("Arial", 2, "Black", false, false, false, false), cmbColumnsNamesFontName, spinColumnsNamesFontSize, cmbColumnsNamesFontColorName, chckColumnsNamesIsBold, chckColumnsNamesIsItalic, chckColumnsNamesIsUnderline, chckColumnsNamesIsCentered);
            LoadAppearance(new InfoAppearance("Arial", 2, "Black", true, false, false, false), cmbColumnsValuesFontName, spinColumnsValuesFontSize, cmbColumnsValuesFontColorName, chckColumnsValuesIsBold, chckColumnsValuesIsItalic, chckColumnsValuesIsUnderline, chckColumnsValuesIsCentered);
        }

        #endregion

        #region Metody (private)

        /// <summary>
        /// Copies the seven appearance properties into the given controls and does not read
        /// anything back. It is static and touches only the controls passed in. A null appearance
        /// throws when its first property is read.
        /// </summary>
        private static void LoadAppearance(InfoAppearance appearance, ComboBoxEdit fontName, SpinEdit fontSize,
            ComboBoxEdit fontColorName, CheckEdit isBold, CheckEdit isItalic, CheckEdit isUnderline, CheckEdit isCentered)
        {
            fontName.EditValue = appearance.FontName;
            fontSize.EditValue = appearance.FontSize;
            fontColorName.EditValue = appearance.FontColorName;
            isBold.Checked = appearance.IsBold;
            isItalic.Checked = appearance.IsItalic;
            isUnderline.Checked = appearance.IsUnderline;
            isCentered.Checked = appearance.IsCentered;
        }

        /// <summary>
        /// Reads the seven controls into the object returned by appearance.CloneDeep and returns
        /// that object, leaving the caller to assign it.
        /// </summary>
        private static InfoAppearance SaveAppearance(InfoAppearance appearance, ComboBoxEdit fontName, SpinEdit fontSize,
            ComboBoxEdit fontColorName, CheckEdit isBold, CheckEdit isItalic, CheckEdit isUnderline, CheckEdit isCentered)
        {
            // The edits go to a copy, which replaces the section's appearance, so the section
            // reports the change.
            InfoAppearance result = appearance.CloneDeep();

            result.FontName = Convert.ToString(fontName.EditValue);
            // The spin edit value is converted with Convert.ToInt32. The designer limits it to
            // whole numbers from 1 to 7.
            result.FontSize = Convert.ToInt32(fontSize.EditValue);
            result.FontColorName = Convert.ToString(fontColorName.EditValue);
            result.IsBold = isBold.Checked;
            result.IsItalic = isItalic.Checked;
            result.IsUnderline = isUnderline.Checked;
            result.IsCentered = isCentered.Checked;

            return result;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The lookup for the info kind, bound to the list from EnumWrapper in InitializeCore.
        /// </summary>
        private Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit cmbInfoKind;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinValuesDecimalDigits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBackColorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// The root group holds three single items and four groups. Each group holds seven items in
        /// the order font, size, colour, bold, italic, underline and centered.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInfoKindHeaderFontName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SpinEdit spinInfoKindHeaderFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInfoKindHeaderFontColorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit chckInfoKindHeaderIsBold;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit chckInfoKindHeaderIsItalic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit chckInfoKindHeaderIsUnderline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit chckInfoKindHeaderIsCentered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// The section name group, filled by the second LoadAppearance and SaveAppearance pair.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSectionNameFontName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SpinEdit spinSectionNameFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSectionNameFontColorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit chckSectionNameIsBold;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit chckSectionNameIsItalic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit chckSectionNameIsUnderline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.CheckEdit chckSectionNameIsCentered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        /// <summary>
        /// The column names group, filled by the third LoadAppearance and SaveAppearance pair.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbColumnsNamesFontName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SpinEdit spinColumnsNamesFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ComboBoxEdit cmbColumnsNamesFontColorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit chckColumnsNamesIsBold;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit chckColumnsNamesIsItalic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.CheckEdit chckColumnsNamesIsUnderline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.CheckEdit chckColumnsNamesIsCentered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        /// <summary>
        /// The column values group, filled by the fourth LoadAppearance and SaveAppearance pair.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.ComboBoxEdit cmbColumnsValuesFontName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.SpinEdit spinColumnsValuesFontSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.ComboBoxEdit cmbColumnsValuesFontColorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.CheckEdit chckColumnsValuesIsBold;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.CheckEdit chckColumnsValuesIsItalic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.CheckEdit chckColumnsValuesIsUnderline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraEditors.CheckEdit chckColumnsValuesIsCentered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, that is, on an explicit
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes in either case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls and wraps their setup in BeginInit and SuspendLayout, then EndInit
        /// and ResumeLayout(false), so layout is calculated once at the end. The check box items
        /// hide their layout text because each check edit shows its own caption. The font size
        /// spins are limited to 1–7 and the decimal digits spin to 0–10.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cmbInfoKind = new Obvetor.Geo.Gui.Controls.Editors.SimpleLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinValuesDecimalDigits = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbBackColorName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbInfoKindHeaderFontName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinInfoKindHeaderFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbInfoKindHeaderFontColorName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckInfoKindHeaderIsBold = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckInfoKindHeaderIsItalic = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckInfoKindHeaderIsUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckInfoKindHeaderIsCentered = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbSectionNameFontName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinSectionNameFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbSectionNameFontColorName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckSectionNameIsBold = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckSectionNameIsItalic = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckSectionNameIsUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckSectionNameIsCentered = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbColumnsNamesFontName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinColumnsNamesFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbColumnsNamesFontColorName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsNamesIsBold = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsNamesIsItalic = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsNamesIsUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsNamesIsCentered = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbColumnsValuesFontName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinColumnsValuesFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbColumnsValuesFontColorName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsValuesIsBold = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsValuesIsItalic = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsValuesIsUnderline = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chckColumnsValuesIsCentered = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinValuesDecimalDigits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKindHeaderFontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinInfoKindHeaderFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKindHeaderFontColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSectionNameFontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSectionNameFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSectionNameFontColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsNamesFontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColumnsNamesFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsNamesFontColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsValuesFontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColumnsValuesFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsValuesFontColorName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInfoKind
            // 
            this.cmbInfoKind.Location = new System.Drawing.Point(204, 2);
            this.cmbInfoKind.Name = "cmbInfoKind";
            this.cmbInfoKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInfoKind.Properties.DisplayMember = "Name";
            this.cmbInfoKind.Properties.NullText = "[wybierz wartość]";
            this.cmbInfoKind.Properties.ShowFooter = false;
            this.cmbInfoKind.Properties.ShowHeader = false;
            this.cmbInfoKind.Properties.ValueMember = "Value";
            this.cmbInfoKind.Size = new System.Drawing.Size(524, 20);
            this.cmbInfoKind.StyleController = this.layoutControl;
            this.cmbInfoKind.TabIndex = 0;
            // 
            // spinValuesDecimalDigits
            // 
            this.spinValuesDecimalDigits.Location = new System.Drawing.Point(204, 26);
            this.spinValuesDecimalDigits.Name = "spinValuesDecimalDigits";
            this.spinValuesDecimalDigits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinValuesDecimalDigits.Properties.IsFloatValue = false;
            this.spinValuesDecimalDigits.Properties.Mask.EditMask = "N00";
            this.spinValuesDecimalDigits.Properties.MaxValue = new decimal(10);
            this.spinValuesDecimalDigits.Properties.MinValue = new decimal(0);
            this.spinValuesDecimalDigits.Size = new System.Drawing.Size(524, 20);
            this.spinValuesDecimalDigits.StyleController = this.layoutControl;
            this.spinValuesDecimalDigits.TabIndex = 1;
            // 
            // cmbBackColorName
            // 
            this.cmbBackColorName.Location = new System.Drawing.Point(204, 50);
            this.cmbBackColorName.Name = "cmbBackColorName";
            this.cmbBackColorName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBackColorName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBackColorName.Size = new System.Drawing.Size(524, 20);
            this.cmbBackColorName.StyleController = this.layoutControl;
            this.cmbBackColorName.TabIndex = 2;
            // 
            // cmbInfoKindHeaderFontName
            // 
            this.cmbInfoKindHeaderFontName.Location = new System.Drawing.Point(204, 99);
            this.cmbInfoKindHeaderFontName.Name = "cmbInfoKindHeaderFontName";
            this.cmbInfoKindHeaderFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInfoKindHeaderFontName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbInfoKindHeaderFontName.Size = new System.Drawing.Size(524, 20);
            this.cmbInfoKindHeaderFontName.StyleController = this.layoutControl;
            this.cmbInfoKindHeaderFontName.TabIndex = 3;
            // 
            // spinInfoKindHeaderFontSize
            // 
            this.spinInfoKindHeaderFontSize.Location = new System.Drawing.Point(204, 123);
            this.spinInfoKindHeaderFontSize.Name = "spinInfoKindHeaderFontSize";
            this.spinInfoKindHeaderFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinInfoKindHeaderFontSize.Properties.IsFloatValue = false;
            this.spinInfoKindHeaderFontSize.Properties.Mask.EditMask = "N00";
            this.spinInfoKindHeaderFontSize.Properties.MaxValue = new decimal(7);
            this.spinInfoKindHeaderFontSize.Properties.MinValue = new decimal(1);
            this.spinInfoKindHeaderFontSize.Size = new System.Drawing.Size(524, 20);
            this.spinInfoKindHeaderFontSize.StyleController = this.layoutControl;
            this.spinInfoKindHeaderFontSize.TabIndex = 4;
            // 
            // cmbInfoKindHeaderFontColorName
            // 
            this.cmbInfoKindHeaderFontColorName.Location = new System.Drawing.Point(204, 147);
            this.cmbInfoKindHeaderFontColorName.Name = "cmbInfoKindHeaderFontColorName";
            this.cmbInfoKindHeaderFontColorName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInfoKindHeaderFontColorName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbInfoKindHeaderFontColorName.Size = new System.Drawing.Size(524, 20);
            this.cmbInfoKindHeaderFontColorName.StyleController = this.layoutControl;
            this.cmbInfoKindHeaderFontColorName.TabIndex = 5;
            // 
            // chckInfoKindHeaderIsBold
            // 
            this.chckInfoKindHeaderIsBold.Location = new System.Drawing.Point(12, 171);
            this.chckInfoKindHeaderIsBold.Name = "chckInfoKindHeaderIsBold";
            this.chckInfoKindHeaderIsBold.Properties.Caption = "Pogrubienie";
            this.chckInfoKindHeaderIsBold.Size = new System.Drawing.Size(716, 19);
            this.chckInfoKindHeaderIsBold.StyleController = this.layoutControl;
            this.chckInfoKindHeaderIsBold.TabIndex = 6;
            // 
            // chckInfoKindHeaderIsItalic
            // 
            this.chckInfoKindHeaderIsItalic.Location = new System.Drawing.Point(12, 194);
            this.chckInfoKindHeaderIsItalic.Name = "chckInfoKindHeaderIsItalic";
            this.chckInfoKindHeaderIsItalic.Properties.Caption = "Kursywa";
            this.chckInfoKindHeaderIsItalic.Size = new System.Drawing.Size(716, 19);
            this.chckInfoKindHeaderIsItalic.StyleController = this.layoutControl;
            this.chckInfoKindHeaderIsItalic.TabIndex = 7;
            // 
            // chckInfoKindHeaderIsUnderline
            // 
            this.chckInfoKindHeaderIsUnderline.Location = new System.Drawing.Point(12, 217);
            this.chckInfoKindHeaderIsUnderline.Name = "chckInfoKindHeaderIsUnderline";
            this.chckInfoKindHeaderIsUnderline.Properties.Caption = "Podkreślenie";
            this.chckInfoKindHeaderIsUnderline.Size = new System.Drawing.Size(716, 19);
            this.chckInfoKindHeaderIsUnderline.StyleController = this.layoutControl;
            this.chckInfoKindHeaderIsUnderline.TabIndex = 8;
            // 
            // chckInfoKindHeaderIsCentered
            // 
            this.chckInfoKindHeaderIsCentered.Location = new System.Drawing.Point(12, 240);
            this.chckInfoKindHeaderIsCentered.Name = "chckInfoKindHeaderIsCentered";
            this.chckInfoKindHeaderIsCentered.Properties.Caption = "Wyśrodkowanie";
            this.chckInfoKindHeaderIsCentered.Size = new System.Drawing.Size(716, 19);
            this.chckInfoKindHeaderIsCentered.StyleController = this.layoutControl;
            this.chckInfoKindHeaderIsCentered.TabIndex = 9;
            // 
            // cmbSectionNameFontName
            // 
            this.cmbSectionNameFontName.Location = new System.Drawing.Point(204, 288);
            this.cmbSectionNameFontName.Name = "cmbSectionNameFontName";
            this.cmbSectionNameFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSectionNameFontName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSectionNameFontName.Size = new System.Drawing.Size(524, 20);
            this.cmbSectionNameFontName.StyleController = this.layoutControl;
            this.cmbSectionNameFontName.TabIndex = 10;
            // 
            // spinSectionNameFontSize
            // 
            this.spinSectionNameFontSize.Location = new System.Drawing.Point(204, 312);
            this.spinSectionNameFontSize.Name = "spinSectionNameFontSize";
            this.spinSectionNameFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSectionNameFontSize.Properties.IsFloatValue = false;
            this.spinSectionNameFontSize.Properties.Mask.EditMask = "N00";
            this.spinSectionNameFontSize.Properties.MaxValue = new decimal(7);
            this.spinSectionNameFontSize.Properties.MinValue = new decimal(1);
            this.spinSectionNameFontSize.Size = new System.Drawing.Size(524, 20);
            this.spinSectionNameFontSize.StyleController = this.layoutControl;
            this.spinSectionNameFontSize.TabIndex = 11;
            // 
            // cmbSectionNameFontColorName
            // 
            this.cmbSectionNameFontColorName.Location = new System.Drawing.Point(204, 336);
            this.cmbSectionNameFontColorName.Name = "cmbSectionNameFontColorName";
            this.cmbSectionNameFontColorName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSectionNameFontColorName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSectionNameFontColorName.Size = new System.Drawing.Size(524, 20);
            this.cmbSectionNameFontColorName.StyleController = this.layoutControl;
            this.cmbSectionNameFontColorName.TabIndex = 12;
            // 
            // chckSectionNameIsBold
            // 
            this.chckSectionNameIsBold.Location = new System.Drawing.Point(12, 360);
            this.chckSectionNameIsBold.Name = "chckSectionNameIsBold";
            this.chckSectionNameIsBold.Properties.Caption = "Pogrubienie";
            this.chckSectionNameIsBold.Size = new System.Drawing.Size(716, 19);
            this.chckSectionNameIsBold.StyleController = this.layoutControl;
            this.chckSectionNameIsBold.TabIndex = 13;
            // 
            // chckSectionNameIsItalic
            // 
            this.chckSectionNameIsItalic.Location = new System.Drawing.Point(12, 383);
            this.chckSectionNameIsItalic.Name = "chckSectionNameIsItalic";
            this.chckSectionNameIsItalic.Properties.Caption = "Kursywa";
            this.chckSectionNameIsItalic.Size = new System.Drawing.Size(716, 19);
            this.chckSectionNameIsItalic.StyleController = this.layoutControl;
            this.chckSectionNameIsItalic.TabIndex = 14;
            // 
            // chckSectionNameIsUnderline
            // 
            this.chckSectionNameIsUnderline.Location = new System.Drawing.Point(12, 406);
            this.chckSectionNameIsUnderline.Name = "chckSectionNameIsUnderline";
            this.chckSectionNameIsUnderline.Properties.Caption = "Podkreślenie";
            this.chckSectionNameIsUnderline.Size = new System.Drawing.Size(716, 19);
            this.chckSectionNameIsUnderline.StyleController = this.layoutControl;
            this.chckSectionNameIsUnderline.TabIndex = 15;
            // 
            // chckSectionNameIsCentered
            // 
            this.chckSectionNameIsCentered.Location = new System.Drawing.Point(12, 429);
            this.chckSectionNameIsCentered.Name = "chckSectionNameIsCentered";
            this.chckSectionNameIsCentered.Properties.Caption = "Wyśrodkowanie";
            this.chckSectionNameIsCentered.Size = new System.Drawing.Size(716, 19);
            this.chckSectionNameIsCentered.StyleController = this.layoutControl;
            this.chckSectionNameIsCentered.TabIndex = 16;
            // 
            // cmbColumnsNamesFontName
            // 
            this.cmbColumnsNamesFontName.Location = new System.Drawing.Point(204, 477);
            this.cmbColumnsNamesFontName.Name = "cmbColumnsNamesFontName";
            this.cmbColumnsNamesFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColumnsNamesFontName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColumnsNamesFontName.Size = new System.Drawing.Size(524, 20);
            this.cmbColumnsNamesFontName.StyleController = this.layoutControl;
            this.cmbColumnsNamesFontName.TabIndex = 17;
            // 
            // spinColumnsNamesFontSize
            // 
            this.spinColumnsNamesFontSize.Location = new System.Drawing.Point(204, 501);
            this.spinColumnsNamesFontSize.Name = "spinColumnsNamesFontSize";
            this.spinColumnsNamesFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinColumnsNamesFontSize.Properties.IsFloatValue = false;
            this.spinColumnsNamesFontSize.Properties.Mask.EditMask = "N00";
            this.spinColumnsNamesFontSize.Properties.MaxValue = new decimal(7);
            this.spinColumnsNamesFontSize.Properties.MinValue = new decimal(1);
            this.spinColumnsNamesFontSize.Size = new System.Drawing.Size(524, 20);
            this.spinColumnsNamesFontSize.StyleController = this.layoutControl;
            this.spinColumnsNamesFontSize.TabIndex = 18;
            // 
            // cmbColumnsNamesFontColorName
            // 
            this.cmbColumnsNamesFontColorName.Location = new System.Drawing.Point(204, 525);
            this.cmbColumnsNamesFontColorName.Name = "cmbColumnsNamesFontColorName";
            this.cmbColumnsNamesFontColorName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColumnsNamesFontColorName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColumnsNamesFontColorName.Size = new System.Drawing.Size(524, 20);
            this.cmbColumnsNamesFontColorName.StyleController = this.layoutControl;
            this.cmbColumnsNamesFontColorName.TabIndex = 19;
            // 
            // chckColumnsNamesIsBold
            // 
            this.chckColumnsNamesIsBold.Location = new System.Drawing.Point(12, 549);
            this.chckColumnsNamesIsBold.Name = "chckColumnsNamesIsBold";
            this.chckColumnsNamesIsBold.Properties.Caption = "Pogrubienie";
            this.chckColumnsNamesIsBold.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsNamesIsBold.StyleController = this.layoutControl;
            this.chckColumnsNamesIsBold.TabIndex = 20;
            // 
            // chckColumnsNamesIsItalic
            // 
            this.chckColumnsNamesIsItalic.Location = new System.Drawing.Point(12, 572);
            this.chckColumnsNamesIsItalic.Name = "chckColumnsNamesIsItalic";
            this.chckColumnsNamesIsItalic.Properties.Caption = "Kursywa";
            this.chckColumnsNamesIsItalic.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsNamesIsItalic.StyleController = this.layoutControl;
            this.chckColumnsNamesIsItalic.TabIndex = 21;
            // 
            // chckColumnsNamesIsUnderline
            // 
            this.chckColumnsNamesIsUnderline.Location = new System.Drawing.Point(12, 595);
            this.chckColumnsNamesIsUnderline.Name = "chckColumnsNamesIsUnderline";
            this.chckColumnsNamesIsUnderline.Properties.Caption = "Podkreślenie";
            this.chckColumnsNamesIsUnderline.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsNamesIsUnderline.StyleController = this.layoutControl;
            this.chckColumnsNamesIsUnderline.TabIndex = 22;
            // 
            // chckColumnsNamesIsCentered
            // 
            this.chckColumnsNamesIsCentered.Location = new System.Drawing.Point(12, 618);
            this.chckColumnsNamesIsCentered.Name = "chckColumnsNamesIsCentered";
            this.chckColumnsNamesIsCentered.Properties.Caption = "Wyśrodkowanie";
            this.chckColumnsNamesIsCentered.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsNamesIsCentered.StyleController = this.layoutControl;
            this.chckColumnsNamesIsCentered.TabIndex = 23;
            // 
            // cmbColumnsValuesFontName
            // 
            this.cmbColumnsValuesFontName.Location = new System.Drawing.Point(204, 666);
            this.cmbColumnsValuesFontName.Name = "cmbColumnsValuesFontName";
            this.cmbColumnsValuesFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColumnsValuesFontName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColumnsValuesFontName.Size = new System.Drawing.Size(524, 20);
            this.cmbColumnsValuesFontName.StyleController = this.layoutControl;
            this.cmbColumnsValuesFontName.TabIndex = 24;
            // 
            // spinColumnsValuesFontSize
            // 
            this.spinColumnsValuesFontSize.Location = new System.Drawing.Point(204, 690);
            this.spinColumnsValuesFontSize.Name = "spinColumnsValuesFontSize";
            this.spinColumnsValuesFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinColumnsValuesFontSize.Properties.IsFloatValue = false;
            this.spinColumnsValuesFontSize.Properties.Mask.EditMask = "N00";
            this.spinColumnsValuesFontSize.Properties.MaxValue = new decimal(7);
            this.spinColumnsValuesFontSize.Properties.MinValue = new decimal(1);
            this.spinColumnsValuesFontSize.Size = new System.Drawing.Size(524, 20);
            this.spinColumnsValuesFontSize.StyleController = this.layoutControl;
            this.spinColumnsValuesFontSize.TabIndex = 25;
            // 
            // cmbColumnsValuesFontColorName
            // 
            this.cmbColumnsValuesFontColorName.Location = new System.Drawing.Point(204, 714);
            this.cmbColumnsValuesFontColorName.Name = "cmbColumnsValuesFontColorName";
            this.cmbColumnsValuesFontColorName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbColumnsValuesFontColorName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbColumnsValuesFontColorName.Size = new System.Drawing.Size(524, 20);
            this.cmbColumnsValuesFontColorName.StyleController = this.layoutControl;
            this.cmbColumnsValuesFontColorName.TabIndex = 26;
            // 
            // chckColumnsValuesIsBold
            // 
            this.chckColumnsValuesIsBold.Location = new System.Drawing.Point(12, 738);
            this.chckColumnsValuesIsBold.Name = "chckColumnsValuesIsBold";
            this.chckColumnsValuesIsBold.Properties.Caption = "Pogrubienie";
            this.chckColumnsValuesIsBold.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsValuesIsBold.StyleController = this.layoutControl;
            this.chckColumnsValuesIsBold.TabIndex = 27;
            // 
            // chckColumnsValuesIsItalic
            // 
            this.chckColumnsValuesIsItalic.Location = new System.Drawing.Point(12, 761);
            this.chckColumnsValuesIsItalic.Name = "chckColumnsValuesIsItalic";
            this.chckColumnsValuesIsItalic.Properties.Caption = "Kursywa";
            this.chckColumnsValuesIsItalic.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsValuesIsItalic.StyleController = this.layoutControl;
            this.chckColumnsValuesIsItalic.TabIndex = 28;
            // 
            // chckColumnsValuesIsUnderline
            // 
            this.chckColumnsValuesIsUnderline.Location = new System.Drawing.Point(12, 784);
            this.chckColumnsValuesIsUnderline.Name = "chckColumnsValuesIsUnderline";
            this.chckColumnsValuesIsUnderline.Properties.Caption = "Podkreślenie";
            this.chckColumnsValuesIsUnderline.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsValuesIsUnderline.StyleController = this.layoutControl;
            this.chckColumnsValuesIsUnderline.TabIndex = 29;
            // 
            // chckColumnsValuesIsCentered
            // 
            this.chckColumnsValuesIsCentered.Location = new System.Drawing.Point(12, 807);
            this.chckColumnsValuesIsCentered.Name = "chckColumnsValuesIsCentered";
            this.chckColumnsValuesIsCentered.Properties.Caption = "Wyśrodkowanie";
            this.chckColumnsValuesIsCentered.Size = new System.Drawing.Size(716, 19);
            this.chckColumnsValuesIsCentered.StyleController = this.layoutControl;
            this.chckColumnsValuesIsCentered.TabIndex = 30;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbInfoKind);
            this.layoutControl.Controls.Add(this.spinValuesDecimalDigits);
            this.layoutControl.Controls.Add(this.cmbBackColorName);
            this.layoutControl.Controls.Add(this.cmbInfoKindHeaderFontName);
            this.layoutControl.Controls.Add(this.spinInfoKindHeaderFontSize);
            this.layoutControl.Controls.Add(this.cmbInfoKindHeaderFontColorName);
            this.layoutControl.Controls.Add(this.chckInfoKindHeaderIsBold);
            this.layoutControl.Controls.Add(this.chckInfoKindHeaderIsItalic);
            this.layoutControl.Controls.Add(this.chckInfoKindHeaderIsUnderline);
            this.layoutControl.Controls.Add(this.chckInfoKindHeaderIsCentered);
            this.layoutControl.Controls.Add(this.cmbSectionNameFontName);
            this.layoutControl.Controls.Add(this.spinSectionNameFontSize);
            this.layoutControl.Controls.Add(this.cmbSectionNameFontColorName);
            this.layoutControl.Controls.Add(this.chckSectionNameIsBold);
            this.layoutControl.Controls.Add(this.chckSectionNameIsItalic);
            this.layoutControl.Controls.Add(this.chckSectionNameIsUnderline);
            this.layoutControl.Controls.Add(this.chckSectionNameIsCentered);
            this.layoutControl.Controls.Add(this.cmbColumnsNamesFontName);
            this.layoutControl.Controls.Add(this.spinColumnsNamesFontSize);
            this.layoutControl.Controls.Add(this.cmbColumnsNamesFontColorName);
            this.layoutControl.Controls.Add(this.chckColumnsNamesIsBold);
            this.layoutControl.Controls.Add(this.chckColumnsNamesIsItalic);
            this.layoutControl.Controls.Add(this.chckColumnsNamesIsUnderline);
            this.layoutControl.Controls.Add(this.chckColumnsNamesIsCentered);
            this.layoutControl.Controls.Add(this.cmbColumnsValuesFontName);
            this.layoutControl.Controls.Add(this.spinColumnsValuesFontSize);
            this.layoutControl.Controls.Add(this.cmbColumnsValuesFontColorName);
            this.layoutControl.Controls.Add(this.chckColumnsValuesIsBold);
            this.layoutControl.Controls.Add(this.chckColumnsValuesIsItalic);
            this.layoutControl.Controls.Add(this.chckColumnsValuesIsUnderline);
            this.layoutControl.Controls.Add(this.chckColumnsValuesIsCentered);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Nagłówek rodzaju informacji";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Nagłówek rodzaju informacji";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Nazwa sekcji";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 261);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Text = "Nazwa sekcji";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Nazwy kolumn";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 450);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Text = "Nazwy kolumn";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Wartości kolumn";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 639);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Text = "Wartości kolumn";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbInfoKind;
            this.layoutControlItem1.CustomizationFormText = "Rodzaj informacji";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Rodzaj informacji";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spinValuesDecimalDigits;
            this.layoutControlItem2.CustomizationFormText = "Liczba miejsc po przecinku";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Liczba miejsc po przecinku";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbBackColorName;
            this.layoutControlItem3.CustomizationFormText = "Kolor tła";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Kolor tła";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbInfoKindHeaderFontName;
            this.layoutControlItem4.CustomizationFormText = "Czcionka";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 97);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem4.Text = "Czcionka";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinInfoKindHeaderFontSize;
            this.layoutControlItem5.CustomizationFormText = "Rozmiar czcionki";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem5.Text = "Rozmiar czcionki";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbInfoKindHeaderFontColorName;
            this.layoutControlItem6.CustomizationFormText = "Kolor czcionki";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem6.Text = "Kolor czcionki";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.chckInfoKindHeaderIsBold;
            this.layoutControlItem7.CustomizationFormText = "Pogrubienie";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem7.Text = "Pogrubienie";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chckInfoKindHeaderIsItalic;
            this.layoutControlItem8.CustomizationFormText = "Kursywa";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem8.Text = "Kursywa";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chckInfoKindHeaderIsUnderline;
            this.layoutControlItem9.CustomizationFormText = "Podkreślenie";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 215);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem9.Text = "Podkreślenie";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.chckInfoKindHeaderIsCentered;
            this.layoutControlItem10.CustomizationFormText = "Wyśrodkowanie";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 238);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem10.Text = "Wyśrodkowanie";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmbSectionNameFontName;
            this.layoutControlItem11.CustomizationFormText = "Czcionka";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 286);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem11.Text = "Czcionka";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.spinSectionNameFontSize;
            this.layoutControlItem12.CustomizationFormText = "Rozmiar czcionki";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 310);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem12.Text = "Rozmiar czcionki";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cmbSectionNameFontColorName;
            this.layoutControlItem13.CustomizationFormText = "Kolor czcionki";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 334);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem13.Text = "Kolor czcionki";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chckSectionNameIsBold;
            this.layoutControlItem14.CustomizationFormText = "Pogrubienie";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 358);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem14.Text = "Pogrubienie";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.chckSectionNameIsItalic;
            this.layoutControlItem15.CustomizationFormText = "Kursywa";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 381);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem15.Text = "Kursywa";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chckSectionNameIsUnderline;
            this.layoutControlItem16.CustomizationFormText = "Podkreślenie";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 404);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem16.Text = "Podkreślenie";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.chckSectionNameIsCentered;
            this.layoutControlItem17.CustomizationFormText = "Wyśrodkowanie";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 427);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem17.Text = "Wyśrodkowanie";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.cmbColumnsNamesFontName;
            this.layoutControlItem18.CustomizationFormText = "Czcionka";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 475);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem18.Text = "Czcionka";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.spinColumnsNamesFontSize;
            this.layoutControlItem19.CustomizationFormText = "Rozmiar czcionki";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 499);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem19.Text = "Rozmiar czcionki";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.cmbColumnsNamesFontColorName;
            this.layoutControlItem20.CustomizationFormText = "Kolor czcionki";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 523);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem20.Text = "Kolor czcionki";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.chckColumnsNamesIsBold;
            this.layoutControlItem21.CustomizationFormText = "Pogrubienie";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 547);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem21.Text = "Pogrubienie";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chckColumnsNamesIsItalic;
            this.layoutControlItem22.CustomizationFormText = "Kursywa";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 570);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem22.Text = "Kursywa";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.chckColumnsNamesIsUnderline;
            this.layoutControlItem23.CustomizationFormText = "Podkreślenie";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 593);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem23.Text = "Podkreślenie";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.chckColumnsNamesIsCentered;
            this.layoutControlItem24.CustomizationFormText = "Wyśrodkowanie";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 616);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem24.Text = "Wyśrodkowanie";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.cmbColumnsValuesFontName;
            this.layoutControlItem25.CustomizationFormText = "Czcionka";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 664);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem25.Text = "Czcionka";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.spinColumnsValuesFontSize;
            this.layoutControlItem26.CustomizationFormText = "Rozmiar czcionki";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 688);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem26.Text = "Rozmiar czcionki";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.cmbColumnsValuesFontColorName;
            this.layoutControlItem27.CustomizationFormText = "Kolor czcionki";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 712);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem27.Text = "Kolor czcionki";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.chckColumnsValuesIsBold;
            this.layoutControlItem28.CustomizationFormText = "Pogrubienie";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 736);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem28.Text = "Pogrubienie";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextToControlDistance = 0;
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.chckColumnsValuesIsItalic;
            this.layoutControlItem29.CustomizationFormText = "Kursywa";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 759);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem29.Text = "Kursywa";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextToControlDistance = 0;
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.chckColumnsValuesIsUnderline;
            this.layoutControlItem30.CustomizationFormText = "Podkreślenie";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 782);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem30.Text = "Podkreślenie";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextToControlDistance = 0;
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.chckColumnsValuesIsCentered;
            this.layoutControlItem31.CustomizationFormText = "Wyśrodkowanie";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 805);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(740, 23);
            this.layoutControlItem31.Text = "Wyśrodkowanie";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextToControlDistance = 0;
            this.layoutControlItem31.TextVisible = false;
            // 
            // MapInfoSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapInfoSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinValuesDecimalDigits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKindHeaderFontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinInfoKindHeaderFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInfoKindHeaderFontColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSectionNameFontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSectionNameFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSectionNameFontColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsNamesFontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColumnsNamesFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsNamesFontColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsValuesFontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinColumnsValuesFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColumnsValuesFontColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
