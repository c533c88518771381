/*
 * Validation rule for an external id. The value must be non-blank, and it must not belong to
 * another device, either in stored data as reported by the devices service's CheckDeviceExtId or
 * in the supplied in-memory list. Each kind of failure writes its own message into ErrorText
 * before returning false, so the provider shows the specific reason. When Enabled is false the
 * rule accepts every value.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix.DictionaryFrameworks;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Validators
{
    public class DevUniqueExtIdValidationRule : ValidationRule
    {
        private IDevice device;
        private List<IDevice> otherDevices;
        private bool enabled = true;

        public DevUniqueExtIdValidationRule(IDevice device, List<IDevice> otherDevices)
        {
            this.device = device;
            this.otherDevices = otherDevices;
        }

        public DevUniqueExtIdValidationRule(String name, IDevice device, List<IDevice> otherDevices)
            : base(name)
        {
            this.device = device;
            this.otherDevices = otherDevices;
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        public override bool Validate(Control control, object value)
        {
            if (!this.enabled)
                return true;

            BaseEdit be = control as BaseEdit;
            // A control that is not a BaseEdit, or a null value, fails without changing ErrorText.
            if (be != null && be.EditValue != null)
            {
                var editValue = be.EditValue != null ? be.EditValue.ToString().Trim() : string.Empty;

                if (string.IsNullOrEmpty(editValue))
                {
                    this.ErrorText = "Zewnętrzny identyfikator urządzenia nie może być pusty";
                    return false;
                }

                // Without a device to exclude, only blankness is checked.
                if (device != null)
                {
                    var res = DictionaryFramework.ServicesFactory.GetDevicesService().CheckDeviceExtId(editValue, device.Id);
                    // A null or empty result means the service found no conflict; any other text
                    // is appended to the error message.
                    if (string.IsNullOrEmpty(res))
                    {
                        // The device being edited is excluded by reference. The match is exact and
                        // case-sensitive against the trimmed value, so "A1" does not match "a1".
                        if (otherDevices != null && otherDevices.Any(d => d != device && editValue.Equals(d.ExtId)))
                        {

                            var x = otherDevices.First(d => d != device && editValue.Equals(d.ExtId));

                            this.ErrorText = "Podany zewnętrzny identyfikator jest już skonfigurowany w urządzeniu: " + x.Name;
                            return false;
                        }
                        else
                            return true;
                    }
                    else
                    {
                        this.ErrorText = "Podany zewnętrzny identyfikator jest już skonfigurowany w urządzeniu: " + res;
                        return false;
                    }
                }
                else
                    return true;
            }
            else
                return false;
        }
    }
}
