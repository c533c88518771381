/*
 * A lookup editor whose settings come from RepositoryItemZoomLevelCombo. LimitedZoomLevelsCombo
 * links a second combo, and those settings narrow that combo's choices whenever this combo's value
 * changes.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Obvetor.MapaSTv3.Gui.Controls.ZoomLevel
{
    public class ZoomLevelCombo : LookUpEdit
    {
        private ZoomLevelCombo limitedZoomLevelsCombo;

        static ZoomLevelCombo()
        {
            // Registers the editor name before any instance builds its Properties from
            // EditorTypeName.
            RepositoryItemZoomLevelCombo.RegisterRepositoryItemZoomLevelCombo();
        }

        public ZoomLevelCombo()
        {
        }


        [Category("Properties")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemZoomLevelCombo Properties
        {
            get { return base.Properties as RepositoryItemZoomLevelCombo; }
        }

        public override string EditorTypeName
        {
            get { return "ZoomLevelCombo"; }
        }

        public ZoomLevelCombo LimitedZoomLevelsCombo
        {
            get { return limitedZoomLevelsCombo; }
            set { limitedZoomLevelsCombo = value; }
        }
    }
}
