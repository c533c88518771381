/*
 * A modal prompt for one line of text, laid out in code without a designer. Show is the only way
 * in: it fills the title, prompt, default text and handler on a fresh form, runs ShowDialog, and
 * reads the box back before the using block disposes the form. ButtonOK_Click is the single place
 * that closes with OK, so every accept, by click or by Enter, passes the handler first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// A dialog asking for one line of text. OK is accepted only when the validating handler (if any)
    /// does not cancel it; the handler's message is then shown.
    /// </summary>
    public class InputBox : XtraForm
    {
        private readonly Label labelPrompt;
        private readonly TextBox textBoxText;
        private readonly SimpleButton buttonOK;
        private readonly SimpleButton buttonCancel;
        private InputBoxValidatingHandler validator;

        private InputBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 110);

            labelPrompt = new Label { Location = new Point(12, 12), Size = new Size(356, 20) };
            textBoxText = new TextBox { Location = new Point(12, 38), Size = new Size(356, 20) };
            buttonOK = new SimpleButton { Text = "OK", Location = new Point(212, 72), Size = new Size(75, 25) };
            // Cancel carries its own DialogResult, so it closes the dialog at once without calling
            // the handler; OK has none and closes only through ButtonOK_Click.
            buttonCancel = new SimpleButton { Text = "Anuluj", Location = new Point(293, 72), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            buttonOK.Click += ButtonOK_Click;
            Controls.AddRange(new Control[] { labelPrompt, textBoxText, buttonOK, buttonCancel });
            // With AcceptButton set, Enter clicks OK and so runs the same validation; Escape maps
            // to Cancel.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (validator != null)
            {
                // A new args object for each press, so a Cancel set on an earlier press does not
                // carry over.
                InputBoxValidatingArgs args = new InputBoxValidatingArgs();
                args.Text = textBoxText.Text;
                validator(this, args);
                if (args.Cancel)
                {
                    if (!string.IsNullOrEmpty(args.Message))
                    {
                        XtraMessageBox.Show(args.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Leaving DialogResult unset keeps the dialog open with the text as typed.
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the question and returns whether OK was pressed and the text entered.
        /// </summary>
        public static InputBoxResult Show(string prompt, string title, string defaultResponse, InputBoxValidatingHandler validator)
        {
            using (InputBox form = new InputBox())
            {
                form.Text = title;
                form.labelPrompt.Text = prompt;
                form.textBoxText.Text = defaultResponse;
                form.validator = validator;

                InputBoxResult result = new InputBoxResult();
                result.OK = form.ShowDialog() == DialogResult.OK;
                // The text is returned on cancel too, so callers must check OK first.
                result.Text = form.textBoxText.Text;
                return result;
            }
        }
    }
}
