/*
 * A LookUpEdit whose Properties is the RepositoryItemSimpleLookUpEdit registered under
 * "SimpleLookUpEdit". The static constructor registers that item before any instance is created.
 * Properties casts the base item to that type.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    public class SimpleLookUpEdit : LookUpEdit
    {
        static SimpleLookUpEdit()
        {
            RepositoryItemSimpleLookUpEdit.RegisterRepositoryItemSimpleLookUpEdit();
        }

        public SimpleLookUpEdit() : base()
        { }

        [Category("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSimpleLookUpEdit Properties
        {
            get
            {
                return base.Properties as RepositoryItemSimpleLookUpEdit;
            }
        }

        public override string EditorTypeName
        {
            get
            {
                return "SimpleLookUpEdit";
            }
        }
    }
}
