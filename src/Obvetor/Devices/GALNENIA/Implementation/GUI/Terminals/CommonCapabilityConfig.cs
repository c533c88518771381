/*
 * Editor for the name and description shared by all device capabilities, meant to be embedded in a
 * capability-specific editor. LoadCapability fills both fields from a capability.
 * ValidateCapability runs the manual validation that requires a non-blank name. Every change to
 * the name text is re-raised as CapabilityNameChanged. The capability kind, capability object and
 * update methods throw NotSupportedException. GPSCapabilityConfig supplies those members itself
 * and reads only name, description and validation from this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Abstract;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    public partial class CommonCapabilityConfig : DevExpress.XtraEditors.XtraUserControl, ICapabilityConfig
	{
        public CommonCapabilityConfig()
        {
            InitializeComponent();
            // The rule is checked only when ValidateCapability calls Validate, because the
            // provider is set to manual validation mode.
            dxValidation.SetValidationRule(textEditName, new DevDataNotBlankValidationRule { ErrorText = "Nazwa nie może być pusta" });
        }

        public event EventHandler CapabilityNameChanged;

        public bool CapabilityNameReadOnly
        {
            get
            {
                return this.textEditName.Properties.ReadOnly;
            }
            set
            {
                this.textEditName.Properties.ReadOnly = value;
            }
        }

        public string CapabilityName
        {
            get
            {
                return textEditName.Text;
            }
        }

        public string CapabilityDescription
        {
            get 
            {
                return memoEditDesc.Text;
            }
        }

        public DeviceCapabilityKind Kind 
        {
            get 
            {
                // This control has no capability of its own; a wrapping editor such as
                // GPSCapabilityConfig returns its own Kind.
                throw new NotSupportedException();
            }
        }

        public AbstractDeviceCapability DeviceCapability
        {
            get 
            {
                throw new NotSupportedException();
            }
        }

        public void LoadCapability(AbstractDeviceCapability capability) 
        {
            this.textEditName.Text = capability.Name;
            // Only fills the text fields; the capability object is not kept, so edits are read
            // back through CapabilityName and CapabilityDescription.
            this.memoEditDesc.Text = capability.Description;
        }

        public bool ValidateCapability() 
        {
            // True only when the name is not blank; on failure the provider marks the name field
            // with the error text.
            return dxValidation.Validate();
        }

        public void UpdateCapability() 
        {
            throw new NotSupportedException();
        }

        private void TextEditName_TextChanged(object sender, EventArgs e)
        {
            if (CapabilityNameChanged != null)
            {
                // Re-raised with this control as sender so the parent editor can react to each
                // edit of the name.
                CapabilityNameChanged(this, EventArgs.Empty);
            }
        }
    }
}
