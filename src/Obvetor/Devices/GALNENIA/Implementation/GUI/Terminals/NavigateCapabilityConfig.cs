/*
 * Edits a navigate capability, with CommonCapabilityConfig holding name and description and one
 * check box holding the geocoding flag. LoadCapability fills the controls from the capability and
 * keeps a reference to it, ValidateCapability delegates to the common part, and UpdateCapability
 * copies the control values back into that object. Name changes from the common part are re-raised
 * as this control's CapabilityNameChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Abstract;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
	using EventArgs = System.EventArgs;
	public partial class NavigateCapabilityConfig : DevExpress.XtraEditors.XtraUserControl, ICapabilityConfig
	{
		/// <summary>
		/// Stays null until LoadCapability accepts an AbstractNavigateGALNENIA; UpdateCapability uses it
		/// without a null check.
		/// </summary>
		private AbstractNavigateGALNENIA navigateCapability;

		public NavigateCapabilityConfig()
		{
			this.InitializeComponent();
		}

		#region ICapabilityConfig Members

		public bool IsGeocodingAvailable
		{
			// Read straight from the check box, so it gives the current edit rather than the
			// stored capability value.
			get { return this.checkEditGeocodingAvailable.Checked; }
		}

		#endregion

		#region ICapabilityConfig Members

		public string CapabilityName
		{
			get { return this.commonCapabilities.CapabilityName; }
		}

		public string CapabilityDescription
		{
			get { return this.commonCapabilities.CapabilityDescription; }
		}

		public DeviceCapabilityKind Kind
		{
			// Constant, so it is valid before any capability is loaded.
			get { return DeviceCapabilityKind.Navigate; }
		}

		public AbstractDeviceCapability DeviceCapability
		{
			get { return navigateCapability; }
		}

		/// <summary>
		/// Any capability that is not an AbstractNavigateGALNENIA, including null, throws
		/// ArgumentException and keeps the earlier capability loaded.
		/// </summary>
		public void LoadCapability(AbstractDeviceCapability capability)
		{
			if (capability is AbstractNavigateGALNENIA)
			{
				this.navigateCapability = capability as AbstractNavigateGALNENIA;

				this.commonCapabilities.LoadCapability(this.navigateCapability);
			    this.checkEditGeocodingAvailable.Checked = this.navigateCapability.IsGeocodingAvailable;
			}
			else
				throw new ArgumentException("Przekazana konfiguracja nie dotyczy urządzeń Navigate!");
		}

		public bool ValidateCapability()
		{
		    // Only the common name and description part is validated; the geocoding flag is not
		    // checked.
		    return this.commonCapabilities.ValidateCapability();
		}

		public void UpdateCapability()
		{
			// Writes description, geocoding flag and name into the loaded object in place, so any
			// other holder of that capability sees the changes.
			this.navigateCapability.Description = this.CapabilityDescription;
			this.navigateCapability.IsGeocodingAvailable = this.IsGeocodingAvailable;
			this.navigateCapability.Name = this.CapabilityName;
		}

		#endregion

        #region IGeocodingCapability Members

        public event EventHandler CapabilityNameChanged;

        #endregion

        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            // Forwards the inner control's name change with this control as sender and empty event
            // arguments.
            if (this.CapabilityNameChanged != null)
                this.CapabilityNameChanged(this, EventArgs.Empty);
        }
    }
}
