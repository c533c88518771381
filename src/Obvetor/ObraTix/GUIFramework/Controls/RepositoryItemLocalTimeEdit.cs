/*
 * A time-edit repository item registered in the editor registry under "LocalTimeEdit". The
 * registration pairs it with the LocalTimeEdit control, spin-edit view info, a button-edit
 * painter, the time-edit image and spin-edit accessibility. The static constructor runs the
 * registration before the first instance is created.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using System.Runtime.InteropServices;

namespace Obvetor.ObraTix.GUIFramework.Controls {
	[UserRepositoryItem("RegisterRepositoryItemLocalTimeEdit"), ComVisible(false)]
	public class RepositoryItemLocalTimeEdit : DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit {
        private System.ComponentModel.IContainer components;

        static RepositoryItemLocalTimeEdit() { RegisterRepositoryItemLocalTimeEdit(); }

        public RepositoryItemLocalTimeEdit() {
            InitializeComponent();
        }

        /// <summary>
        /// Must match the key used in the registration so the registry resolves this item to its
        /// editor.
        /// </summary>
        public override string EditorTypeName { get { return "LocalTimeEdit"; } }

        /// <summary>
        /// Removing any existing entry first leaves exactly one registration, however often this
        /// runs.
        /// </summary>
        public static void RegisterRepositoryItemLocalTimeEdit() {
            EditorClassInfo edit = EditorRegistrationInfo.Default.Editors["LocalTimeEdit"];
            if(edit != null) EditorRegistrationInfo.Default.Editors.Remove(edit);
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("LocalTimeEdit", typeof(LocalTimeEdit), typeof(RepositoryItemLocalTimeEdit), 
                typeof(BaseSpinEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true,
                EditImageIndexes.TimeEdit, typeof(BaseSpinEditAccessible)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
