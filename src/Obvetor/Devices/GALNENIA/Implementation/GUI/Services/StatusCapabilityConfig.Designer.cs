using Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals;
namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Services
{
    partial class StatusCapabilityConfig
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
            this.commonCapabilities = new Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals.CommonCapabilityConfig();
            this.SuspendLayout();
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
            // StatusCapabilityConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.commonCapabilities);
            this.Name = "StatusCapabilityConfig";
            this.Size = new System.Drawing.Size(378, 188);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Kontrolka wspólnych parametrów operacji
        /// </summary>
        private CommonCapabilityConfig commonCapabilities;
    }
}
