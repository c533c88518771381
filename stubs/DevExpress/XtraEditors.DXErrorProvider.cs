// Stand-in for DevExpress.XtraEditors.DXErrorProvider (the validation rules of the DevExpress WinForms
// suite), which no registry serves: a rule says whether a control's value is valid, and which text tells
// the user why not.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        public abstract bool Validate(Control control, object value);
    }

    public abstract partial class ValidationRule : ValidationRuleBase
    {
    }
}
