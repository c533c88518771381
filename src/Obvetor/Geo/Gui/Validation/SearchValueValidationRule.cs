using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.Geo.Common.Search;

namespace Obvetor.Geo.Gui.Validation
{
    /// <summary>
    /// A search value is valid when it fits the search condition chosen in SearchConditionEdit
    /// (its edit value is the condition as a number).
    /// </summary>
    public class SearchValueValidationRule : ValidationRule
    {
        public BaseEdit SearchConditionEdit { get; set; }

        public override bool Validate(Control control, object value)
        {
            SearchCondition condition = (SearchCondition)Convert.ToInt32(SearchConditionEdit.EditValue);
            return condition.IsValidCondition(Convert.ToString(value));
        }
    }
}
