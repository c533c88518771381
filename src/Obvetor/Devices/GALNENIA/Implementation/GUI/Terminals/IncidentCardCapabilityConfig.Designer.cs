namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class IncidentCardCapabilityConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.checkEditGeocodingAvailable = new DevExpress.XtraEditors.CheckEdit();
            this.commonCapabilities = new CommonCapabilityConfig();
            this.checkEditIncidentCardPrintAvaible = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeocodingAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncidentCardPrintAvaible.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditGeocodingAvailable
            // 
            this.checkEditGeocodingAvailable.Location = new System.Drawing.Point(92, 194);
            this.checkEditGeocodingAvailable.Name = "checkEditGeocodingAvailable";
            this.checkEditGeocodingAvailable.Properties.Caption = "Urządzenie wspiera geokodowanie";
            this.checkEditGeocodingAvailable.Size = new System.Drawing.Size(205, 19);
            this.checkEditGeocodingAvailable.TabIndex = 1;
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
            // checkEditIncidentCardPrintAvaible
            // 
            this.checkEditIncidentCardPrintAvaible.Location = new System.Drawing.Point(92, 219);
            this.checkEditIncidentCardPrintAvaible.Name = "checkEditIncidentCardPrintAvaible";
            this.checkEditIncidentCardPrintAvaible.Properties.Caption = "Urządzenie wspiera drukowanie karty zdarzenia";
            this.checkEditIncidentCardPrintAvaible.Size = new System.Drawing.Size(255, 19);
            this.checkEditIncidentCardPrintAvaible.TabIndex = 2;
            // 
            // IncidentCardCapabilityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditIncidentCardPrintAvaible);
            this.Controls.Add(this.checkEditGeocodingAvailable);
            this.Controls.Add(this.commonCapabilities);
            this.Name = "IncidentCardCapabilityConfig";
            this.Size = new System.Drawing.Size(378, 247);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeocodingAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncidentCardPrintAvaible.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditGeocodingAvailable;
        private CommonCapabilityConfig commonCapabilities;
        private DevExpress.XtraEditors.CheckEdit checkEditIncidentCardPrintAvaible;
    }
}
