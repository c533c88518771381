/*
 * Dialog that asks which database provider to use; the two buttons set DialogResult, and the
 * caller then reads ProviderKind from the selected radio item.
 */
using Obvetor.DBAccess;
using Obvetor.DBAccess.Implementation;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
    public partial class ChooseDataBaseForm : XtraForm
    {
        public ChooseDataBaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Computed from the radio group on each read, not stored.
        /// </summary>
        public ObvetorDBProviderKind ProviderKind
        {
            get
            {
                // Item 0 is the county Firebird entry. Any other index, including no selection,
                // maps to ORACLE.
                return this.radioGroupDBKind.SelectedIndex == 0 ? ObvetorDBProviderKind.Firebird25 : ObvetorDBProviderKind.Oracle;
            }
        }

        private void SimpleButtonOK_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and makes ShowDialog
            // return this value.
            this.DialogResult = DialogResult.OK;
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // ProviderKind is not reset here, so after Cancel it still reports the selected item.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
