namespace Obvetor.ObraTix.GUIFramework
{
    partial class FileDbSaveFileForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSender = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPublic = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLink = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTemporary = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(12, 78);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Plik:";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonSave.Location = new System.Drawing.Point(105, 176);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 1;
            this.simpleButtonSave.Text = "Zapisz";
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(12, 100);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Rozmiar:";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlFileName.Location = new System.Drawing.Point(105, 78);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(50, 16);
            this.labelControlFileName.TabIndex = 3;
            this.labelControlFileName.Text = "nieznany";
            // 
            // labelControlSize
            // 
            this.labelControlSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlSize.Location = new System.Drawing.Point(105, 100);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new System.Drawing.Size(50, 16);
            this.labelControlSize.TabIndex = 4;
            this.labelControlSize.Text = "nieznany";
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonOpen.Location = new System.Drawing.Point(12, 176);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOpen.TabIndex = 5;
            this.simpleButtonOpen.Text = "Otwórz";
            this.simpleButtonOpen.Click += new System.EventHandler(this.SimpleButtonOpen_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(417, 176);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 6;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // labelControlDate
            // 
            this.labelControlDate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlDate.Location = new System.Drawing.Point(105, 34);
            this.labelControlDate.Name = "labelControlDate";
            this.labelControlDate.Size = new System.Drawing.Size(51, 16);
            this.labelControlDate.TabIndex = 8;
            this.labelControlDate.Text = "nieznana";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Location = new System.Drawing.Point(12, 56);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(49, 16);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Wysłał:";
            // 
            // labelControlSender
            // 
            this.labelControlSender.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlSender.Location = new System.Drawing.Point(105, 56);
            this.labelControlSender.Name = "labelControlSender";
            this.labelControlSender.Size = new System.Drawing.Size(50, 16);
            this.labelControlSender.TabIndex = 10;
            this.labelControlSender.Text = "nieznany";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Location = new System.Drawing.Point(12, 34);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 16);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Data:";
            // 
            // labelControlPublic
            // 
            this.labelControlPublic.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlPublic.Location = new System.Drawing.Point(105, 122);
            this.labelControlPublic.Name = "labelControlPublic";
            this.labelControlPublic.Size = new System.Drawing.Size(50, 16);
            this.labelControlPublic.TabIndex = 12;
            this.labelControlPublic.Text = "nieznany";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Location = new System.Drawing.Point(12, 122);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(65, 16);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Publiczny:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Location = new System.Drawing.Point(12, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 16);
            this.labelControl8.TabIndex = 13;
            this.labelControl8.Text = "Link:";
            // 
            // labelControlLink
            // 
            this.labelControlLink.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlLink.Location = new System.Drawing.Point(105, 12);
            this.labelControlLink.Name = "labelControlLink";
            this.labelControlLink.Size = new System.Drawing.Size(50, 16);
            this.labelControlLink.TabIndex = 14;
            this.labelControlLink.Text = "nieznany";
            // 
            // labelControlTemporary
            // 
            this.labelControlTemporary.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControlTemporary.Location = new System.Drawing.Point(105, 144);
            this.labelControlTemporary.Name = "labelControlTemporary";
            this.labelControlTemporary.Size = new System.Drawing.Size(50, 16);
            this.labelControlTemporary.TabIndex = 16;
            this.labelControlTemporary.Text = "nieznany";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Location = new System.Drawing.Point(12, 144);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(87, 16);
            this.labelControl9.TabIndex = 15;
            this.labelControl9.Text = "Tymczasowy:";
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCopy.Location = new System.Drawing.Point(326, 176);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 17;
            this.simpleButtonCopy.Text = "Kopiuj link";
            this.simpleButtonCopy.Click += new System.EventHandler(this.SimpleButtonCopy_Click);
            // 
            // FileDbSaveFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 211);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.labelControlTemporary);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControlLink);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControlPublic);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControlSender);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControlDate);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOpen);
            this.Controls.Add(this.labelControlSize);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.labelControl1);
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(520, 250);
            this.MinimumSize = new System.Drawing.Size(520, 250);
            this.Name = "FileDbSaveFileForm";
            this.Text = "Pobieranie pliku";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileDbSaveFileForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControlSender;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControlPublic;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControlLink;
        private DevExpress.XtraEditors.LabelControl labelControlTemporary;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    }
}
