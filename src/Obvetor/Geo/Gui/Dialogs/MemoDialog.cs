/*
 * Shows a title and a block of text in a modal dialog, with buttons to copy the text to the
 * clipboard or close the form. The static ShowDialog creates, fills and shows the dialog in one
 * call.
 */
using Obvetor.Geo.Gui.Helpers;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Obvetor.Geo.Gui.Dialogs
{
    public partial class MemoDialog : XtraForm
    {
        public MemoDialog()
        {
            InitializeComponent();
        }

        public String ContentText
        {
            get => memoContent.Text;
            set => memoContent.Text = value;
        }

        /// <summary>
        /// Sets the caption and text before showing, then blocks until the user closes the dialog.
        /// </summary>
        public static void ShowDialog(String titleText, String contentText)
        {
            MemoDialog dialog = new MemoDialog
            {
                Text = titleText,
                ContentText = contentText
            };
            dialog.ShowDialog();
        }

        private void BtnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // A false result means the copy failed. The user is warned, and the dialog stays open.
            if (!ClipboardHelper.SetText(ContentText, TextDataFormat.Text, false))
            {
                GeoMessageBox.ShowWarning("Kopiowanie do schowka zakończyło się niepowodzeniem.");
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
