/*
 * Shows details of a file referenced by a FileDB hyperlink and lets the user save it, open it or
 * copy the link. ExecuteLink checks the link and the download path, then LoadLink fills the labels
 * from the link's own parameters, shows the form and starts a background query for file info.
 * DoGetFileInfoCompleted then overwrites those labels from the returned XML. The shared
 * canSaveFile flag is set first from the link and then from the server's IsForbidSave value. It
 * decides whether the Save button is visible and whether Open downloads a temporary copy or
 * reopens the link in view mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

using DevExpress.XtraEditors;

using Obvetor.ObraTix.ObvetorHyperlinkManager;
using Obvetor.ObraTix.Services;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Formatka do zapisywania plików
    /// </summary>
    public partial class FileDbSaveFileForm : ObvetorForm, IHyperlinkExecute
    {
        /// <summary>
        /// Hyperlink pliku
        /// </summary>
        private ObvetorHyperlink hyperlink = null;

        /// <summary>
        /// Created in the constructor and used for the info query, both downloads and the listener
        /// stop when the form closes.
        /// </summary>
        private FileDBAccess fileDBAccess;

        /// <summary>
        /// Stays false unless the link or the server explicitly says saving is not forbidden.
        /// </summary>
        private bool canSaveFile = false;

        /// <summary>
        /// Konstruktor formatki
        /// </summary>
        public FileDbSaveFileForm()
        {
            InitializeComponent();

            fileDBAccess = new FileDBAccess();
        }

        /// <summary>
        /// Zwraca id formatki
        /// </summary>
        public override int FormType
        {
            get
            {
                return -23;
            }
        }

        #region Implementacja IHyperlinkExecute

        /// <summary>
        /// Metoda ładująca informacje o pliku.
        /// Otwiera podane okno.
        /// </summary>
        public void ExecuteLink(ObvetorHyperlink hyperlink)
        {
            // Links with another action or any sub-action are ignored, and the form is then
            // neither filled nor shown.
            if (hyperlink.Action == HyperlinkAction.FileDB && hyperlink.SubAction == HyperlinkSubAction.None)
            {
                if (hyperlink.GetNS() == null || hyperlink.GetDB() == null)
                {
                    XtraMessageBox.Show("Brak lub niepoprawny argument Hyperlink!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Without a download path the form is closed before anything is loaded or
                // displayed.
                if (string.IsNullOrEmpty(fileDBAccess.GetFileDBDownloadPath(hyperlink)))
                {
                    XtraMessageBox.Show("Brak dostępu do serwera plików przechowującego plik. Plik nie zostanie pobrany.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                LoadLink(hyperlink);
            }
        }

        #endregion

        private void LoadLink(ObvetorHyperlink hyperlink)
        {
            this.hyperlink = hyperlink;

            // Without a linkName parameter the label keeps its default "nieznany", which the
            // extension check below may still extend.
            if (hyperlink.Parameters != null && hyperlink.Parameters.ContainsKey(HyperlinkParameter.linkName.ToString()))
            {
                this.labelControlFileName.Text = hyperlink.Parameters[HyperlinkParameter.linkName.ToString()];
            }

            this.labelControlLink.Text = hyperlink.OriginalHyperLink;

            try
            {
                // A numeric value is looked up as a database id and the raw value is shown if the
                // lookup returns null; a non-numeric value is shown as is, and null becomes
                // "nieznany".
                string sender = hyperlink.GetDB();
                int senderId = 0;
                if (int.TryParse(sender, out senderId))
                    this.labelControlSender.Text = Framework.ServicesFactory.GetOUDictionaryService().GetDBName(senderId) ?? sender;
                else
                    this.labelControlSender.Text = sender ?? "nieznany";

                if (hyperlink.GetFileDT() != null)
                {
                    this.labelControlDate.Text = hyperlink.GetFileDT().Value.ToString("dd-MM-yyyy HH:mm");
                }
                if (hyperlink.GetFileSize() != null)
                {
                    this.labelControlSize.Text = StandardOperations.BytesLengthToText(hyperlink.GetFileSize().Value);
                }
                // A missing IsForbidSave value counts as forbidden: null gives false, false gives
                // true.
                this.canSaveFile = hyperlink.IsForbidSave() != null && !hyperlink.IsForbidSave().Value;
                // Public reads "Tak" only when IsPrivate is explicitly false.
                this.labelControlPublic.Text = hyperlink.IsPrivate() != null && !hyperlink.IsPrivate().Value ? "Tak" : "Nie";
                // Temporary reads "Nie" only when IsTemporary is explicitly false, so an unknown
                // value shows "Tak".
                this.labelControlTemporary.Text = hyperlink.IsTemporary() != null && !hyperlink.IsTemporary().Value ? "Nie" : "Tak";

                // The extension is appended only when missing, e.g. "raport" with ".pdf" becomes
                // "raport.pdf", while "raport.pdf" is left unchanged.
                if (hyperlink.GetFileExtension() != null && !this.labelControlFileName.Text.EndsWith(hyperlink.GetFileExtension()))
                {
                    this.labelControlFileName.Text += hyperlink.GetFileExtension();
                }
            }
            catch (Exception e)
            {
                Framework.Logger.Error(e);
            }
            finally
            {
                // Runs even if a getter throws partway, so the Save button always matches whatever
                // canSaveFile reached.
                this.simpleButtonSave.Visible = this.canSaveFile;
            }

            // The form may be reused for another link, so an already visible form is only brought
            // forward.
            if (!this.Visible)
            {
                this.Show();
            }
            else
            {
                this.BringToFront();
            }

            // The file info is fetched in the background; its result is handled by
            // DoGetFileInfoCompleted on completion.
            CreateAndStartBackgroundWorker(fileDBAccess.DoGetFileInfo, DoGetFileInfoCompleted, hyperlink, "Trwa pobieranie informacji o pliku...", true);
        }

        private void DoGetFileInfoCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error or an empty result the labels keep the values taken from the link.
            if (e.Error != null || string.IsNullOrEmpty(e.Result as string))
            {
                XtraMessageBox.Show(e.Error != null ? e.Error.Message : "Nie znaleziono informacji o pliku",
                    "Błąd pobierania informacji o pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // returned text.
            xmlDocument.XmlResolver = null;

            try
            {
                xmlDocument.LoadXml(e.Result as string);

                // Each "//" query takes the first element of that name anywhere in the document.
                // The comparison ignores case, so "True" forbids saving, while any other non-empty
                // text allows it.
                XmlNode canSaveNode = xmlDocument.SelectSingleNode("//IsForbidSave");
                if (canSaveNode != null && !string.IsNullOrEmpty(canSaveNode.InnerText))
                {
                    this.canSaveFile = !"true".Equals(canSaveNode.InnerText.ToLower());
                }

                this.simpleButtonSave.Visible = this.canSaveFile;

                XmlNode uploadDateNode = xmlDocument.SelectSingleNode("//UploadDate");
                if (uploadDateNode != null && !string.IsNullOrEmpty(uploadDateNode.InnerText))
                    this.labelControlDate.Text = DateTime.Parse(uploadDateNode.InnerText).ToString("dd-MM-yyyy HH:mm");

                XmlNode senderNode = xmlDocument.SelectSingleNode("//Who");
                XmlNode devNameNode = xmlDocument.SelectSingleNode("//DevName");
                // The Who element is preferred; DevName is used only when Who is missing or empty.
                if (senderNode != null && !string.IsNullOrEmpty(senderNode.InnerText))
                    this.labelControlSender.Text = senderNode.InnerText;
                else if (devNameNode != null && !string.IsNullOrEmpty(devNameNode.InnerText))
                    this.labelControlSender.Text = devNameNode.InnerText;

                XmlNode nameNode = xmlDocument.SelectSingleNode("//Name");
                // Unlike the other elements, an empty Name element still replaces the label,
                // leaving it blank.
                if (nameNode != null)
                {
                    this.labelControlFileName.Text = nameNode.InnerText;
                }

                XmlNode sizeNode = xmlDocument.SelectSingleNode("//Length");
                if (sizeNode != null && !string.IsNullOrEmpty(sizeNode.InnerText))
                {
                    this.labelControlSize.Text = StandardOperations.BytesLengthToText(long.Parse(sizeNode.InnerText));
                }

                XmlNode publicNode = xmlDocument.SelectSingleNode("//IsPrivate");
                if (publicNode != null && !string.IsNullOrEmpty(publicNode.InnerText))
                {
                    this.labelControlPublic.Text = !"true".Equals(publicNode.InnerText.ToLower()) ? "Tak" : "Nie";
                }

                XmlNode temporaryNode = xmlDocument.SelectSingleNode("//IsTemporary");
                if (temporaryNode != null && !string.IsNullOrEmpty(temporaryNode.InnerText))
                {
                    this.labelControlTemporary.Text = "true".Equals(temporaryNode.InnerText.ToLower()) ? "Tak" : "Nie";
                }
            }
            catch (Exception ex)
            {
                // A malformed date or length also lands here, and labels updated before the
                // failing element keep their new values.
                Framework.Logger.Error(ex);

                XtraMessageBox.Show("Informacje o pliku zostały zwrócone w niepoprawnym formacie",
                    "Błąd pobierania informacji o pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A successful save is silent; only an error is reported.
        /// </summary>
        private void DoSaveFileCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message,
                    "Błąd pobierania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DoOpenFileCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled download without error shows nothing, while a finished one with an empty
            // result reports a missing file.
            if (e.Error != null || (!e.Cancelled && string.IsNullOrEmpty(e.Result as string)))
            {
                XtraMessageBox.Show(e.Error != null ? e.Error.Message : "Nie znaleziono pliku",
                    "Błąd pobierania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!e.Cancelled)
            {
                // The returned path is opened with the application associated with its file type.
                Process.Start(e.Result.ToString());
            }
        }

        #region EventHandling

        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            // Only the part after the last dot is used, e.g. "a.b.pdf" gives the filter "Plik
            // *.pdf|*.pdf"; without a dot the filter is left unchanged.
            if (this.labelControlFileName.Text.Contains("."))
            {
                string fileExtension = this.labelControlFileName.Text.Substring(this.labelControlFileName.Text.LastIndexOf('.'));
                this.saveFileDialog.Filter = string.Format("Plik *{0}|*{0}", fileExtension);
            }

            this.saveFileDialog.FileName = this.labelControlFileName.Text;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The download to the chosen path runs asynchronously, and DoSaveFileCompleted
                // reports any error.
                fileDBAccess.DownloadLinkAsync(this, null, true, this.hyperlink, this.saveFileDialog.FileName, this.DoSaveFileCompleted);
            }
        }

        private void SimpleButtonOpen_Click(object sender, EventArgs e)
        {
            if (this.canSaveFile)
            {
                // Only the file name part is used, so the temporary copy lands directly in the
                // ObraTix folder under the temp path.
                string fileName = Path.GetFileName(this.labelControlFileName.Text);
                string tempPath = Path.GetTempPath() + "ObraTix\\" + fileName;
                // DoOpenFileCompleted receives the path returned by the download and opens it.
                fileDBAccess.DownloadLinkAsync(this, tempPath, true, this.hyperlink, tempPath, this.DoOpenFileCompleted);
            }
            else
            {
                // When saving is forbidden, the link is reopened through the hyperlink manager
                // with the sub-action overridden to "View", and this form closes.
                Dictionary<string, string> options = new Dictionary<string, string>();
                options.Add(HyperlinkParameter.overrideSubAction.ToString(), "View");
                Framework.HyperlinkManager.Open(this.hyperlink.OriginalHyperLink, options);

                this.Close();
            }
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FileDbSaveFileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops fileDBAccess listening on every close, whether from Cancel, a failed path
            // check or the view fallback.
            fileDBAccess.StopListening();
        }

        #endregion

        private void SimpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Copies the complete link text as received, not the displayed file name.
            Clipboard.SetText(this.hyperlink.OriginalHyperLink);
        }
    }
}
