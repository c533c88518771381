/*
 * Validation rule that passes only when the control is a BaseEdit whose value, turned to text and
 * trimmed, is not empty; for example, "  " fails. Setting Enabled to false makes it accept every
 * value.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using Obvetor.Devices.Facade;
using Obvetor.ObraTix.DictionaryFrameworks;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Validators
{
    public class DevDataNotBlankValidationRule : ValidationRule
    {
        private bool enabled = true;

        public DevDataNotBlankValidationRule() { }

        public DevDataNotBlankValidationRule(string name) : base(name) { }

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
            return be != null && be.EditValue != null && !string.IsNullOrEmpty(be.EditValue.ToString().Trim());
        }
    }
}
