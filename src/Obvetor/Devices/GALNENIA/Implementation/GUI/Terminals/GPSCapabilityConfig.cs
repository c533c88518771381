/*
 * Editor for a GPS capability, built from the shared name and description editor plus a
 * manual-refresh check box. LoadCapability accepts only an AbstractGPSPSP, keeps that object and
 * fills both parts from it. UpdateCapability later writes the edited name, description and
 * manual-refresh flag back into the same object, so LoadCapability must be called first.
 * DeviceCapability returns that object, and name changes are forwarded to listeners as this
 * control's own CapabilityNameChanged event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    public partial class GPSCapabilityConfig : DevExpress.XtraEditors.XtraUserControl, ICapabilityConfig
	{
        /// <summary>
        /// The capability passed to LoadCapability; UpdateCapability edits it in place and
        /// DeviceCapability returns it.
        /// </summary>
        private AbstractGPSPSP gpsCapabilities;

        public GPSCapabilityConfig()
        {
            InitializeComponent();
        }

        public event EventHandler CapabilityNameChanged;

        /// <summary>
        /// Read straight from the check box, so it reflects unsaved edits until UpdateCapability
        /// copies it back.
        /// </summary>
        public bool IsManualRefreshAvailable
        {
            get 
            {
                return this.checkEditManualRefreshAvailable.Checked;
            }
        }

        public string CapabilityName
        {
            get 
            {
                return commonCapabilities.CapabilityName;
            }
        }

        public string CapabilityDescription
        {
            get 
            {
                return commonCapabilities.CapabilityDescription;
            }
        }

        public DeviceCapabilityKind Kind 
        {
            get 
            {
                return DeviceCapabilityKind.GPS;
            }
        }

        public AbstractDeviceCapability DeviceCapability 
        {
            get 
            {
                return gpsCapabilities;
            }
        }

        public void LoadCapability(AbstractDeviceCapability capability) 
        {
            // Any capability that is not a GPS one is rejected with an ArgumentException before
            // any field is changed.
            if (capability is AbstractGPSPSP)
            {
                this.gpsCapabilities = capability as AbstractGPSPSP;
                this.commonCapabilities.LoadCapability(gpsCapabilities);
                this.checkEditManualRefreshAvailable.Checked = gpsCapabilities.IsManualRefreshAvailable;
            }
            else
            {
                throw new ArgumentException("Przekazana konfiguracja nie dotyczy urządzeń GPS!");
            }
        }

        public bool ValidateCapability() 
        {
            // Only the shared part is validated: the name must not be blank, while the check box
            // needs no validation.
            return commonCapabilities.ValidateCapability();
        }

        /// <summary>
        /// Writes the current field values into the object loaded by LoadCapability; before any
        /// load, gpsCapabilities is still null.
        /// </summary>
        public void UpdateCapability() 
        {
            this.gpsCapabilities.Description = CapabilityDescription;
            this.gpsCapabilities.IsManualRefreshAvailable = IsManualRefreshAvailable;
            this.gpsCapabilities.Name = CapabilityName;
        }

        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            if (CapabilityNameChanged != null)
            {
                // Forwarded with this control as sender, so listeners see the GPS editor rather
                // than the inner shared control.
                CapabilityNameChanged(this, EventArgs.Empty);
            }
        }
    }
}
