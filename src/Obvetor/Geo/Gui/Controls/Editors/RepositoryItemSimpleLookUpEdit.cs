/*
 * A lookup repository item with no header or footer and skinned highlighting. On every data source
 * change it shows exactly one column bound to DisplayMember. It also shrinks DropDownRows so the
 * popup is no taller than the number of rows. SimpleLookUpEdit relies on the registration under
 * the editor name here to create this item as its Properties.
 */
using DevExpress.Accessibility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections;
using System.Linq;
using System.Security.Permissions;

namespace Obvetor.Geo.Gui.Controls.Editors
{
    [UserRepositoryItem("RegisterRepositoryItemSimpleLookUpEdit")]
    public class RepositoryItemSimpleLookUpEdit : RepositoryItemLookUpEdit
    {
        static RepositoryItemSimpleLookUpEdit()
        {
            RegisterRepositoryItemSimpleLookUpEdit();
        }

        public RepositoryItemSimpleLookUpEdit() : base()
        {
            ShowHeader = false;
            ShowFooter = false;
            HighlightedItemStyle = HighlightStyle.Skinned;
        }

        public override string EditorTypeName
        {
            get
            {
                return "SimpleLookUpEdit";
            }
        }

        public static void RegisterRepositoryItemSimpleLookUpEdit()
        {
            // Removing any earlier entry first lets both static constructors call this without
            // duplicating the registration.
            var editorClassInfo = EditorRegistrationInfo.Default.Editors["SimpleLookUpEdit"];
            if (editorClassInfo != null)
                EditorRegistrationInfo.Default.Editors.Remove(editorClassInfo);

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                "SimpleLookUpEdit",
                typeof(SimpleLookUpEdit),
                typeof(RepositoryItemSimpleLookUpEdit),
                typeof(LookUpEditViewInfo),
                new ButtonEditPainter(),
                true,
                EditImageIndexes.LookUpEdit,
                typeof(ComboBoxEditAccessible)));
        }

        protected override void OnDataSourceChanged(object sender, EventArgs e)
        {
            base.OnDataSourceChanged(sender, e);

            // Columns are rebuilt on each source change, so a DisplayMember set before the source
            // is assigned takes effect here.
            CreateColumn();
            var enumerableData = DataSource as IEnumerable;
            if (enumerableData != null)
            {
                // Enumerates the whole source just to count it.
                var elementCount = enumerableData.Cast<Object>().Count();
                // The value only ever shrinks. With DropDownRows at 7 and a source of 3 items it
                // becomes 3, and a later 10-item source still shows 3 rows. An empty source sets
                // it to 0.
                if (elementCount < DropDownRows)
                    DropDownRows = elementCount;
            }
        }

        private void CreateColumn()
        {
            // With an empty DisplayMember, the column list is left empty.
            Columns.Clear();
            if (!String.IsNullOrEmpty(this.DisplayMember))
                this.Columns.Add(new LookUpColumnInfo(this.DisplayMember));
        }
    }
}
