/*
 * Holds one row of a grid listing a module's name and whether it is enabled, with a Polish yes or
 * no text for display.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.About
{
    public class ModuleGridRow
    {
        #region Fields

        private string name;
        private bool enabled;

        #endregion

        #region Constructors & Destructors

        public ModuleGridRow() { }

        public ModuleGridRow(string name, bool enabled)
        {
            this.name = name;
            this.enabled = enabled;
        }
 
        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Read-only and computed from enabled on each read, so it gives "TAK" for true and "NIE"
        /// for false and follows later changes to Enabled.
        /// </summary>
        public string EnabledText
        {
            get { return enabled ? "TAK" : "NIE"; }
        } 

        #endregion
    }
}
