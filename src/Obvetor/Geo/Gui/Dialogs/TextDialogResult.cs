using System.Windows.Forms;

namespace Obvetor.Geo.Gui.Dialogs
{
    /// <summary>
    /// How a dialog that yields a text was closed, and the text (null unless it was confirmed).
    /// </summary>
    public class TextDialogResult
    {
        public TextDialogResult(DialogResult dialogResult, string text)
        {
            DialogResult = dialogResult;
            Text = text;
        }

        public DialogResult DialogResult { get; private set; }

        public string Text { get; private set; }
    }
}
