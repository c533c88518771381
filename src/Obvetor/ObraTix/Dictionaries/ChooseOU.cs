/*
 * A dialog for picking an organization unit from a tree. Callers fill the tree through one of the
 * LoadOUs overloads or LoadOUsForCooperation, and may set AllowedOUTypes, AllowTypesOtherThenPSP
 * and VisibleOUTypes. They then show the dialog and read SelectedOU after OK. Each focus change in
 * the tree re-evaluates the type filter to enable or disable the select button. The find box opens
 * a SearchOU dialog over the same tree, and the fields set by the last load call decide which
 * search variant is created.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obvetor.ObraTix.Dictionaries
{
    public partial class ChooseOU : GUIFramework.ObvetorForm
    {
        private OrganizationUnit selectedOU;
        private OrganizationUnit rootOU;
        /// <summary>
        /// Set only by the service-dictionary LoadOUs overload and cleared by the root overload;
        /// Search branches on it.
        /// </summary>
        private OUServiceDictionaryValue ouServiceDictionaryValue;
        /// <summary>
        /// Null means every unit is selectable.
        /// </summary>
        private List<OrganizationUnitTypes> allowedOUTypes;
        private bool allowTypesOtherThenPSP;

        public ChooseOU()
        {
            InitializeComponent();

            ToolBarCaption = "Katalog jednostek";
            ToolBarHint = "Katalog jednostek pozwala na wybór elementu drzewiastej struktury jednostek.";
            ToolBarVisible = true;
        }

        public override int FormType
        {
            get { return -3; }
        }

        public OrganizationUnit SelectedOU
        {
            get { return selectedOU; }
        }

        public List<OrganizationUnitTypes> AllowedOUTypes
        {
            get { return allowedOUTypes; }
            set { allowedOUTypes = value; }
        }

        public List<OrganizationUnitTypes> VisibleOUTypes
        {
            get
            {
                return ouTreeList.VisibleOUTypes;
            }
            set
            {
                ouTreeList.VisibleOUTypes = value;
            }
        }

        public bool AllowTypesOtherThenPSP
        {
            get { return allowTypesOtherThenPSP; }
            set { allowTypesOtherThenPSP = value; }
        }

        public void LoadOUs()
        {
            ouTreeList.LoadOU(Framework.LoggedUser.IsServiceUser);
        }

        public void LoadOUs(OUServiceDictionaryValue ouServiceDictionaryValue)
        {
            ouTreeList.LoadOU(ouServiceDictionaryValue);
            // Stored so a later Search passes the same dictionary value to SearchOU.
            this.ouServiceDictionaryValue = ouServiceDictionaryValue;
        }

        public void LoadOUs(OrganizationUnit rootOU, bool showRoot)
        {
            this.rootOU = rootOU;
            ouTreeList.LoadOU(rootOU, showRoot);
            // Cleared so Search falls back to the plain variant after a root-based load.
            this.ouServiceDictionaryValue = null;
        }

        public void LoadOUsForCooperation()
        {
            ouTreeList.LoadOUsForCooperation();
        }

        public void SelectOU(OrganizationUnit organizationUnit)
        {
            ouTreeList.SelectOU(organizationUnit);
        }

        private void SimpleButtonSelect_Click(object sender, EventArgs e)
        {
            if (ouTreeList.FocusedNode == null)
            {
                XtraMessageBox.Show("Nie wybrano jednostki!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The cast uses as, so a node whose Tag is not an OrganizationUnit still closes with
            // OK but leaves SelectedOU null.
            selectedOU = ouTreeList.FocusedNode.Tag as OrganizationUnit;
            DialogResult = DialogResult.OK;
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Clearing here makes SelectedOU null after a cancel, even if an earlier select set
            // it.
            selectedOU = null;
            DialogResult = DialogResult.Cancel;
        }

        private void OuTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            OrganizationUnit selectedOU = (e.Node != null) ? (e.Node.Tag as OrganizationUnit) : null;
            // Enabled when the unit exists and either no allowed list is set, its PSPOUType is in
            // the list, or other types are allowed and the unit is not a service PSP unit. For
            // example, with a list holding one type and allowTypesOtherThenPSP false, only units
            // of that type enable the button.
            simpleButtonSelect.Enabled = (selectedOU != null) && ((allowedOUTypes == null) || ((allowedOUTypes != null) && (allowedOUTypes.Contains(selectedOU.Type.PSPOUType) || (allowTypesOtherThenPSP && (!selectedOU.IsOUServicePSP)))));
        }

        private void ButtonEditFind_EditValueChanged(object sender, EventArgs e)
        {
            // Counts characters after stripping only leading spaces, so "  ab" (2) disables the
            // button while "ab " (3) enables it.
            buttonEditFind.Properties.Buttons[0].Enabled = !string.IsNullOrEmpty(this.buttonEditFind.Text) ? !(buttonEditFind.Text.TrimStart(' ').Length < 3) : false;
            buttonEditFind.Properties.Buttons[0].ToolTip = "Znajdź jednostki rozpoczynające się od \"" + buttonEditFind.Text + "\"";
        }

        private void ButtonEditFind_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.buttonEditFind.Text) && (buttonEditFind.Text.TrimStart(' ').Length >= 3))
            {
                Search();
            }
        }

        /// <summary>
        /// Enter applies the same three-character rule as the button, so both paths start the same
        /// search.
        /// </summary>
        private void ButtonEditFind_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && !string.IsNullOrEmpty(this.buttonEditFind.Text) && (buttonEditFind.Text.TrimStart(' ').Length >= 3))
            {
                Search();
            }
        }

        private void Search()
        {
            //for searching while choosing
            SearchOU searchOU = null;
            if (ouServiceDictionaryValue == null)
            {
                // rootOU being null tells SearchOU whether the tree was loaded from a chosen root.
                searchOU = Framework.OpenWindowsManager.CreateForm<SearchOU>(-4, ouTreeList, rootOU == null);
            }
            else
            {
                searchOU = Framework.OpenWindowsManager.CreateForm<SearchOU>(-4, ouTreeList, rootOU == null, ouServiceDictionaryValue);
            }

            searchOU.SearchText = this.buttonEditFind.Text;
            searchOU.ShowDialog(this);
        }
    }
}
