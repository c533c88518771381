using DevExpress.XtraEditors.Controls; 
namespace Obvetor.ObraTix.GUIFramework
{
    partial class ExportGridForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEditFile = new DevExpress.XtraEditors.ButtonEdit();
            this.radioGroupFormat = new DevExpress.XtraEditors.RadioGroup();
            this.comboBoxEditSeparator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSeparator = new DevExpress.XtraEditors.LabelControl();
            this.textEditReceipentEmail = new DevExpress.XtraEditors.TextEdit();
            this.wizardControlExport = new DevExpress.XtraWizard.WizardControl();
            this.wpChooseEmail = new DevExpress.XtraWizard.WizardPage();
            this.groupControlEmail = new DevExpress.XtraEditors.GroupControl();
            this.wpChooseFormat = new DevExpress.XtraWizard.WizardPage();
            this.wpCompleted = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wpChooseParams = new DevExpress.XtraWizard.WizardPage();
            this.groupControlColumns = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupColumns = new DevExpress.XtraEditors.RadioGroup();
            this.wpChooseFile = new DevExpress.XtraWizard.WizardPage();
            this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceipentEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlExport)).BeginInit();
            this.wizardControlExport.SuspendLayout();
            this.wpChooseEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEmail)).BeginInit();
            this.groupControlEmail.SuspendLayout();
            this.wpChooseFormat.SuspendLayout();
            this.wpChooseParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColumns)).BeginInit();
            this.groupControlColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupColumns.Properties)).BeginInit();
            this.wpChooseFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
            this.groupControlFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEditFile
            // 
            this.buttonEditFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditFile.Enabled = false;
            this.buttonEditFile.Location = new System.Drawing.Point(17, 39);
            this.buttonEditFile.Name = "buttonEditFile";
            this.buttonEditFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEditFile.Size = new System.Drawing.Size(380, 20);
            this.buttonEditFile.TabIndex = 7;
            this.buttonEditFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFile_ButtonClick);
            this.buttonEditFile.TextChanged += new System.EventHandler(this.ButtonEditFile_TextChanged);
            // 
            // radioGroupFormat
            // 
            this.radioGroupFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroupFormat.Location = new System.Drawing.Point(0, 0);
            this.radioGroupFormat.Name = "radioGroupFormat";
            this.radioGroupFormat.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.radioGroupFormat.Properties.Appearance.Options.UseFont = true;
            this.radioGroupFormat.Properties.Columns = 4;
            this.radioGroupFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rtf", "RTF"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("html", "HTML"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("mht", "MHT"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("pdf", "PDF"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("xls", "XLS"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("xlsx", "XLSX"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("csv", "CSV"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("dbf", "DBF")});
            this.radioGroupFormat.Size = new System.Drawing.Size(418, 126);
            this.radioGroupFormat.TabIndex = 10;
            this.radioGroupFormat.SelectedIndexChanged += new System.EventHandler(this.RadioGroupFormat_SelectedIndexChanged);
            // 
            // comboBoxEditSeparator
            // 
            this.comboBoxEditSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEditSeparator.EditValue = ",";
            this.comboBoxEditSeparator.Location = new System.Drawing.Point(104, 132);
            this.comboBoxEditSeparator.Name = "comboBoxEditSeparator";
            this.comboBoxEditSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditSeparator.Properties.Items.AddRange(new object[] {
            ",",
            ";",
            "Tabulator",
            "Nowa linia"});
            this.comboBoxEditSeparator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSeparator.Size = new System.Drawing.Size(93, 20);
            this.comboBoxEditSeparator.TabIndex = 12;
            this.comboBoxEditSeparator.Visible = false;
            // 
            // labelControlSeparator
            // 
            this.labelControlSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlSeparator.Location = new System.Drawing.Point(3, 135);
            this.labelControlSeparator.Name = "labelControlSeparator";
            this.labelControlSeparator.Size = new System.Drawing.Size(95, 13);
            this.labelControlSeparator.TabIndex = 13;
            this.labelControlSeparator.Text = "Separator pliku csv:";
            this.labelControlSeparator.Visible = false;
            // 
            // textEditReceipentEmail
            // 
            this.textEditReceipentEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditReceipentEmail.Location = new System.Drawing.Point(17, 39);
            this.textEditReceipentEmail.Name = "textEditReceipentEmail";
            this.textEditReceipentEmail.Size = new System.Drawing.Size(380, 20);
            this.textEditReceipentEmail.TabIndex = 16;
            this.textEditReceipentEmail.TextChanged += new System.EventHandler(this.TextEditReceipentEmail_TextChanged);
            // 
            // wizardControlExport
            // 
            this.wizardControlExport.CancelText = "Anuluj";
            this.wizardControlExport.Controls.Add(this.wpChooseEmail);
            this.wizardControlExport.Controls.Add(this.wpChooseFormat);
            this.wizardControlExport.Controls.Add(this.wpCompleted);
            this.wizardControlExport.Controls.Add(this.wpChooseParams);
            this.wizardControlExport.Controls.Add(this.wpChooseFile);
            this.wizardControlExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlExport.FinishText = "&Zatwierdź";
            this.wizardControlExport.Location = new System.Drawing.Point(0, 0);
            this.wizardControlExport.Name = "wizardControlExport";
            this.wizardControlExport.NextText = "&Dalej >";
            this.wizardControlExport.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wpChooseFormat,
            this.wpChooseParams,
            this.wpChooseFile,
            this.wpChooseEmail,
            this.wpCompleted});
            this.wizardControlExport.PreviousText = "< &Wstecz";
            this.wizardControlExport.Size = new System.Drawing.Size(450, 471);
            this.wizardControlExport.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlExport_SelectedPageChanging);
            this.wizardControlExport.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlExport_CancelClick);
            this.wizardControlExport.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlExport_FinishClick);
            // 
            // wpChooseEmail
            // 
            this.wpChooseEmail.AllowNext = false;
            this.wpChooseEmail.Controls.Add(this.groupControlEmail);
            this.wpChooseEmail.DescriptionText = "Proszę podać adres e-mail odbiorcy";
            this.wpChooseEmail.Name = "wpChooseEmail";
            this.wpChooseEmail.Size = new System.Drawing.Size(418, 326);
            this.wpChooseEmail.Text = "Wybór adresu odbiorcy";
            // 
            // groupControlEmail
            // 
            this.groupControlEmail.Controls.Add(this.textEditReceipentEmail);
            this.groupControlEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlEmail.Location = new System.Drawing.Point(0, 0);
            this.groupControlEmail.Name = "groupControlEmail";
            this.groupControlEmail.Size = new System.Drawing.Size(418, 81);
            this.groupControlEmail.TabIndex = 17;
            this.groupControlEmail.Text = "E-mail odbiorcy";
            // 
            // wpChooseFormat
            // 
            this.wpChooseFormat.AllowNext = false;
            this.wpChooseFormat.Controls.Add(this.radioGroupFormat);
            this.wpChooseFormat.Controls.Add(this.labelControlSeparator);
            this.wpChooseFormat.Controls.Add(this.comboBoxEditSeparator);
            this.wpChooseFormat.DescriptionText = "Proszę wybrać jeden z poniższych formatów";
            this.wpChooseFormat.Name = "wpChooseFormat";
            this.wpChooseFormat.Size = new System.Drawing.Size(418, 326);
            this.wpChooseFormat.Text = "Wybór formatu";
            // 
            // wpCompleted
            // 
            this.wpCompleted.FinishText = "Wybrany format: {0}\r\n\r\nParametry: \r\n{1}\r\n\r\n{2}";
            this.wpCompleted.Name = "wpCompleted";
            this.wpCompleted.ProceedText = "";
            this.wpCompleted.Size = new System.Drawing.Size(233, 338);
            this.wpCompleted.Text = "Podsumowanie";
            // 
            // wpChooseParams
            // 
            this.wpChooseParams.Controls.Add(this.groupControlColumns);
            this.wpChooseParams.DescriptionText = "Proszę ustawić parametry eksportu";
            this.wpChooseParams.Name = "wpChooseParams";
            this.wpChooseParams.Size = new System.Drawing.Size(418, 326);
            this.wpChooseParams.Text = "Wybór parametrów";
            // 
            // groupControlColumns
            // 
            this.groupControlColumns.Controls.Add(this.radioGroupColumns);
            this.groupControlColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlColumns.Location = new System.Drawing.Point(0, 0);
            this.groupControlColumns.Name = "groupControlColumns";
            this.groupControlColumns.Size = new System.Drawing.Size(418, 98);
            this.groupControlColumns.TabIndex = 0;
            this.groupControlColumns.Text = "Kolumny";
            // 
            // radioGroupColumns
            // 
            this.radioGroupColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroupColumns.EditValue = "Tylko widoczne kolumny";
            this.radioGroupColumns.Location = new System.Drawing.Point(2, 20);
            this.radioGroupColumns.Name = "radioGroupColumns";
            this.radioGroupColumns.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Tylko widoczne kolumny", "Tylko widoczne"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Wszystkie kolumny", "Wszystkie")});
            this.radioGroupColumns.Size = new System.Drawing.Size(414, 76);
            this.radioGroupColumns.TabIndex = 0;
            // 
            // wpChooseFile
            // 
            this.wpChooseFile.AllowNext = false;
            this.wpChooseFile.Controls.Add(this.groupControlFile);
            this.wpChooseFile.DescriptionText = "Proszę wskazać docelowy plik eksportu";
            this.wpChooseFile.Name = "wpChooseFile";
            this.wpChooseFile.Size = new System.Drawing.Size(418, 326);
            this.wpChooseFile.Text = "Wybór pliku";
            // 
            // groupControlFile
            // 
            this.groupControlFile.Controls.Add(this.buttonEditFile);
            this.groupControlFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlFile.Location = new System.Drawing.Point(0, 0);
            this.groupControlFile.Name = "groupControlFile";
            this.groupControlFile.Size = new System.Drawing.Size(418, 81);
            this.groupControlFile.TabIndex = 8;
            this.groupControlFile.Text = "Plik docelowy";
            // 
            // ExportGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 471);
            this.Controls.Add(this.wizardControlExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 510);
            this.Name = "ExportGridForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eksport danych";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReceipentEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlExport)).EndInit();
            this.wizardControlExport.ResumeLayout(false);
            this.wpChooseEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEmail)).EndInit();
            this.groupControlEmail.ResumeLayout(false);
            this.wpChooseFormat.ResumeLayout(false);
            this.wpChooseFormat.PerformLayout();
            this.wpChooseParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlColumns)).EndInit();
            this.groupControlColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupColumns.Properties)).EndInit();
            this.wpChooseFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
            this.groupControlFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit buttonEditFile;
        private DevExpress.XtraEditors.RadioGroup radioGroupFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSeparator;
        private DevExpress.XtraEditors.LabelControl labelControlSeparator;
        private DevExpress.XtraEditors.TextEdit textEditReceipentEmail;
        private DevExpress.XtraWizard.WizardControl wizardControlExport;
        private DevExpress.XtraWizard.WizardPage wpChooseFormat;
        private DevExpress.XtraWizard.CompletionWizardPage wpCompleted;
        private DevExpress.XtraWizard.WizardPage wpChooseParams;
        private DevExpress.XtraEditors.GroupControl groupControlColumns;
        private DevExpress.XtraEditors.RadioGroup radioGroupColumns;
        private DevExpress.XtraWizard.WizardPage wpChooseFile;
        private DevExpress.XtraEditors.GroupControl groupControlFile;
        private DevExpress.XtraWizard.WizardPage wpChooseEmail;
        private DevExpress.XtraEditors.GroupControl groupControlEmail;
    }
}
