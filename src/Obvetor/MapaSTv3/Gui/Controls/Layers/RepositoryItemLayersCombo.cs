/*
 * A DevExpress lookup-edit repository item registers itself under the editor name "LayersCombo",
 * linking the LayersCombo editor to this class, LookUpEditViewInfo and a ButtonEditPainter. The
 * static constructor runs the registration before the type is first used. Each instance hides the
 * header and footer and shows the "Name" field. Every change of data source rebuilds the dropdown
 * columns into a single column bound to that field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;


namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    [UserRepositoryItem("RegisterRepositoryItemLayersCombo")]
    public class RepositoryItemLayersCombo : RepositoryItemLookUpEdit
    {
        #region StaticMembers
        public static void RegisterRepositoryItemLayersCombo()
        {
            // An existing entry with this name is removed first, so calling the method again
            // replaces the registration instead of adding a second one.
            EditorClassInfo existed = EditorRegistrationInfo.Default.Editors["LayersCombo"];
            if (existed != null)
                EditorRegistrationInfo.Default.Editors.Remove(existed);
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("LayersCombo", typeof(LayersCombo),
                typeof(RepositoryItemLayersCombo), typeof(LookUpEditViewInfo),
                new ButtonEditPainter(), true, EditImageIndexes.LookUpEdit, typeof(DevExpress.Accessibility.ComboBoxEditAccessible)));
        }
        /// <summary>
        /// The one field name used for both DisplayMember and the single lookup column, so the
        /// bound items are read through a property of this name.
        /// </summary>
        const string LAYER_NAME_FIELD = "Name";
        static RepositoryItemLayersCombo()
        {
            RepositoryItemLayersCombo.RegisterRepositoryItemLayersCombo();

        }
        #endregion

        #region Construction
        /// <summary>
        /// Domyślny konstruktor
        /// </summary>
        public RepositoryItemLayersCombo()
        {
            this.ShowHeader = false;
            this.ShowFooter = false;
            this.DisplayMember = LAYER_NAME_FIELD;
        }

        /// <summary>
        /// Nazwa edytora
        /// </summary>
        public override string EditorTypeName
        {
            // Must match the name passed to EditorClassInfo in RegisterRepositoryItemLayersCombo
            // so this item resolves to the registered LayersCombo editor.
            get { return "LayersCombo"; }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Właściwość DisplayMember jest niewidoczna w projektancie
        /// </summary>
        [Browsable(false), EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public override string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        /// <summary>
        /// Właściwość ValueMember jest niewidoczna w projektancie
        /// </summary>
        [Browsable(false), EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public sealed override string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        /// <summary>
        /// The default of true agrees with the DefaultValue attribute, so the designer does not
        /// serialize the default.
        /// </summary>
        bool showHiddenLayers = true;
        /// <summary>
        /// Czy pokazywać warstwy ukryte
        /// </summary>
        [DefaultValue(true)]
        public bool ShowHiddenLayers
        {
            get { return showHiddenLayers; }
            set { showHiddenLayers = value; }
        }

        public LayersCombo OwnerEdit
        {
            get
            {
                // Returns null when no editor owns the item or the owner is not a LayersCombo,
                // because the as cast yields null on a type mismatch.
                return base.OwnerEdit as LayersCombo;
            }
        }

        /// <summary>
        /// Obsługa zmiany referencji do źródła danych repozytorium
        /// </summary>
        protected override void OnDataSourceChanged(object sender, EventArgs e)
        {
            // Wywołanie metody na klasie bazowej
            base.OnDataSourceChanged(sender, e);

            // Wyczyszczenie, ustawienie i dodanie kolumn
            this.Columns.Clear();
            // Clearing first leaves exactly one column after each data-source change, with width
            // 15 and caption "Nazwa".
            this.Columns.Add(new LookUpColumnInfo(LAYER_NAME_FIELD, 15, "Nazwa"));
        }
        #endregion
    }
}
