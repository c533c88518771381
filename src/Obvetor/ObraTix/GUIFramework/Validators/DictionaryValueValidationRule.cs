using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Obvetor.ObraTix.GUIFramework.Validators
{
    /// <summary>
    /// Requires a dictionary value (an entry or its id) to be chosen; an empty choice passes only
    /// when AllowNull is set.
    /// </summary>
    public class DictionaryValueValidationRule : ValidationRule
    {
        private bool allowNull = false;

        [DefaultValue(false)]
        public bool AllowNull
        {
            get { return allowNull; }
            set { allowNull = value; }
        }

        public override bool Validate(Control control, object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return allowNull;
            }
            return true;
        }
    }
}
