namespace Obvetor.ObraTix.GUIFramework
{
    partial class ChooseMapsLayer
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
            this.listBoxControlLayers = new DevExpress.XtraEditors.ListBoxControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonChoose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxControlLayers
            // 
            this.listBoxControlLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlLayers.Location = new System.Drawing.Point(0, 0);
            this.listBoxControlLayers.Name = "listBoxControlLayers";
            this.listBoxControlLayers.Size = new System.Drawing.Size(321, 226);
            this.listBoxControlLayers.TabIndex = 0;
            this.listBoxControlLayers.SelectedIndexChanged += new System.EventHandler(this.ListBoxControlLayers_SelectedIndexChanged);
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlButtons.Controls.Add(this.simpleButtonChoose);
            this.panelControlButtons.Controls.Add(this.simpleButtonCancel);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 226);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(321, 39);
            this.panelControlButtons.TabIndex = 1;
            // 
            // simpleButtonChoose
            // 
            this.simpleButtonChoose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonChoose.Enabled = false;
            this.simpleButtonChoose.Location = new System.Drawing.Point(153, 8);
            this.simpleButtonChoose.Name = "simpleButtonChoose";
            this.simpleButtonChoose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonChoose.TabIndex = 1;
            this.simpleButtonChoose.Text = "Wybierz";
            this.simpleButtonChoose.Click += new System.EventHandler(this.SimpleButtonChoose_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButtonCancel.Location = new System.Drawing.Point(234, 8);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 0;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // ChooseMapsLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 265);
            this.Controls.Add(this.listBoxControlLayers);
            this.Controls.Add(this.panelControlButtons);
            this.FormLoaded = false;
            this.Name = "ChooseMapsLayer";
            this.Text = "Wybierz warstwę mapy";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControlLayers;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChoose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
