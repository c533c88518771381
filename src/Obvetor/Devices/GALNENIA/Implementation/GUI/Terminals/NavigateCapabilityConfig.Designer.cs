namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    partial class NavigateCapabilityConfig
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
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeocodingAvailable.Properties)).BeginInit();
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
            // NavigateCapabilityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditGeocodingAvailable);
            this.Controls.Add(this.commonCapabilities);
            this.Name = "NavigateCapabilityConfig";
            this.Size = new System.Drawing.Size(378, 247);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGeocodingAvailable.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditGeocodingAvailable;
        private CommonCapabilityConfig commonCapabilities;
    }
}
