/*
 * Provides a combo box editor that exposes the bound value through EditValue instead of the item
 * object. The getter maps the selected BoundComboBoxItemContent back through the repository item's
 * GetValueMemberByItemContent. The setter accepts either an item content or a plain value, which
 * GetItemContentByValueMember turns into one. The static constructor registers the custom
 * repository item before the first instance exists.
 */
using DevExpress.XtraEditors;

namespace Obvetor.Geo.Gui.Controls.Editors {
    public class BoundComboBoxEdit : ComboBoxEdit {
        static BoundComboBoxEdit() {
            RepositoryItemBoundComboBox.RegisterRepositoryItemBoundComboBox();
        }

        public BoundComboBoxEdit() {
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Category("Properties")]
        public new RepositoryItemBoundComboBox Properties {
            get { return base.Properties as RepositoryItemBoundComboBox; }
        }

        public override string EditorTypeName {
            get {
                return "BoundComboBoxEdit";
            }
        }
        public override object EditValue {
            get {
                // Any base value that is not an item content, including typed text, reads as null.
                BoundComboBoxItemContent item = base.EditValue as BoundComboBoxItemContent;
                if (item == null) {
                    return null;
                }
                return this.Properties.GetValueMemberByItemContent(item);
            }
            set {
                if (value is BoundComboBoxItemContent) {
                    base.EditValue = value;
                } else {
                    base.EditValue = this.Properties.GetItemContentByValueMember(value);
                }
            }
        }
    }
}
