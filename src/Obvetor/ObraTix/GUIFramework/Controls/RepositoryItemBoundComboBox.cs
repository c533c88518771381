/*
 * A lookup repository item that acts as a simple combo box. It registers itself in the editor
 * registry under "BoundComboBox" and hides the header and footer. It shows one column for
 * DisplayMember. When the bound list is shorter than the row count captured at construction, it
 * shrinks the drop-down rows to fit. A nested comparer orders objects by the text
 * GetDisplayMemberOfObj derives through reflection.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    [UserRepositoryItem("RegisterRepositoryItemBoundComboBox"), ComVisible(false)]
    public class RepositoryItemBoundComboBox : RepositoryItemLookUpEdit
    {
        private IContainer components;
        /// <summary>
        /// The static constructor runs the registration once, before the type is first used.
        /// </summary>
        static RepositoryItemBoundComboBox() { RegisterRepositoryItemBoundComboBox(); }


        /// <summary>
        /// InitializeSettings replaces the initial 7 with the base DropDownRows value. List changes
        /// never set more rows than the captured value.
        /// </summary>
        private int dropDownRows = 7;

        /// <summary>
        /// InitializeComponent is not called here, so components stays null and Dispose skips it.
        /// </summary>
        public RepositoryItemBoundComboBox() { 
            this.InitializeSettings();
        }

        public override string EditorTypeName { get { return "BoundComboBox"; } }

       

        public override string DisplayMember
        {
            get
            {
                return base.DisplayMember;
            }
            set {
                base.DisplayMember = value;
                // A null or empty value leaves the existing columns untouched; otherwise the
                // columns collapse to the one display column.
                if (!String.IsNullOrEmpty(value))
                {
                    (this.Columns).Clear();
                    this.Columns.Add(new LookUpColumnInfo(value));
                }
            }
        }

        public static void RegisterRepositoryItemBoundComboBox() {
            // An existing entry is removed first, so repeated calls replace the registration
            // instead of adding a second one.
            EditorClassInfo edit = EditorRegistrationInfo.Default.Editors["BoundComboBox"];
            if (edit != null) {
                EditorRegistrationInfo.Default.Editors.Remove(edit);
            }

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("BoundComboBox", typeof(BoundComboBox), typeof(RepositoryItemBoundComboBox), typeof(DevExpress.XtraEditors.ViewInfo.LookUpEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, EditImageIndexes.LookUpEdit, typeof(DevExpress.Accessibility.PopupEditAccessible)));
        }


        internal class RepositoryItemBoundComboBoxComparer : IComparer {
            private RepositoryItemBoundComboBox owner = null;

            public RepositoryItemBoundComboBoxComparer(RepositoryItemBoundComboBox owner) {
                this.owner = owner;
            }
          

            public int Compare(object x, object y)
            {
                // Uses string CompareTo on the derived display texts, so objects with the same
                // text compare as equal.
                return owner.GetDisplayMemberOfObj(x).CompareTo(owner.GetDisplayMemberOfObj(y));
            }
        }

        internal string GetDisplayMemberOfObj(object obj) {
            string displayMemberObjValue = string.Empty;
            // obj must be non-null, since GetType is called on it directly.
            Type objType = obj.GetType();
            if (this.DisplayMember != string.Empty && objType != null)
            {
                PropertyInfo objProp = objType.GetProperty(this.DisplayMember);
                if (objProp != null)
                {
                    object propValue = objProp.GetValue(obj, null);
                    if (propValue != null)
                    {
                        displayMemberObjValue = propValue.ToString();
                    }
                }
            }
            // Falls back to ToString when DisplayMember is empty, the property does not exist, its
            // value is null, or its text is empty. Example: a Name of null gives obj.ToString().
            if (displayMemberObjValue == string.Empty)
            {
                displayMemberObjValue = obj.ToString();
            }

            return displayMemberObjValue;
        }

        #region Interni funkcije

       

        /// <summary>
        /// Example: with a cap of 7, a 3-item list shows 3 rows and a 10-item list shows 7.
        /// </summary>
        protected override void OnListChanged(object sender, ListChangedEventArgs e)
        {
            base.OnListChanged(sender, e);

            if (this.DataSource != null)
            {
                if (this.DataSource is IList)
                {
                    if ((this.DataSource as IList).Count < this.dropDownRows)
                    {
                        this.DropDownRows = (this.DataSource as IList).Count;
                    }
                    else
                    {
                        this.DropDownRows = this.dropDownRows;
                    }
                }
                else if (this.DataSource is IListSource)
                {
                    // An IListSource whose list is null leaves DropDownRows unchanged, as does any
                    // other kind of data source.
                    if ((this.DataSource as IListSource).GetList() != null)
                    {
                        if ((this.DataSource as IListSource).GetList().Count < this.dropDownRows)
                        {
                            this.DropDownRows = (this.DataSource as IListSource).GetList().Count;
                        }
                        else
                        {
                            this.DropDownRows = this.dropDownRows;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the single-column setup from DisplayMember once loading finishes.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            
            if (!string.IsNullOrEmpty(this.DisplayMember))
            {
                this.Columns.Clear();
                this.Columns.Add(new LookUpColumnInfo(this.DisplayMember));
            }
        }

        private void InitializeSettings() {
            // Captures the base row count as the cap that OnListChanged uses.
            this.dropDownRows = this.DropDownRows;
            this.ShowFooter = false;
            this.ShowHeader = false;
        }
        #endregion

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
