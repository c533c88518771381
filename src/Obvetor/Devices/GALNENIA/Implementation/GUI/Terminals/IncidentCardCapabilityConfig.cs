/*
 * Edits an incident card capability: an embedded CommonCapabilityConfig handles name and
 * description, and two check boxes hold the geocoding and incident card printing flags.
 * LoadCapability copies a capability into these controls and keeps a reference to it,
 * ValidateCapability delegates to the common part, and UpdateCapability writes the control values
 * back into that same object. Name edits in the common part are re-raised as this control's
 * CapabilityNameChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    public partial class IncidentCardCapabilityConfig : DevExpress.XtraEditors.XtraUserControl, IIncidentCardCapabilityConfig
    {
        /// <summary>
        /// Null until LoadCapability accepts a capability; DeviceCapability returns it and
        /// UpdateCapability writes into it.
        /// </summary>
        private AbstractIncidentCardGALNENIA incidentCardCapability;

        public IncidentCardCapabilityConfig()
        {
            this.InitializeComponent();
        }

        #region IIncidentCardCapabilityConfig Members

        /// <summary>
        /// Reads the check box directly, so it reflects edits not yet written back by
        /// UpdateCapability.
        /// </summary>
        public bool IsGeocodingAvailable
        {
            get { return this.checkEditGeocodingAvailable.Checked; }
        }

		public bool IsIncidentCardPrintingAvailable
		{
			get { return checkEditIncidentCardPrintAvaible.Checked; }
		}

        public event EventHandler CapabilityNameChanged;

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
			// Fixed kind, available even before any capability is loaded.
			get { return DeviceCapabilityKind.IncidentCard; }
		}

		public AbstractDeviceCapability DeviceCapability
		{
			get { return incidentCardCapability; }
		}

		/// <summary>
		/// Only AbstractIncidentCardGALNENIA instances are accepted; any other capability, including
		/// null, throws ArgumentException and leaves the previous capability in place.
		/// </summary>
		public void LoadCapability(AbstractDeviceCapability capability)
		{
			if (capability is AbstractIncidentCardGALNENIA)
			{
                this.incidentCardCapability = capability as AbstractIncidentCardGALNENIA;

                this.commonCapabilities.LoadCapability(this.incidentCardCapability);
                this.checkEditGeocodingAvailable.Checked = this.incidentCardCapability.IsGeocodingAvailable;
                this.checkEditIncidentCardPrintAvaible.Checked = this.incidentCardCapability.IsIncidentCardPrintingAvailable;
			}
			else
				throw new ArgumentException("Przekazana konfiguracja nie dotyczy urządzeń IncidentCard!");
		}

        #endregion

		#region ICapabilityConfig Members


		public bool ValidateCapability()
		{
		    // Only the common name and description part is checked; the two flags are not
		    // validated.
		    return this.commonCapabilities.ValidateCapability();
		}

		public void UpdateCapability()
		{
			// Needs a prior LoadCapability, since incidentCardCapability is dereferenced here; the
			// loaded object is changed in place.
			this.incidentCardCapability.Description = this.CapabilityDescription;
			this.incidentCardCapability.IsGeocodingAvailable = this.IsGeocodingAvailable;
			this.incidentCardCapability.IsIncidentCardPrintingAvailable = this.IsIncidentCardPrintingAvailable;
			this.incidentCardCapability.Name = this.CapabilityName;
		}


		#endregion

        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, so handlers read CapabilityName from the
            // control they subscribed to rather than from the inner common part.
            if (this.CapabilityNameChanged != null)
                this.CapabilityNameChanged(this, EventArgs.Empty);
        }
	}
}
