using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using Obvetor.Geo.Gui.Forms;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    /// <summary>
    /// Colour editor that uses RepositoryItemColorEditEx as its properties and opens the extended
    /// colour popup.
    /// </summary>
    public class ColorEditEx : ColorEdit
    {
        static ColorEditEx()
        {
            RepositoryItemColorEditEx.RegisterRepositoryItemColorEditEx();
        }

        public new RepositoryItemColorEditEx Properties
        {
            get { return base.Properties as RepositoryItemColorEditEx; }
        }

        public override string EditorTypeName
        {
            get { return "ColorEditEx"; }
        }

        protected override PopupColorEditForm CreatePopupForm()
        {
            return new PopupColorEditFormEx(this);
        }
    }
}
