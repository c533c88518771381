using System.Windows.Forms;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class QRCodeForm
    {

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.barCodeControl = new DevExpress.XtraEditors.BarCodeControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSaveToFile = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEmail = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // barCodeControl
            // 
            this.barCodeControl.AutoModule = true;
            this.barCodeControl.BackColor = System.Drawing.Color.White;
            this.barCodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeControl.Location = new System.Drawing.Point(0, 0);
            this.barCodeControl.Name = "barCodeControl";
            this.barCodeControl.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeControl.ShowText = false;
            this.barCodeControl.Size = new System.Drawing.Size(272, 256);
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator1.ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.QRCodeErrorCorrectionLevel.H;
            qrCodeGenerator1.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version5;
            this.barCodeControl.Symbology = qrCodeGenerator1;
            this.barCodeControl.TabIndex = 0;
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlButtons.Controls.Add(this.simpleButtonCancel);
            this.panelControlButtons.Controls.Add(this.simpleButtonSaveToFile);
            this.panelControlButtons.Controls.Add(this.simpleButtonEmail);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 256);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(272, 43);
            this.panelControlButtons.TabIndex = 1;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(190, 10);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Zamknij";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonSaveToFile
            // 
            this.simpleButtonSaveToFile.Location = new System.Drawing.Point(99, 10);
            this.simpleButtonSaveToFile.Name = "simpleButtonSaveToFile";
            this.simpleButtonSaveToFile.Size = new System.Drawing.Size(85, 23);
            this.simpleButtonSaveToFile.TabIndex = 1;
            this.simpleButtonSaveToFile.Text = "Zapisz do pliku";
            this.simpleButtonSaveToFile.Click += new System.EventHandler(this.SimpleButtonSaveToFile_Click);
            // 
            // simpleButtonEmail
            // 
            this.simpleButtonEmail.Location = new System.Drawing.Point(12, 10);
            this.simpleButtonEmail.Name = "simpleButtonEmail";
            this.simpleButtonEmail.Size = new System.Drawing.Size(81, 23);
            this.simpleButtonEmail.TabIndex = 0;
            this.simpleButtonEmail.Text = "Wyślij E-mail";
            this.simpleButtonEmail.Click += new System.EventHandler(this.SimpleButtonEmail_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "png";
            this.saveFileDialog.Filter = "Obraz PNG|*.png";
            this.saveFileDialog.Title = "Zapisz kod QR";
            // 
            // QRCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 299);
            this.Controls.Add(this.barCodeControl);
            this.Controls.Add(this.panelControlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "QRCodeForm";
            this.Text = "Kod QR";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Kontrolka umożliwiająca generację kodu QR
        /// </summary>
        private DevExpress.XtraEditors.BarCodeControl barCodeControl;
        /// <summary>
        /// Panel przechowywujący przyciski 
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        /// <summary>
        /// Przycisk przeznaczony do zamkynięcia okna
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        
        /// <summary>
        /// Dialog służący zapisowi pliku 
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Przycisk przewidziany do zapisu wygenerowanego kodu do pliku graficznego
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonSaveToFile;
        /// <summary>
        /// Przycisk zaprojektowany dla wysyłki załącznika z wygenerowanym kodem QR
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonEmail;
    }
}
