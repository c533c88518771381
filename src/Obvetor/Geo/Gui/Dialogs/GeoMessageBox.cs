/*
 * Shows the program's message boxes through XtraMessageBox, first running each text through
 * ToPlainText. The question overloads all lead into the three-argument ShowQuestion. A delay of
 * zero or less uses the standard Yes/No box; a positive delay builds a small form of its own,
 * whose answer buttons are enabled by a one-shot timer.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.Geo.Gui.Dialogs
{
    /// <summary>
    /// The program's message boxes. Texts may break lines with &lt;BR&gt; and name a link as
    /// &lt;link=address&gt;text&lt;/link&gt;, shown as "text (address)".
    /// </summary>
    public static class GeoMessageBox
    {
        /// <summary>
        /// The three single-button methods differ only in their fixed caption and icon, and return
        /// whatever XtraMessageBox returns.
        /// </summary>
        public static DialogResult ShowError(string text)
        {
            return XtraMessageBox.Show(ToPlainText(text), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarning(string text)
        {
            return XtraMessageBox.Show(ToPlainText(text), "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInformation(string text)
        {
            return XtraMessageBox.Show(ToPlainText(text), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowQuestion(string text)
        {
            // TimeSpan.Zero sends the call down the plain message box path of the three-argument
            // overload.
            return ShowQuestion(text, "Pytanie", TimeSpan.Zero);
        }

        public static DialogResult ShowQuestion(string text, TimeSpan answerDelay)
        {
            return ShowQuestion(text, "Pytanie", answerDelay);
        }

        /// <summary>
        /// Asks Yes/No. With a positive answerDelay the answer buttons stay disabled for that long,
        /// so that the text is read before it is answered.
        /// </summary>
        public static DialogResult ShowQuestion(string text, string caption, TimeSpan answerDelay)
        {
            // A zero or negative delay needs no timer or custom form, so the standard box is used.
            if (answerDelay <= TimeSpan.Zero)
                return XtraMessageBox.Show(ToPlainText(text), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // The form and the timer are both disposed when the dialog closes, even if the delay
            // has not yet run out.
            using (XtraForm form = new XtraForm())
            using (Timer timer = new Timer())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(420, 150);
                Label label = new Label { Text = ToPlainText(text), Location = new Point(12, 12), Size = new Size(396, 90) };
                // Both buttons start disabled and carry a DialogResult, so clicking one closes the
                // modal form with that result.
                Button btnYes = new Button { Text = "Tak", DialogResult = DialogResult.Yes, Location = new Point(252, 115), Enabled = false };
                Button btnNo = new Button { Text = "Nie", DialogResult = DialogResult.No, Location = new Point(333, 115), Enabled = false };
                form.Controls.AddRange(new Control[] { label, btnYes, btnNo });
                // Esc is routed to the No button.
                form.CancelButton = btnNo;
                // Interval takes whole milliseconds of at least 1, so a 3 s delay becomes 3000 and
                // a 0.4 ms delay becomes 1.
                timer.Interval = (int)Math.Max(1, answerDelay.TotalMilliseconds);
                timer.Tick += (s, e) =>
                {
                    // Stopping first makes the tick run only once.
                    timer.Stop();
                    btnYes.Enabled = btnNo.Enabled = true;
                };
                timer.Start();
                // ShowDialog runs its own message loop, so the timer ticks while the form is open.
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Null gives an empty string. For example, "A&lt;br/&gt;B &lt;link=x&gt;see&lt;/link&gt;"
        /// becomes "A", a new line, then "B see (x)".
        /// </summary>
        internal static string ToPlainText(string text)
        {
            if (text == null)
                return string.Empty;
            // Matches <br>, <BR/> and <br /> alike.
            string plain = Regex.Replace(text, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            // The lazy (.*?) stops at the first closing tag, so each of several links is replaced
            // on its own; the address is everything up to the first '>'.
            return Regex.Replace(plain, "<link=([^>]*)>(.*?)</link>", "$2 ($1)", RegexOptions.IgnoreCase);
        }
    }
}
