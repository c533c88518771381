/*
 * Runs a search dialog that looks up organization units by name and/or number, filters the
 * results, and mirrors the chosen unit into a tree list supplied by the caller. Search asks
 * OUDictionaryFramework for matches according to the two check boxes. It then prunes the list by
 * unit-type flags and by scope (allOUs, onlyPSP and the kind of tree list), optionally narrows it
 * to one service, and binds it to treeListSearch. Each focus change in the results calls
 * ChangeTree, which selects the same unit in the external OUTreeList or ADMTreeList. A
 * caller-supplied CanChangeSelectedOU delegate can veto focus changes, and the form closes only
 * while a result is focused.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obvetor.DBAccess;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.GUIFramework;

namespace Obvetor.ObraTix.Dictionaries
{
    public partial class SearchOU : ObvetorForm
    {
        /// <summary>
        /// Callback consulted before the result list moves its focus; returning false keeps the
        /// current result, and with it the unit selected in the external tree.
        /// </summary>
        public delegate bool CanChangeSelectedOU();
        /// <summary>
        /// External tree that mirrors the focused result; ChangeTree treats it as an OUTreeList if
        /// it is one, otherwise as an ADMTreeList.
        /// </summary>
        TreeList treeList;
        List<OrganizationUnit> ouList;
        bool allOUs;
        /// <summary>
        /// Consulted only when allOUs is true; with the defaults (both true) the search keeps only
        /// units whose IsOUServicePSP is set.
        /// </summary>
        bool onlyPSP;
        bool findOSPKSRG;
        bool findOther;
        bool findOSP;
        bool findZSP;
        /// <summary>
        /// When set, Search keeps only units whose OUService has the same Id; when null, no service
        /// filter applies.
        /// </summary>
        OUServiceDictionaryValue ouServiceDictionaryValue;
        CanChangeSelectedOU canChangeSelectedOU;

        public SearchOU(TreeList treeList)
            : base()
        {
            InitializeComponent();
            // Every filter flag defaults to true; the chained constructors and the setters
            // override them afterwards.
            this.treeList = treeList;
            this.allOUs = true;
            this.onlyPSP = true;
            this.findOSPKSRG = true;
            this.findOSP = true;
            this.findZSP = true;
            this.findOther = true;
        }

        /// <summary>
        /// Chains to the first constructor, so InitializeComponent and the defaults run once before
        /// allOUs is overwritten.
        /// </summary>
        public SearchOU(TreeList treeList, bool allOUs)
            : this(treeList)
        {
            this.allOUs = allOUs;
        }

        public SearchOU(TreeList treeList, bool allOUs, OUServiceDictionaryValue ouServiceDictionaryValue)
            : this(treeList, allOUs)
        {
            this.ouServiceDictionaryValue = ouServiceDictionaryValue;
        }

        public CanChangeSelectedOU CanChangeSelectedOUMethod
        {
            set
            {
                this.canChangeSelectedOU = value;
            }
        }

        public bool AllOUs
        {
            get
            {
                return this.allOUs;
            }
            set
            {
                this.allOUs = value;
            }
        }

        public bool OnlyPSP
        {
            get
            {
                return this.onlyPSP;
            }
            set
            {
                this.onlyPSP = value;
            }
        }

        public bool FindOSPKSRG
        {
            get
            {
                return this.findOSPKSRG;
            }
            set
            {
                this.findOSPKSRG = value;
            }
        }

        public bool FindOSP
        {
            get
            {
                return this.findOSP;
            }
            set
            {
                this.findOSP = value;
            }
        }


        public bool FindZSP
        {
            get
            {
                return this.findZSP;
            }
            set
            {
                this.findZSP = value;
            }
        }


        public bool FindOther
        {
            get
            {
                return this.findOther;
            }
            set
            {
                this.findOther = value;
            }
        }


        public override int FormType
        {
            get
            {
                return -4;
            }
        }

        public string SearchText
        {
            get
            {
                return this.textEditName.Text;
            }
            set
            {
                textEditName.Text = value;
                // Setting the text searches at once, without the three-character check that guards
                // the button and the Enter key.
                Search();
            }
        }

        private void Search()
        {
            this.Cursor = Cursors.WaitCursor;
            // CheckEdit_CheckedChanged keeps at least one of the two boxes checked, so one of
            // these three branches runs and ouList is assigned.
            if (this.checkEditName.Checked && this.checkEditNumber.Checked)
            {
                this.ouList = Framework.OUDictionaryFramework.GetOUsByNameOrNumber(this.textEditName.Text,
                    this.textEditName.Text,
                    this.checkEditCPR.Checked);
            }
            else if (this.checkEditName.Checked)
            {
                ouList = Framework.OUDictionaryFramework.GetOUsByNameOrNumber(this.textEditName.Text, 
                    null,
                    this.checkEditCPR.Checked);
            }
            else if (this.checkEditNumber.Checked)
            {
                ouList = Framework.OUDictionaryFramework.GetOUsByNameOrNumber(null, 
                    this.textEditName.Text,
                    this.checkEditCPR.Checked);
            }

            // Walks backwards so RemoveAt only shifts entries that have already been visited.
            for (int i = this.ouList.Count - 1; i >= 0; i--)
            {
                bool findOU = true;
                // Only PSP-service units go through the type flags; other units, and PSP types not
                // named in the switch, keep findOU true and go on to the scope check.
                if (this.ouList[i].IsOUServicePSP)
                {
                    switch (this.ouList[i].Type.PSPOUType)
                    {
                        case OrganizationUnitTypes.OSP:
                        case OrganizationUnitTypes.POSP:
                            {
                                findOU = this.findOSP;
                                break;
                            }
                        case OrganizationUnitTypes.OSP_KSRG:
                        case OrganizationUnitTypes.POSP_KSRG:
                            {
                                findOU = this.findOSPKSRG;
                                break;
                            }
                        case OrganizationUnitTypes.ZSP:
                            {
                                findOU = this.findZSP;
                                break;
                            }
                        case OrganizationUnitTypes.Other:
                            {
                                findOU = this.findOther;
                                break;
                            }
                    }
                }
                if (findOU)
                {
                    if (this.treeList is OUTreeList)
                    {
                        // In an OUTreeList, a restricted search keeps the logged-in user's own
                        // unit and its descendants. Otherwise onlyPSP keeps PSP-service units
                        // only, and with both flags off every unit passes.
                        if (!this.allOUs)
                        {
                            findOU = Framework.LoggedUser.OU.IsMyChild(this.ouList[i]) || this.ouList[i].Equals(Framework.LoggedUser.OU);
                        }
                        else if (this.onlyPSP)
                        {
                            findOU = this.ouList[i].IsOUServicePSP;
                        }
                    }
                    else
                    {
                        if (!this.allOUs)
                        {
                            // In the other tree, a restricted search keeps units that have an
                            // ADMElement whose country code equals ADMCountryCode.POL; a unit with
                            // no ADMElement is dropped.
                            findOU = this.ouList[i].ADMElement != null && ADMCountryCode.POL.Equals(this.ouList[i].ADMElement.CountryCode);
                        }
                        else if (this.onlyPSP)
                        {
                            findOU = this.ouList[i].IsOUServicePSP;
                        }
                    }
                }
                if (!findOU)
                {
                    this.ouList.RemoveAt(i);
                }
            }
            if (this.ouServiceDictionaryValue != null)
            {
                // Where/ToList builds a new list, so this filter replaces ouList instead of
                // removing items in place.
                this.ouList = this.ouList.Where(delegate(OrganizationUnit ou)
                {
                    return ou.OUService.Id == ouServiceDictionaryValue.Id;
                }).ToList();
            }
            this.treeListSearch.DataSource = ouList;
            // Syncs the external tree with whatever node the freshly bound list has focused.
            ChangeTree();
            this.Cursor = Cursors.Default;
        }

        private void TextEditName_EditValueChanged(object sender, EventArgs e)
        {
            // The search button is enabled only while the text holds at least three letters or
            // digits.
            simpleButtonSearch.Enabled = CheckOuName(this.textEditName.Text);
        }

        private void SimpleButtonClose_Click(object sender, EventArgs e)
        {
            CloseSearch(true);
        }

        private void SimpleButtonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the last box re-checks the other one, so name and number are never both
            // off. Example: with only Name checked, unchecking Name turns Number on.
            if (!this.checkEditName.Checked && !this.checkEditNumber.Checked)
            {
                if (sender == this.checkEditName)
                {
                    this.checkEditNumber.Checked = true;
                }
                else
                {
                    this.checkEditName.Checked = true;
                }
            }
        }

        private void TextEditName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && CheckOuName(this.textEditName.Text))
            {
                Search();
            }
        }

        private bool CheckOuName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            name = this.textEditName.Text.TrimStart(' ');
            // Counts only letters and digits of the text box contents: "  ab-1" yields 3 (a, b, 1)
            // and passes, while "a b" yields 2 and fails. Empty or null text returns false before
            // this count.
            return name.ToCharArray().Where(o => char.IsLetterOrDigit(o)).Count() >= 3;
        }

        private void SimpleButtonDeleteFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text also raises EditValueChanged, which disables the search button. A
            // null DataSource makes CloseSearch refuse to close.
            this.textEditName.Text = String.Empty;
            this.treeListSearch.DataSource = null;
        }

        private void CloseSearch(bool showWarning)
        {
            // Closes only while results are bound and one is focused. The button and the Enter key
            // pass true to warn otherwise, while double-click passes false and does nothing
            // silently.
            if (this.treeListSearch.DataSource != null && this.treeListSearch.FocusedNode != null)
            {
                this.Close();
            }
            else if (showWarning)
            {
                XtraMessageBox.Show("Nie wybrano żadnej jednostki.",
                    "Brak jednostki", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void TreeListSearch_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            ChangeTree();
        }

        private void ChangeTree()
        {
            // The focused node may be null or not bound to an OrganizationUnit; the external tree
            // is then left unchanged.
            OrganizationUnit ou = this.treeListSearch.GetDataRecordByNode(this.treeListSearch.FocusedNode) as OrganizationUnit;
            if (ou != null)
            {
                if (this.treeList is OUTreeList)
                {
                    (this.treeList as OUTreeList).SelectOU(ou);
                }
                else
                {
                    (this.treeList as ADMTreeList).SelectOU(ou);
                }
            }
            // Returns keyboard focus to the results so Enter still reaches TreeListSearch_KeyUp
            // after the external tree is selected.
            this.treeListSearch.Focus();
        }

        private void TreeListSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CloseSearch(true);
            }
        }

        private void TreeListSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hitInfo = this.treeListSearch.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo != null)
                {
                    // Only a double-click on a column header or a cell tries to close; clicks on
                    // empty space are ignored.
                    if (hitInfo.HitInfoType == HitInfoType.Column || hitInfo.HitInfoType == HitInfoType.Cell)
                    {
                        CloseSearch(false);
                    }
                }
            }
        }

        private void TreeListSearch_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // With no delegate set, every focus change is allowed.
            e.CanFocus = this.canChangeSelectedOU == null || this.canChangeSelectedOU();
        }
    }
}
