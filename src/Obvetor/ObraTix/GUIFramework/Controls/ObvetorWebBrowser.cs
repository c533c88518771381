using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    /// <summary>
    /// The web browser control of the FileDB browser (FileDbBrowserForm): Zoom scales the shown
    /// page (an image fitted to the window) to a percentage.
    /// </summary>
    public class ObvetorWebBrowser : WebBrowser
    {
        public void Zoom(int percent)
        {
            if (Document != null && Document.Body != null)
            {
                Document.Body.Style = "zoom:" + percent + "%";
            }
        }
    }
}
