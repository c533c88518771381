/*
 * Binds one IDevice to an editing panel and reads the edits back. LoadDevice stores the device,
 * registers validation rules for the name and external-id editors, fills the client and
 * permission-level lists, and copies the device's fields into the editors. The read-only
 * properties then return the trimmed editor values, so a caller can build the edited device from
 * them. Client and permission-level choices apply only when the device is an AbstractAVLUDevice;
 * for any other device both combos are disabled and the related properties return null.
 * ValidateDevice is meant to run before UpdateDeviceClient, which writes the chosen client and
 * level into the device's Device2Client link.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.Devices;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Services
{
    public partial class DeviceServiceConfig : DevExpress.XtraEditors.XtraUserControl, IDeviceConfig
    {

        /// <summary>
        /// Set by LoadDevice. ParentDevice and InfoData dereference it directly, so LoadDevice must
        /// run before either is read.
        /// </summary>
        private IDevice device = null;

        public DeviceServiceConfig()
        {
            InitializeComponent();
        }

        #region IDeviceConfig Members

        public string DeviceName
        {
            get { return this.textEditName.Text.Trim(); }
        }

        public string DeviceExtId
        {
            get { return this.textEditExtId.Text.Trim(); }
        }

        public bool IsEnabled
        {
            get { return this.checkEditEnabled.Checked; }
        }

        public IDevice ParentDevice
        {
            // Taken from the loaded device rather than from any editor, because the panel only
            // shows the parent as a label and cannot change it.
            get { return this.device.ParentDevice; }

           
        }

        public string DeviceInfo
        {
            get { return this.memoEditInfo.Text.Trim(); }
        }

        public DeviceInfoData InfoData
        {
            get 
            {
                // Brand, model and version come from the loaded device, not from the labels, and
                // the fourth argument is always an empty string here.
                if (device.InfoData == null)
                    return new DeviceInfoData(string.Empty, string.Empty, string.Empty, string.Empty);
                return new DeviceInfoData(device.InfoData.Brand, device.InfoData.Model, device.InfoData.Version, string.Empty);
            }
        }

        public AVLUClient Client
        {
            get
            {
                // A non-AVLU device yields null even if the combo holds a value.
                if(device is AbstractAVLUDevice)
                    return comboBoxClient.EditValue as AVLUClient;
                else
                    return null;
            }
        }

        public AVLUClientDevice DeviceClient
        {
            get
            {
                // A link is built only for an AVLU device that has both a permission level and a
                // client chosen; for example, a client picked with an empty level gives null.
                if(device is AbstractAVLUDevice && this.comboBoxACL.EditValue != null )
                {
                    var c = this.Client;
                    if(c != null)
                    {
                        // The level is unwrapped from the EnumTunnelObject items that LoadDevice
                        // puts into the combo, so the cast relies on the combo holding only those
                        // wrappers.
                        return new AVLUClientDevice
                        {
                            ClientId = c.Id,
                            ClientDevAcl = (this.comboBoxACL.EditValue as EnumTunnelObject<AVLUClientACLLevels>).Enumeration
                        };
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        public void LoadDevice(IDevice device, List<IDevice> otherDevices)
        {
            this.device = device;
            //walidacja
            this.dxValidation.SetValidationRule(this.textEditName, new DevDataNotBlankValidationRule { ErrorText = "Nazwa urządzenia nie może być pusta" });
            // The other devices are passed in so that uniqueness is also checked against devices
            // held only in memory.
            this.dxValidation.SetValidationRule(this.textEditExtId, new DevUniqueExtIdValidationRule(device, otherDevices));

            // Anonymous and deny-of-service clients are left out of the choices.
            var lst = DictionaryFramework.ServicesFactory.GetDevicesService().GetClients().Where( c=> !c.IsAnonymous && !c.IsDenyOfService).ToList();

            if(this.device is AbstractAVLUDevice)
            {
                this.comboBoxClient.Properties.Items.AddRange(lst);
                this.comboBoxACL.Properties.Items.AddRange(EnumTunnelObject<AVLUClientACLLevels>.GetListByEnum() );
            }
            else
            {
                // With both combos disabled, Client and DeviceClient stay null for non-AVLU
                // devices.
                this.comboBoxACL.Enabled = false;
                this.comboBoxClient.Enabled = false;
            }

            // The word "brak" is shown when there is no parent.
            this.labelControlParentName.Text = this.device.ParentDevice == null ? "brak" : this.device.ParentDevice.Name;
            this.textEditName.Text = this.device.Name;
            this.checkEditEnabled.Checked = device.IsEnabled;
            this.memoEditInfo.Text = device.Info;
            this.textEditExtId.Text = device.ExtId;
            // The labels are cleared so the designer's placeholder text does not remain on screen.
            if (device.InfoData == null)
            {
                this.labelControlBrandValue.Text = string.Empty;
                this.labelControlModelValue.Text = string.Empty;
                this.labelControlVersionValue.Text = string.Empty;
            }
            else
            {
                this.labelControlBrandValue.Text = device.InfoData.Brand;
                this.labelControlModelValue.Text = device.InfoData.Model;
                this.labelControlVersionValue.Text = device.InfoData.Version;
            }

            if(this.device is AbstractAVLUDevice && (this.device as AbstractAVLUDevice).Device2Client != null)
            {
                this.comboBoxClient.EditValue = (this.device as AbstractAVLUDevice).Device2Client.Client;
                if((this.device as AbstractAVLUDevice).Device2Client != null)
                    this.comboBoxACL.EditValue = new EnumTunnelObject<AVLUClientACLLevels>((this.device as AbstractAVLUDevice).Device2Client.ClientDevAcl );
            }                            

        }


        public bool ValidateDevice()
        {
            // The permission-level rule is reset on every call: it is required only while a client
            // is selected and removed otherwise, so validating without a client never asks for a
            // level.
            if(this.Client == null)
                this.dxValidation.SetValidationRule(this.comboBoxACL, null);
            else
                this.dxValidation.SetValidationRule(this.comboBoxACL, new DevDataNotBlankValidationRule { ErrorText = "Nie wybrano poziomu uprawnień dla klienta" });

            // The provider runs in manual mode, so the rules are checked only here, and the call
            // returns false if any registered rule fails.
            return this.dxValidation.Validate();
        }

        
        

        /// <summary>
        /// Does nothing unless the device is AVLU and a client is selected. An existing link is
        /// updated in place; otherwise it is replaced by DeviceClient. ValidateDevice should pass
        /// first, because the in-place branch reads DeviceClient, which is null when no level is
        /// chosen.
        /// </summary>
        public void UpdateDeviceClient()
        {
            if(device is AbstractAVLUDevice && this.Client != null)
            {
                var d = (AbstractAVLUDevice)device;
                if(d.Device2Client == null)
                    d.Device2Client = this.DeviceClient;
                else
                {
                   d.Device2Client.ClientId = this.DeviceClient.ClientId;
                   d.Device2Client.Client = this.DeviceClient.Client;
                   d.Device2Client.ClientDevAcl = this.DeviceClient.ClientDevAcl;
                }             
            }
        }

        #endregion
    }
}
