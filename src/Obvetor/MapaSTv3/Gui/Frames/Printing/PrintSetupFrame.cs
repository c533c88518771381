/*
 * Lets the user edit the printer part of a printing configuration in a dialog frame. The
 * constructor fills the printer list from the installed printers. Assigning PrintingConfig shows
 * the configured printer, copy count and image mode. Accepting the frame writes the editor values
 * back to the same printer settings object. Any other action leaves the settings unchanged, and
 * nothing is saved unless PrintingConfig was set first.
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
    /// Edits the printer of a printing configuration: the printer (one of the installed ones; an
    /// empty name is the default printer), the number of copies and whether the map is printed as
    /// an image. The edits are written to the configuration's printer settings when the frame is
    /// accepted.
    /// </summary>
    public class PrintSetupFrame : GeoFrame
    {
        #region Fields

        /// <summary>
        /// The configuration being edited. While it is null, nothing is shown or saved.
        /// </summary>
        private IPrintingConfig printingConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit cmbPrinter;
        private SpinEdit spnCopiesCount;
        private CheckEdit chkPrintAsImage;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;

        #endregion

        #region Constructor

        public PrintSetupFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            try
            {
                foreach (string printerName in PrinterSettings.InstalledPrinters)
                {
                    cmbPrinter.Properties.Items.Add(printerName);
                }
            }
            catch
            {
                // Without a printing system the list stays empty and the printer stays the
                // default one.
            }
        }

        #endregion

        #region Properties

        public IPrintingConfig PrintingConfig
        {
            get { return printingConfig; }
            // A non-null configuration is copied into the editors. The printer name is set
            // directly as the combo's value, without being checked against the list of installed
            // printers.
            set
            {
                printingConfig = value;
                if (printingConfig != null)
                {
                    IPrinterConfig printerConfig = printingConfig.PrinterConfig;
                    cmbPrinter.EditValue = printerConfig.PrinterName;
                    spnCopiesCount.Value = printerConfig.CopiesCount;
                    chkPrintAsImage.Checked = printerConfig.PrintAsImage;
                }
            }
        }

        #endregion

        #region Overrides

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            // The printer settings change only on accept, so a cancelled dialog leaves them as
            // they were.
            if (action == GeoFrameAction.Accept && printingConfig != null)
            {
                IPrinterConfig printerConfig = printingConfig.PrinterConfig;
                // The name is taken from the combo's text, so a typed name, or an empty text
                // meaning the default printer, is stored as it stands.
                printerConfig.PrinterName = cmbPrinter.Text;
                // The spinner is limited to whole numbers from 1 to 99, so the cast to short
                // cannot overflow.
                printerConfig.CopiesCount = (short)spnCopiesCount.Value;
                printerConfig.PrintAsImage = chkPrintAsImage.Checked;
            }
            base.ExecuteActionCore(action);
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

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.cmbPrinter = new ComboBoxEdit();
            this.spnCopiesCount = new SpinEdit();
            this.chkPrintAsImage = new CheckEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(300, 84);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.cmbPrinter);
            this.layoutControl.Controls.Add(this.spnCopiesCount);
            this.layoutControl.Controls.Add(this.chkPrintAsImage);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(300, 84);
            this.layoutControl.TabIndex = 0;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.Location = new Point(96, 6);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbPrinter.Size = new Size(198, 20);
            this.cmbPrinter.TabIndex = 1;
            // 
            // spnCopiesCount
            // 
            this.spnCopiesCount.Location = new Point(96, 30);
            this.spnCopiesCount.Name = "spnCopiesCount";
            this.spnCopiesCount.Properties.IsFloatValue = false;
            this.spnCopiesCount.Properties.MinValue = 1;
            this.spnCopiesCount.Properties.MaxValue = 99;
            this.spnCopiesCount.Size = new Size(198, 20);
            this.spnCopiesCount.TabIndex = 2;
            // 
            // chkPrintAsImage
            // 
            this.chkPrintAsImage.Location = new Point(96, 54);
            this.chkPrintAsImage.Name = "chkPrintAsImage";
            this.chkPrintAsImage.Text = "mapa drukowana jako obraz";
            this.chkPrintAsImage.Size = new Size(198, 20);
            this.chkPrintAsImage.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new Size(300, 84);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbPrinter;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(292, 24);
            this.layoutControlItem1.Text = "Drukarka";
            this.layoutControlItem1.TextSize = new Size(86, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.spnCopiesCount;
            this.layoutControlItem2.Location = new Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(292, 24);
            this.layoutControlItem2.Text = "Liczba kopii";
            this.layoutControlItem2.TextSize = new Size(86, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkPrintAsImage;
            this.layoutControlItem3.Location = new Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(292, 28);
            this.layoutControlItem3.Text = "Tryb wydruku";
            this.layoutControlItem3.TextSize = new Size(86, 13);
            // 
            // PrintSetupFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Drukuj";
            this.Caption = "Ustawienia wydruku";
            this.Name = "PrintSetupFrame";
            this.Size = new Size(300, 124);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
