namespace Obvetor.ObraTix.Dictionaries
{
    partial class ChooseOU
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonEditFind = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ouTreeList = new OUTreeList();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelect = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEditFind
            // 
            this.buttonEditFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditFind.Location = new System.Drawing.Point(49, 9);
            this.buttonEditFind.Name = "buttonEditFind";
            this.buttonEditFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.buttonEditFind.Properties.MaxLength = 250;
            this.buttonEditFind.Size = new System.Drawing.Size(391, 20);
            this.buttonEditFind.TabIndex = 0;
            this.buttonEditFind.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFind_ButtonClick);
            this.buttonEditFind.EditValueChanged += new System.EventHandler(this.ButtonEditFind_EditValueChanged);
            this.buttonEditFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ButtonEditFind_KeyUp);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Szukaj";
            // 
            // ouTreeList
            // 
            this.ouTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ouTreeList.BackgroundColorAfterCheckNode = System.Drawing.Color.PeachPuff;
            this.ouTreeList.ChangeBackgroundAfterCheckNode = false;
            this.ouTreeList.KeyFieldName = "";
            this.ouTreeList.Location = new System.Drawing.Point(12, 35);
            this.ouTreeList.Name = "ouTreeList";
            this.ouTreeList.NameColumnWidth = 300;
            this.ouTreeList.NodeChangeDelay = 1;
            this.ouTreeList.OptionsBehavior.AllowIncrementalSearch = true;
            this.ouTreeList.OptionsBehavior.Editable = false;
            this.ouTreeList.OptionsPrint.UsePrintStyles = true;
            this.ouTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ouTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.ouTreeList.OptionsView.ShowHorzLines = false;
            this.ouTreeList.OptionsView.ShowIndicator = false;
            this.ouTreeList.OptionsView.ShowVertLines = false;
            this.ouTreeList.ParentFieldName = "";
            this.ouTreeList.ShowCooperatingOU = false;
            this.ouTreeList.ShowHistorical = false;
            this.ouTreeList.ShowOSP = true;
            this.ouTreeList.ShowOSPKSRG = true;
            this.ouTreeList.ShowOther = true;
            this.ouTreeList.ShowZSP = true;
            this.ouTreeList.Size = new System.Drawing.Size(428, 337);
            this.ouTreeList.TabIndex = 9;
            this.ouTreeList.TreeLevelWidth = 12;
            this.ouTreeList.VisibleOUTypes = null;
            this.ouTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OuTreeList_FocusedNodeChanged);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(365, 378);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 11;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // simpleButtonSelect
            // 
            this.simpleButtonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonSelect.Enabled = false;
            this.simpleButtonSelect.Location = new System.Drawing.Point(284, 378);
            this.simpleButtonSelect.Name = "simpleButtonSelect";
            this.simpleButtonSelect.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelect.TabIndex = 10;
            this.simpleButtonSelect.Text = "Wybierz";
            this.simpleButtonSelect.Click += new System.EventHandler(this.SimpleButtonSelect_Click);
            // 
            // ChooseOU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(450, 411);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSelect);
            this.Controls.Add(this.ouTreeList);
            this.Controls.Add(this.buttonEditFind);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormLoaded = false;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(456, 437);
            this.Name = "ChooseOU";
            this.Text = "Katalog jednostek";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ouTreeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ButtonEdit buttonEditFind;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private OUTreeList ouTreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelect;
    }
}
