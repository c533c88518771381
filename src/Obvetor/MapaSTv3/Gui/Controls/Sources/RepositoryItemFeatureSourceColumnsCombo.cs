/*
 * A DevExpress lookup-editor settings class that lists a feature source's columns by name and
 * type. Its static constructor registers the editor type under "FeatureSourceColumnsCombo". Each
 * data-source change rebuilds the two dropdown columns, and DisplayMember and ValueMember are
 * fixed in the constructor and hidden from the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    [UserRepositoryItem("RegisterRepositoryItemFeatureSourceColumnsCombo")]
    public class RepositoryItemFeatureSourceColumnsCombo : RepositoryItemLookUpEdit
    {
        private const string FEATURE_SOURCE_COLUMN_NAME_FIELD = "ColumnName";
        private const string FEATURE_SOURCE_COLUMN_TYPE_FIELD = "TypeName";

        #region Constructors

        static RepositoryItemFeatureSourceColumnsCombo()
        {
            // Runs before first use of the type, so the editor is registered before DevExpress
            // looks it up by name.
            RegisterRepositoryItemFeatureSourceColumnsCombo();
        }

        public RepositoryItemFeatureSourceColumnsCombo()
            : base()
        {
            ShowFooter = false;

            base.DisplayMember = FEATURE_SOURCE_COLUMN_NAME_FIELD;
            // ValueMember is cleared here, and its override is sealed and hidden, so derived
            // classes and the designer cannot rebind it.
            base.ValueMember = null;
        }

        #endregion Constructors

        #region Method

        public override string EditorTypeName
        {
            get { return "FeatureSourceColumnsCombo"; }
        }

        [
            Browsable(false),
            EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        [
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public sealed override string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        public static void RegisterRepositoryItemFeatureSourceColumnsCombo()
        {
            // Any existing entry with this name is removed first, so repeated registration
            // replaces the editor instead of adding a duplicate.
            EditorClassInfo combo = EditorRegistrationInfo.Default.Editors["FeatureSourceColumnsCombo"];
            if (combo != null)
                EditorRegistrationInfo.Default.Editors.Remove(combo);

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("FeatureSourceColumnsCombo",
                typeof(FeatureSourceColumnsCombo),
                typeof(RepositoryItemFeatureSourceColumnsCombo),
                typeof(LookUpEditViewInfo),
                new ButtonEditPainter(),
                true,
                EditImageIndexes.ComboBoxEdit,
                typeof(DevExpress.Accessibility.ComboBoxEditAccessible)));
        }

        public FeatureSourceColumnsCombo OwnerEdit
        {
            // Returns null when the owning editor is not a FeatureSourceColumnsCombo.
            get { return base.OwnerEdit as FeatureSourceColumnsCombo; }
        }

        #endregion Property

        #region Methods

        protected override void OnDataSourceChanged(object sender, EventArgs e)
        {
            base.OnDataSourceChanged(sender, e);

            // Clearing first keeps the columns from being added again each time the data source is
            // replaced.
            Columns.Clear();

            Columns.Add(new LookUpColumnInfo(FEATURE_SOURCE_COLUMN_NAME_FIELD, 15, "Nazwa"));
            Columns.Add(new LookUpColumnInfo(FEATURE_SOURCE_COLUMN_TYPE_FIELD, 15, "Typ"));
        }

        #endregion Methods
    }
}
