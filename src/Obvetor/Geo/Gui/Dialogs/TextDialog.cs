/*
 * Builds a fixed-size modal text prompt in code. The static Show fills in the caption, label,
 * initial text and rule, shows the dialog, and returns how it was closed together with the edited
 * text. OK does not close the form by itself: its click handler runs the rule and sets
 * DialogResult only when the rule passes. Cancel closes the form through its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Obvetor.Geo.Gui.Dialogs
{
    /// <summary>
    /// Asks the user for one line of text under a label; OK is taken only when the text passes the
    /// given validation rule (else the rule's error text is shown and the dialog stays open).
    /// </summary>
    public class TextDialog : XtraForm
    {
        private readonly LabelControl labText = new LabelControl();
        private readonly TextEdit edtText = new TextEdit();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();
        /// <summary>
        /// When this is null, any text is accepted.
        /// </summary>
        private ValidationRule validationRule;

        public TextDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(320, 100);
            labText.Location = new Point(10, 10);
            labText.AutoSize = true;
            edtText.Location = new Point(10, 32);
            edtText.Width = 300;
            btnOk.Text = "OK";
            btnOk.Location = new Point(154, 66);
            // btnOk has no DialogResult of its own, so the form stays open until BtnOk_Click sets
            // one.
            btnOk.Click += BtnOk_Click;
            btnCancel.Text = "Anuluj";
            btnCancel.Location = new Point(235, 66);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labText, edtText, btnOk, btnCancel });
            // Enter clicks OK, so it goes through the same validation.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public static TextDialogResult Show(string caption, string labelText, string text, ValidationRule validationRule)
        {
            using (var dialog = new TextDialog())
            {
                dialog.Text = caption;
                dialog.labText.Text = labelText;
                dialog.edtText.Text = text;
                dialog.validationRule = validationRule;
                DialogResult result = dialog.ShowDialog();
                // The text is read after ShowDialog returns but before disposal, and it is
                // returned whatever the result, Cancel included.
                return new TextDialogResult(result, dialog.edtText.Text);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // On failure the rule's error text is shown and the method returns, leaving the dialog
            // open for another try.
            if (validationRule != null && !validationRule.Validate(edtText, edtText.Text))
            {
                GeoMessageBox.ShowWarning(validationRule.ErrorText);
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
