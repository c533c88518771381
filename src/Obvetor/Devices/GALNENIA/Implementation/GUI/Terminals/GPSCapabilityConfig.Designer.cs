namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class GPSCapabilityConfig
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
            this.checkEditManualRefreshAvailable = new DevExpress.XtraEditors.CheckEdit();
            this.commonCapabilities = new Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals.CommonCapabilityConfig();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditManualRefreshAvailable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditManualRefreshAvailable
            // 
            this.checkEditManualRefreshAvailable.Location = new System.Drawing.Point(92, 194);
            this.checkEditManualRefreshAvailable.Name = "checkEditManualRefreshAvailable";
            this.checkEditManualRefreshAvailable.Properties.Caption = "Dozwolone ręczne odświeżanie pozycji";
            this.checkEditManualRefreshAvailable.Size = new System.Drawing.Size(205, 19);
            this.checkEditManualRefreshAvailable.TabIndex = 1;
            // 
            // commonCapabilities
            // 
            this.commonCapabilities.CapabilityNameReadOnly = false;
            this.commonCapabilities.Dock = System.Windows.Forms.DockStyle.Top;
            this.commonCapabilities.Location = new System.Drawing.Point(0, 0);
            this.commonCapabilities.Name = "commonCapabilities";
            this.commonCapabilities.Size = new System.Drawing.Size(378, 188);
            this.commonCapabilities.TabIndex = 0;
            this.commonCapabilities.CapabilityNameChanged += new System.EventHandler(this.CommonCapabilities_CapabilityNameChanged);
            // 
            // GPSCapabilityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditManualRefreshAvailable);
            this.Controls.Add(this.commonCapabilities);
            this.Name = "GPSCapabilityConfig";
            this.Size = new System.Drawing.Size(378, 247);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditManualRefreshAvailable.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCapabilityConfig commonCapabilities;
        private DevExpress.XtraEditors.CheckEdit checkEditManualRefreshAvailable;


    }
}
