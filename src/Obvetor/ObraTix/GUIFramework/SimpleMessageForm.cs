/*
 * A resizable viewer built in code: the message sits in a read-only multiline box that fills the
 * form, without word wrap and with both scroll bars, above one bottom-docked Close button. Enter
 * and Escape both press that button, which closes the dialog with OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Shows a longer text (e.g. the application's error log) read-only, with a Close button.
    /// </summary>
    public class SimpleMessageForm : XtraForm
    {
        public SimpleMessageForm(string message)
        {
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            ShowInTaskbar = false;

            TextBox textBoxMessage = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = message };
            SimpleButton buttonClose = new SimpleButton { Text = "Zamknij", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(textBoxMessage);
            Controls.Add(buttonClose);
            AcceptButton = buttonClose;
            CancelButton = buttonClose;
        }
    }
}
