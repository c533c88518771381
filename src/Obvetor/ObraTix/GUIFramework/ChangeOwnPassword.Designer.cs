namespace Obvetor.ObraTix.GUIFramework
{
    partial class ChangeOwnPassword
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
            this.textEditOld = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditNew = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditReply = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditOld
            // 
            this.textEditOld.Location = new System.Drawing.Point(115, 8);
            this.textEditOld.Name = "textEditOld";
            this.textEditOld.Properties.PasswordChar = '*';
            this.textEditOld.Size = new System.Drawing.Size(165, 20);
            this.textEditOld.TabIndex = 0;
            this.textEditOld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditReply_KeyDown);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(205, 95);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Stare hasło";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 37);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Nowe hasło";
            // 
            // textEditNew
            // 
            this.textEditNew.Location = new System.Drawing.Point(115, 34);
            this.textEditNew.Name = "textEditNew";
            this.textEditNew.Properties.PasswordChar = '*';
            this.textEditNew.Size = new System.Drawing.Size(165, 20);
            this.textEditNew.TabIndex = 1;
            this.textEditNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditReply_KeyDown);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 63);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(97, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Powtórz nowe hasło";
            // 
            // textEditReply
            // 
            this.textEditReply.Location = new System.Drawing.Point(115, 60);
            this.textEditReply.Name = "textEditReply";
            this.textEditReply.Properties.PasswordChar = '*';
            this.textEditReply.Size = new System.Drawing.Size(165, 20);
            this.textEditReply.TabIndex = 2;
            this.textEditReply.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditReply_KeyDown);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(124, 95);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 3;
            this.simpleButtonSave.Text = "Zapisz";
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // ChangeOwnPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 126);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEditReply);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEditNew);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.textEditOld);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(298, 154);
            this.Name = "ChangeOwnPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zmiana własnego hasła";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeOwnPassword_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.textEditOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReply.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditOld;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditNew;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditReply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
    }
}
