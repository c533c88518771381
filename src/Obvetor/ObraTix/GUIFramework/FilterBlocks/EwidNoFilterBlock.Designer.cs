namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    partial class EwidNoFilterBlock
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControlFrom = new DevExpress.XtraEditors.LabelControl();
            this.textEditFrom = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTo = new DevExpress.XtraEditors.LabelControl();
            this.textEditTo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFrom
            // 
            this.labelControlFrom.Location = new System.Drawing.Point(3, 6);
            this.labelControlFrom.Name = "labelControlFrom";
            this.labelControlFrom.Size = new System.Drawing.Size(16, 13);
            this.labelControlFrom.TabIndex = 0;
            this.labelControlFrom.Text = "od:";
            // 
            // textEditFrom
            // 
            this.textEditFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditFrom.EditValue = "";
            this.textEditFrom.Location = new System.Drawing.Point(25, 3);
            this.textEditFrom.Name = "textEditFrom";
            this.textEditFrom.Properties.Mask.EditMask = "\\d?\\d?\\d?\\d?\\d?\\d?\\d?-\\d?\\d?\\d?\\d?";
            this.textEditFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.textEditFrom.Properties.Mask.PlaceHolder = '0';
            this.textEditFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditFrom.Properties.MaxLength = 240;
            this.textEditFrom.Size = new System.Drawing.Size(122, 20);
            this.textEditFrom.TabIndex = 1;
            this.textEditFrom.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // labelControlTo
            // 
            this.labelControlTo.Location = new System.Drawing.Point(3, 32);
            this.labelControlTo.Name = "labelControlTo";
            this.labelControlTo.Size = new System.Drawing.Size(16, 13);
            this.labelControlTo.TabIndex = 2;
            this.labelControlTo.Text = "do:";
            // 
            // textEditTo
            // 
            this.textEditTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditTo.EditValue = "";
            this.textEditTo.Location = new System.Drawing.Point(25, 29);
            this.textEditTo.Name = "textEditTo";
            this.textEditTo.Properties.Mask.EditMask = "\\d?\\d?\\d?\\d?\\d?\\d?\\d?-\\d?\\d?\\d?\\d?";
            this.textEditTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.textEditTo.Properties.Mask.PlaceHolder = '0';
            this.textEditTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditTo.Properties.MaxLength = 240;
            this.textEditTo.Size = new System.Drawing.Size(122, 20);
            this.textEditTo.TabIndex = 3;
            this.textEditTo.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // EwidNoFilterBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditTo);
            this.Controls.Add(this.labelControlTo);
            this.Controls.Add(this.textEditFrom);
            this.Controls.Add(this.labelControlFrom);
            this.Name = "EwidNoFilterBlock";
            this.Size = new System.Drawing.Size(150, 52);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlFrom;
        private DevExpress.XtraEditors.TextEdit textEditFrom;
        private DevExpress.XtraEditors.LabelControl labelControlTo;
        private DevExpress.XtraEditors.TextEdit textEditTo;
    }
}
