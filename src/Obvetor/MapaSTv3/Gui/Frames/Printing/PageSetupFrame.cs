/*
 * Lets the user edit the page part of a printing configuration in a dialog frame. Assigning
 * PrintingConfig loads the page settings into the editors through BindData. BindData also asks the
 * system for the paper sizes of the configured printer. Accepting the frame copies the editor
 * values back into the same page settings object, while any other action leaves it untouched.
 * PrintingConfig therefore has to be set before the frame is accepted, or nothing is saved.
 * InitializeComponent builds the editors and their layout in code, with two small helpers for the
 * margin spinners and the labelled layout rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Obvetor.Geo.Common.Printing;
using Obvetor.MapaSTv3.Core.Printing;
using Obvetor.MapaSTv3.Gui.Frames.Common;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Printing
{
    /// <summary>
    /// Edits the page of a printing configuration: the paper (one of the sizes the configured
    /// printer offers), the orientation, the margins in millimetres and the page colour. The
    /// edits are written to the configuration's page settings when the frame is accepted.
    /// </summary>
    public class PageSetupFrame : GeoFrame
    {
        #region Fields

        /// <summary>
        /// The configuration being edited. BindData reads it and ExecuteActionCore writes it; while
        /// it is null there is nothing to load or save.
        /// </summary>
        private IPrintingConfig printingConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private ImageComboBoxEdit cmbPaperSize;
        private RadioGroup rgOrientation;
        private SpinEdit spnMarginTop;
        private SpinEdit spnMarginBottom;
        private SpinEdit spnMarginLeft;
        private SpinEdit spnMarginRight;
        private ColorEdit colPageColor;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;

        #endregion

        #region Constructor

        public PageSetupFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // The radio items carry the enum values themselves, so rgOrientation.EditValue holds a
            // GeoPageOrientation that ExecuteActionCore can cast directly.
            rgOrientation.Properties.Items.Add(new RadioGroupItem(GeoPageOrientation.Vertical, "Pionowa"));
            rgOrientation.Properties.Items.Add(new RadioGroupItem(GeoPageOrientation.Horizontal, "Pozioma"));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting a non-null configuration reloads every editor from its page settings. Setting
        /// null only clears the reference, and the editors keep showing their previous values.
        /// </summary>
        public IPrintingConfig PrintingConfig
        {
            get { return printingConfig; }
            set
            {
                printingConfig = value;
                if (printingConfig != null)
                {
                    BindData();
                }
            }
        }

        #endregion

        #region Overrides

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            // The page settings change only on accept, so a cancelled dialog leaves them as they
            // were.
            if (action == GeoFrameAction.Accept && printingConfig != null)
            {
                IPageConfig pageConfig = printingConfig.PageConfig;
                // The type test keeps the previous paper when the combo holds no GeoPageSize, for
                // example when its value is null.
                if (cmbPaperSize.EditValue is GeoPageSize)
                {
                    pageConfig.PaperSize = (GeoPageSize)cmbPaperSize.EditValue;
                }
                pageConfig.PageOrientation = (GeoPageOrientation)rgOrientation.EditValue;
                // The spinners hold the millimetre values that BindData filled from Millimeter, as
                // decimals. They are passed here as doubles in the order top, bottom, left, right.
                pageConfig.Margins = new GeoMargins((double)spnMarginTop.Value, (double)spnMarginBottom.Value,
                    (double)spnMarginLeft.Value, (double)spnMarginRight.Value);
                pageConfig.PageColor = colPageColor.Color;
            }
            // The base handling runs for every action, after any accepted values have been
            // written.
            base.ExecuteActionCore(action);
        }

        #endregion

        #region Private methods

        private void BindData()
        {
            IPageConfig pageConfig = printingConfig.PageConfig;

            // The list holds the papers of the configured printer (an empty name is the default
            // printer); the page's own paper is kept in it even when the printer does not offer it.
            cmbPaperSize.Properties.Items.Clear();
            // The items are rebuilt on every bind, so repeated assignments of PrintingConfig do
            // not pile up papers.
            foreach (GeoPageSize paperSize in GetPrinterPaperSizes(printingConfig.PrinterConfig.PrinterName))
            {
                cmbPaperSize.Properties.Items.Add(new ImageComboBoxItem(paperSize.Name, paperSize, -1));
            }
            // The current paper is matched by name only. For example, a page whose paper is named
            // A4 selects the printer's A4 entry even if the stored dimensions differ. If a printer
            // lists a name twice, the first match wins.
            GeoPageSize currentPaperSize = cmbPaperSize.Properties.Items.Cast<ImageComboBoxItem>()
                .Select(item => (GeoPageSize)item.Value)
                .FirstOrDefault(item => item.Name == pageConfig.PaperSize.Name);
            // Appending the page's paper keeps the selection valid, so accepting without touching
            // the combo writes the same paper back.
            if (currentPaperSize == null)
            {
                currentPaperSize = pageConfig.PaperSize;
                cmbPaperSize.Properties.Items.Add(new ImageComboBoxItem(currentPaperSize.Name, currentPaperSize, -1));
            }
            cmbPaperSize.EditValue = currentPaperSize;

            rgOrientation.EditValue = pageConfig.PageOrientation;
            // Margins are shown in millimetres, and the spinners allow fractional values from 0 to
            // 100 (see CreateMarginEdit).
            spnMarginTop.Value = (decimal)pageConfig.Margins.Top.Millimeter;
            spnMarginBottom.Value = (decimal)pageConfig.Margins.Bottom.Millimeter;
            spnMarginLeft.Value = (decimal)pageConfig.Margins.Left.Millimeter;
            spnMarginRight.Value = (decimal)pageConfig.Margins.Right.Millimeter;
            colPageColor.Color = pageConfig.PageColor;
        }

        /// <summary>
        /// Returns the paper sizes of the named printer, or of the default printer when the name is
        /// null or empty. Each size is converted through FromDisplay from the PaperSize name, width
        /// and height, which System.Drawing.Printing gives in hundredths of an inch. Any exception
        /// while the printer is read yields an empty array.
        /// </summary>
        private static GeoPageSize[] GetPrinterPaperSizes(string printerName)
        {
            try
            {
                PrinterSettings printerSettings = new PrinterSettings();
                if (!String.IsNullOrEmpty(printerName))
                {
                    printerSettings.PrinterName = printerName;
                }

                return printerSettings.PaperSizes.Cast<PaperSize>()
                    .Select(paper => GeoPageSize.FromDisplay(paper.PaperName, paper.Width, paper.Height))
                    .ToArray();
            }
            catch
            {
                // Without a usable printer only the page's own paper is offered.
                return new GeoPageSize[0];
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one margin spinner at the shared x position, with fractional values limited to
        /// 0–100. Only the y position and tab order vary: the spinners run top, bottom, left,
        /// right, 24 pixels apart.
        /// </summary>
        private static SpinEdit CreateMarginEdit(string name, int y, int tabIndex)
        {
            SpinEdit spinEdit = new SpinEdit();
            spinEdit.Location = new Point(96, y);
            spinEdit.Name = name;
            spinEdit.Properties.IsFloatValue = true;
            spinEdit.Properties.MinValue = 0;
            spinEdit.Properties.MaxValue = 100;
            spinEdit.Size = new Size(198, 20);
            spinEdit.TabIndex = tabIndex;
            return spinEdit;
        }

        /// <summary>
        /// Builds a labelled layout row at the given y and height that spans the group width, where
        /// 292 is 300 minus the 4-pixel padding on each side.
        /// </summary>
        private static LayoutControlItem CreateLayoutItem(Control control, string name, string text, int y, int height)
        {
            LayoutControlItem layoutControlItem = new LayoutControlItem();
            layoutControlItem.Control = control;
            layoutControlItem.Location = new Point(0, y);
            layoutControlItem.Name = name;
            layoutControlItem.Size = new Size(292, height);
            layoutControlItem.Text = text;
            layoutControlItem.TextSize = new Size(86, 13);
            return layoutControlItem;
        }

        /// <summary>
        /// The rows stack without gaps, each y being the previous y plus the previous height
        /// (0+24=24, 24+30=54, and so on up to 150+28=178). With 4+4 padding, that fills the
        /// 186-pixel panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.cmbPaperSize = new ImageComboBoxEdit();
            this.rgOrientation = new RadioGroup();
            this.spnMarginTop = CreateMarginEdit("spnMarginTop", 60, 3);
            this.spnMarginBottom = CreateMarginEdit("spnMarginBottom", 84, 4);
            this.spnMarginLeft = CreateMarginEdit("spnMarginLeft", 108, 5);
            this.spnMarginRight = CreateMarginEdit("spnMarginRight", 132, 6);
            this.colPageColor = new ColorEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(300, 186);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbPaperSize);
            this.layoutControl.Controls.Add(this.rgOrientation);
            this.layoutControl.Controls.Add(this.spnMarginTop);
            this.layoutControl.Controls.Add(this.spnMarginBottom);
            this.layoutControl.Controls.Add(this.spnMarginLeft);
            this.layoutControl.Controls.Add(this.spnMarginRight);
            this.layoutControl.Controls.Add(this.colPageColor);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(300, 186);
            this.layoutControl.TabIndex = 0;
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.Location = new Point(96, 6);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new Size(198, 20);
            this.cmbPaperSize.TabIndex = 1;
            // 
            // rgOrientation
            // 
            this.rgOrientation.Location = new Point(96, 30);
            this.rgOrientation.Name = "rgOrientation";
            this.rgOrientation.Size = new Size(198, 26);
            this.rgOrientation.TabIndex = 2;
            // 
            // colPageColor
            // 
            this.colPageColor.Location = new Point(96, 156);
            this.colPageColor.Name = "colPageColor";
            this.colPageColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colPageColor.Size = new Size(198, 20);
            this.colPageColor.TabIndex = 7;
            // 
            // layoutControlItems
            // 
            this.layoutControlItem1 = CreateLayoutItem(this.cmbPaperSize, "layoutControlItem1", "Rozmiar papieru", 0, 24);
            this.layoutControlItem2 = CreateLayoutItem(this.rgOrientation, "layoutControlItem2", "Orientacja", 24, 30);
            this.layoutControlItem3 = CreateLayoutItem(this.spnMarginTop, "layoutControlItem3", "Margines górny", 54, 24);
            this.layoutControlItem4 = CreateLayoutItem(this.spnMarginBottom, "layoutControlItem4", "Margines dolny", 78, 24);
            this.layoutControlItem5 = CreateLayoutItem(this.spnMarginLeft, "layoutControlItem5", "Margines lewy", 102, 24);
            this.layoutControlItem6 = CreateLayoutItem(this.spnMarginRight, "layoutControlItem6", "Margines prawy", 126, 24);
            this.layoutControlItem7 = CreateLayoutItem(this.colPageColor, "layoutControlItem7", "Kolor strony", 150, 28);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new Size(300, 186);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // PageSetupFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Ustawienia strony";
            this.Name = "PageSetupFrame";
            this.Size = new Size(300, 226);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
