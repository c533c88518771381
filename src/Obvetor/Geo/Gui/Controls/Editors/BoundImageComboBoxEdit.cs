/*
 * Provides an image combo box editor that uses RepositoryItemBoundImageComboBox for its properties
 * object. The static constructor registers that repository item once, before the first instance is
 * created.
 */
using DevExpress.XtraEditors;

namespace Obvetor.Geo.Gui.Controls.Editors {
    public class BoundImageComboBoxEdit : ImageComboBoxEdit {
        static BoundImageComboBoxEdit() {
            RepositoryItemBoundImageComboBox.RegisterRepositoryItemBoundImageComboBox();
        }

        public BoundImageComboBoxEdit() {
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Category("Properties")]
        public new RepositoryItemBoundImageComboBox Properties {
            // The as cast returns null if base.Properties holds some other repository item type.
            get { return base.Properties as RepositoryItemBoundImageComboBox; }
        }

        public override string EditorTypeName {
            get {
                return "BoundImageComboBoxEdit";
            }
        }
    }
}
