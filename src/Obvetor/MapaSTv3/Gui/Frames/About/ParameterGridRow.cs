/*
 * Holds one name and value row of a parameter grid. The value is typed as object so a row can
 * carry any type.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    public class ParameterGridRow
    {
        #region Fields

        private string name;
        private object value;

        #endregion

        #region Constructors & Destructors

        public ParameterGridRow() { }

        public ParameterGridRow(string name, object value)
        {
            this.name = name;
            this.value = value;
        } 

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Value
        {
            get { return value; }
            // this.value is needed because the setter's implicit value parameter hides the field
            // of the same name.
            set { this.value = value; }
        } 

        #endregion
    }
}
