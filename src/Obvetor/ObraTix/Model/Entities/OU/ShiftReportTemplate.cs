/*
 * Stores a shift report template as a name and a text body. Both setters pass the old and new
 * values to SetChanged, and InternalClone copies the two strings onto a new instance after
 * CloneEntity.
 */
namespace Obvetor.ObraTix.Model.Entities.OU
{
    public class ShiftReportTemplate : Abstract.StandardPersistentEntity
    {
        private string tplName;
        private string tplText;

        public string TplName
        {
            set
            {
                this.SetChanged(this.tplName, value);
                this.tplName = value;
            }
            get
            {
                return this.tplName;
            }
        }

        public string TplText
        {
            set
            {
                this.SetChanged(this.tplText, value);
                this.tplText = value;
            }
            get
            {
                return this.tplText;
            }
        }

        public override string GetDBTableName()
        {
            return "SWD_SUM_SHIFT_REPORTS_TPL";
        }

        protected override object InternalClone(bool readOnly)
        {
            ShiftReportTemplate tpl = new ShiftReportTemplate();
            // CloneEntity is given the new instance and the readOnly flag before the two fields
            // are filled in.
            base.CloneEntity(tpl, readOnly);
            tpl.tplName = this.tplName;
            tpl.tplText = this.tplText;
            return tpl;
        }
    }
}
