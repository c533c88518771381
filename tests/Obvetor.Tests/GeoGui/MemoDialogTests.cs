/*
 * Opens MemoDialog with two-line text, clicks its button named btnCopyToClipboard and expects the
 * clipboard to hold the text unchanged, line break included.
 */
using System.Linq;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Dialogs;
using Xunit;

namespace Obvetor.Tests.GeoGui
{
    public class MemoDialogTests
    {
        [Fact]
        public void CopyButtonPutsTheMemoTextOnTheClipboard()
        {
            using (var dialog = new MemoDialog { ContentText = "linia 1\r\nlinia 2" })
            {
                dialog.Show();
                var copy = dialog.Controls.OfType<Button>().Single(b => b.Name == "btnCopyToClipboard");
                copy.PerformClick();
                Assert.Equal("linia 1\r\nlinia 2", Clipboard.GetText());
                dialog.Close();
            }
        }
    }
}
