namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class CommonCapabilityConfig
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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlCapName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlCapDesc = new DevExpress.XtraEditors.LabelControl();
            this.memoEditDesc = new DevExpress.XtraEditors.MemoEdit();
            this.dxValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlCapName
            // 
            this.labelControlCapName.Location = new System.Drawing.Point(54, 6);
            this.labelControlCapName.Name = "labelControlCapName";
            this.labelControlCapName.Size = new System.Drawing.Size(32, 13);
            this.labelControlCapName.TabIndex = 0;
            this.labelControlCapName.Text = "Nazwa";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(92, 3);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 100;
            this.textEditName.Size = new System.Drawing.Size(262, 20);
            this.textEditName.TabIndex = 1;
            this.textEditName.TextChanged += new System.EventHandler(this.TextEditName_TextChanged);
            // 
            // labelControlCapDesc
            // 
            this.labelControlCapDesc.Location = new System.Drawing.Point(65, 32);
            this.labelControlCapDesc.Name = "labelControlCapDesc";
            this.labelControlCapDesc.Size = new System.Drawing.Size(21, 13);
            this.labelControlCapDesc.TabIndex = 2;
            this.labelControlCapDesc.Text = "Opis";
            // 
            // memoEditDesc
            // 
            this.memoEditDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.memoEditDesc.Location = new System.Drawing.Point(92, 29);
            this.memoEditDesc.Name = "memoEditDesc";
            this.memoEditDesc.Properties.MaxLength = 1000;
            this.memoEditDesc.Size = new System.Drawing.Size(262, 144);
            this.memoEditDesc.TabIndex = 3;
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // CommonCapabilityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEditDesc);
            this.Controls.Add(this.labelControlCapDesc);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlCapName);
            this.Name = "CommonCapabilityConfig";
            this.Size = new System.Drawing.Size(363, 176);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlCapName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControlCapDesc;
        private DevExpress.XtraEditors.MemoEdit memoEditDesc;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidation;
    }
}
