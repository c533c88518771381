using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.ObraTix.GUIFramework.FilterBlocks;

namespace Obvetor.ObraTix.GUIFramework.Validators
{
    /// <summary>
    /// Rule of a date filter block's From and To editors: the range is valid when its start is not
    /// later than its end, as the block reads them (GetDateFrom/GetDateTo).
    /// </summary>
    public class DateFilterBlockValidationRule : ValidationRule
    {
        private readonly DateFilterBlock block;

        public DateFilterBlockValidationRule(DateFilterBlock block)
        {
            this.block = block;
            ErrorText = "Data początkowa nie może być późniejsza niż data końcowa!";
        }

        public override bool Validate(Control control, object value)
        {
            return block.GetDateFrom() <= block.GetDateTo();
        }
    }
}
