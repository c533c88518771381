/*
 * Shows a file from a file store inside an embedded web browser. ExecuteLink gets a download path
 * for the hyperlink, shows or raises the form, requests a download token, and then navigates the
 * browser to the rewritten link with the token sent as a request header. Each time a page finishes
 * loading or the browser is resized, the first image on the page is zoomed down to fit. Closing
 * the form stops listening on the shared access object.
 */
using Obvetor.ObraTix.ObvetorHyperlinkManager;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Formatka wyświetlająca pliki zapisane w FilesDB.
    /// </summary>
    public class FileDbBrowserForm : ObvetorForm, IHyperlinkExecute
    {
        #region constructors
        public FileDbBrowserForm()
        {
            InitializeComponent();
            fileDBAccess = new FileDBAccess();
        }
        #endregion
        public override int FormType
        {
            get { return -22; }
        }

        #region public methods

        /// <summary>
        /// Only Open links of the ObvetorFileDb kind are handled. Other links are ignored without
        /// a message.
        /// </summary>
        public void ExecuteLink(ObvetorHyperlink hyperlink)
        {
            if (hyperlink.Action == HyperlinkAction.FileDB && hyperlink.SubAction == HyperlinkSubAction.View)
            {
                if (hyperlink.GetNS() == null || hyperlink.GetDB() == null)
                {
                    XtraMessageBox.Show("Brak lub niepoprawny argument Hyperlink!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // If no path comes back, the form closes and returns before it is shown or a token
                // is requested.
                string ip = fileDBAccess.GetFileDBDownloadPath(hyperlink);
                if (string.IsNullOrEmpty(ip))
                {
                    XtraMessageBox.Show("Brak dostępu do serwera plików przechowującego plik. Plik nie zostanie wyświetlony.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }

                if (!this.Visible)
                {
                    Show();
                }
                else
                {
                    BringToFront();
                }

                // If GetToken throws, the error is shown and token stays null, so no navigation
                // happens.
                string token = null;
                try
                {
                    token = fileDBAccess.GetToken(hyperlink.OriginalHyperLink, "download");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (!string.IsNullOrEmpty(token))
                {
                    string tokenHeader = string.Format("Token: {0}", token);
                    string uri = hyperlink.OriginalHyperLink.Replace("swd://FileDB/", ip + "/DownloadFile/");
                    // Navigates with an empty target frame and no post data, and sends the single
                    // header line "Token: <token>".
                    webBrowser.Navigate(uri, string.Empty, null, tokenHeader);
                }
            }
        }

        #endregion
        #region private methods

        private void FileDbBrowserForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the close that follows a failed path lookup.
            fileDBAccess.StopListening();
        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ReseizeImageToFitBrowser();
        }

        private void WebBrowser_Resize(object sender, EventArgs e)
        {
            ReseizeImageToFitBrowser();
        }

        /// <summary>
        /// Looks only at the first image. The zoom is set only when the image is larger than the
        /// browser minus 6 pixels of height and 4 of width, so a small image keeps its current
        /// zoom. For example, a 606x804 browser gives 600x800. A 1200x800 image then gives
        /// heightZoom 50 and widthZoom 100, and the smaller value, 50, is applied.
        /// </summary>
        private void ReseizeImageToFitBrowser()
        {
            if (webBrowser.Document != null && webBrowser.Document.Images.Count > 0)
            {
                HtmlElement imageElement = webBrowser.Document.Images[0];
                Double imageHeight = imageElement.ClientRectangle.Height;
                Double imageWidth = imageElement.ClientRectangle.Width;
                Double browserHeight = webBrowser.Height - 6;
                Double browserWidth = webBrowser.Width - 4;
                if (imageHeight > browserHeight || imageWidth > browserWidth)
                {
                    int heightZoom = (int)(100.0 / (imageHeight / browserHeight));
                    int widthZoom = (int)(100.0 / (imageWidth / browserWidth));
                    webBrowser.Zoom(heightZoom < widthZoom ? heightZoom : widthZoom);
                }
            }
        }

        #endregion

        #region private properties

        private FileDBAccess fileDBAccess;
        private IContainer components;
        private GUIFramework.Controls.ObvetorWebBrowser webBrowser;

        #endregion

        #region override methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Turns off scroll bars, the context menu, shortcuts and drag-drop, and suppresses script
        /// errors. It also wires the load, resize and close handlers that the rest of the class
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            webBrowser = new GUIFramework.Controls.ObvetorWebBrowser();
            SuspendLayout();
            // 
            // webBrowser
            // 
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.Location = new Point(0, 0);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.ScriptErrorsSuppressed = true;
            webBrowser.ScrollBarsEnabled = false;
            webBrowser.Size = new Size(784, 561);
            webBrowser.TabIndex = 0;
            webBrowser.WebBrowserShortcutsEnabled = false;
            webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
            webBrowser.Resize += WebBrowser_Resize;
            
            // 
            // FileDbBrowserForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 561);
            Controls.Add(webBrowser);
            this.FormLoaded = false;
            Name = "FileDbBrowserForm";
            Text = "Przeglądarka FileDB";
            FormClosed += FileDbBrowserForm_FormClosed;
            ResumeLayout(false);
        }
    }
}
