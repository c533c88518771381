/*
 * Gets short-lived authentication tokens over the XACC frame channel and uses them to call a
 * FileDB HTTP server for file info, downloads and uploads. GetToken sends an XFileFrame with
 * command 1 and a tick-based request id, then blocks. ProcessFileAccFrame, subscribed in the
 * constructor, matches the command-2 reply by that id, stores the token and releases the
 * AutoResetEvent that GetToken waits on. Transfers run on a form's background worker: the DoWork
 * handler starts an asynchronous WebClient transfer, then polls the shared webClientWorking flag,
 * which the completion handler clears after recording any error in webClientException. Server
 * addresses come from generic dictionary entries matched on their attribute columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.ComponentModel;
using System.Net;
using System.IO;
using Obvetor.ObraTix.ObvetorHyperlinkManager;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Token state, worker and transfer flags are instance fields shared by every operation, so
    /// each instance tracks one token request and one transfer at a time.
    /// </summary>
    public class FileDBAccess
    {
        /// <summary>
        /// Starts unsignalled; ProcessFileAccFrame sets it when the matching token reply arrives,
        /// and it resets itself once a waiting GetToken call is released.
        /// </summary>
        private readonly AutoResetEvent reset = new AutoResetEvent(false);
        private ACCNewFrameEventHandler accFileHandler;
        /// <summary>
        /// Token text from the latest matching reply; read by every HTTP call for its Token header.
        /// </summary>
        private string base64Token;
        /// <summary>
        /// Id of the outstanding token request (DateTime.Now.Ticks at send time); replies carrying
        /// another id are ignored.
        /// </summary>
        private Int64 tokenRequestId;

        /// <summary>
        /// Worker created by the latest DownloadLinkAsync or UploadLinksAsync; the DoWork loops
        /// read its cancellation flag and the progress handlers report through it.
        /// </summary>
        private ObvetorForm.ObvetorBackgroundWorker worker;
        /// <summary>
        /// Error captured by a completion handler on the WebClient callback thread, rethrown by the
        /// polling DoWork loop and then cleared.
        /// </summary>
        private Exception webClientException;
        /// <summary>
        /// True from just before an async transfer starts until its completion handler ends;
        /// volatile because it is written on the callback thread and polled on the worker thread.
        /// </summary>
        private volatile bool webClientWorking;

        public FileDBAccess()
        {
            // Keeping the delegate in a field lets StopListening remove the same instance that was
            // subscribed.
            this.accFileHandler = new ACCNewFrameEventHandler(this.ProcessFileAccFrame);

            // Subscribes to FileDB-class frames so token replies reach ProcessFileAccFrame.
            Framework.XACC.AddSubscription(XCommandClass.FileDB, accFileHandler, false);
        }

        /// <summary>
        /// Removes the frame subscription when the instance is finalized.
        /// </summary>
        ~FileDBAccess()
        {
            this.StopListening();
        }        

        /// <summary>
        /// Removes the token-reply handler; does nothing when Framework.XACC is null.
        /// </summary>
        public void StopListening()
        {
            if (Framework.XACC != null)
            {
                Framework.XACC.RemoveSubscription(this.accFileHandler);
            }
        }

        /// <summary>
        /// Sends a token request and blocks the calling thread up to 15 seconds for the reply. The
        /// token is both returned and left in base64Token, which the HTTP methods put in their
        /// Token header. Throws InvalidOperationException when no non-empty token arrived in time.
        /// </summary>
        public string GetToken(string link, string docName)
        {
            // A new id per request, so a late reply to an earlier request does not satisfy this
            // one.
            tokenRequestId = DateTime.Now.Ticks;
            // Cleared before sending so that, after a timeout, a token left from an earlier call
            // cannot pass the check below.
            base64Token = null;

            XFileFrame.XFileData tokenRequest = new XFileFrame.XFileData();
            tokenRequest.CommandNumber = 1;
            // Placeholders {0} to {6} are filled by string.Format below; DocVersion is fixed at 1.
            tokenRequest.TokenData = "<AuthToken><AuthEntity>{0}</AuthEntity><AuthEntityID>{1}</AuthEntityID><When>{2}</When><Who>{3}</Who><WhoID>{4}</WhoID><DocName>{5}</DocName><DocVersion>1</DocVersion><Link>{6}</Link></AuthToken>";            
            tokenRequest.RequestId = tokenRequestId;
            // Example: with DBProd 5, AuthEntityID becomes 53. WhoID uses BsisId when it has a
            // value, otherwise UserId. The time is written day first with a 24-hour clock.
            tokenRequest.TokenData = string.Format(tokenRequest.TokenData,
                Framework.LoggedUser.OU.DbName,
                Framework.DBProd * 10 + 3,
                Framework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm:ss"),
                Framework.LoggedUser.UserName,
                Framework.LoggedUser.BsisId.HasValue ? Framework.LoggedUser.BsisId.Value : Framework.LoggedUser.UserId,
                docName,
                link);

            // The reply comes back on another thread through ProcessFileAccFrame.
            Framework.XACC.Send(tokenRequest);

            // The wait result is not checked; success is judged only by whether base64Token was
            // filled.
            reset.WaitOne(TimeSpan.FromSeconds(15));

            if (string.IsNullOrEmpty(base64Token))
            {
                throw new InvalidOperationException("Nie udało się pobrać klucza uwierzytelniającego żądanie wysłania pliku");
            }

            return base64Token;
        }       

        /// <summary>
        /// Takes the first dictionary entry with Attribute0 "2", Attribute1 "PSP" and Attribute2
        /// equal to DBProd as text, and returns its Attribute3; returns null when none matches.
        /// </summary>
        public string GetFileDBUploadPath()
        {
            AbstractSimpleDictionaryValue fileDBServerDict = Framework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_FILE_DB_UPLOAD_ADDRESS).FirstOrDefault(dv => "2".Equals(dv.Attribute0) && "PSP".Equals(dv.Attribute1) && Framework.DBProd.ToString().Equals(dv.Attribute2));

            if (fileDBServerDict == null)
            {
                return null;
            }

            return fileDBServerDict.Attribute3;
        }
        /// <summary>
        /// Lookup keyed by the hyperlink's NS and DB parts. An entry whose Attribute3 equals DBProd
        /// is preferred; otherwise an entry with "*" there is used. Returns Attribute4, or null.
        /// Example: with DBProd 2, an entry NS|DB|2 wins over NS|DB|*.
        /// </summary>
        public string GetFileDBDownloadPath(ObvetorHyperlink hyperlink)
        {
            AbstractSimpleDictionaryValue fileDBServerDict = Framework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_FILE_DB_DOWNLOAD_ADDRESS)
                .FirstOrDefault(dv => "2".Equals(dv.Attribute0) &&
                    hyperlink.GetNS().Equals(dv.Attribute1) &&
                    hyperlink.GetDB().Equals(dv.Attribute2) &&
                    Framework.DBProd.ToString().Equals(dv.Attribute3));

            if (fileDBServerDict == null) //jesli nie ma konretnego serwera FileDB, np. PSP dla darmowej bazy archiwalnej, to szukaj takiego konfigurowanego wzorca: NS|DB|*
            {
                fileDBServerDict = Framework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_FILE_DB_DOWNLOAD_ADDRESS)
                    .FirstOrDefault(dv => "2".Equals(dv.Attribute0) &&
                        hyperlink.GetNS().Equals(dv.Attribute1) &&
                        hyperlink.GetDB().Equals(dv.Attribute2) &&
                        "*".Equals(dv.Attribute3));
            }

            if (fileDBServerDict == null)
            {
                return null;
            }

            return fileDBServerDict.Attribute4;
        }

         #region Download

        /// <summary>
        /// Starts DoDownloadLink on a new background worker of the form; the argument object is
        /// passed through as the worker's result for completedMethod. The worker is kept in the
        /// field so the DoWork loop and progress handler can use it.
        /// </summary>
        public void DownloadLinkAsync(ObvetorForm form, object argument, bool closeFormAfterExecution, ObvetorHyperlink uriLink, string filePath, RunWorkerCompletedEventHandler completedMethod)
        {
            worker = form.CreateBackgroundWorker(new DoWorkEventHandler(DoDownloadLink), completedMethod);
            form.StartBackgroundWorker(worker, new DownloadLinkArgument(uriLink, filePath, argument), "Trwa pobieranie pliku z serwera...", false, false, true, closeFormAfterExecution);
        }

        /// <summary>
        /// Uploads only when some link is not deleted, has the SWD type and a value not yet
        /// starting with the FileDB prefix, which UploadFile treats as a local file path. Otherwise
        /// every link is saved directly, completedMethod is called synchronously with the argument
        /// as result, no error and not cancelled, and the form is closed if asked.
        /// </summary>
        public void UploadLinksAsync(ObvetorForm form, object argument, bool saveLinksToDB, bool closeFormAfterExecution, IEnumerable<URILink> links, RunWorkerCompletedEventHandler completedMethod)
        {
            if (links.Any(l => !l.Deleted && l.TypeId.HasValue && l.TypeId.Value == (long)UriType.SWD && !l.LinkValue.StartsWith("swd://FileDB/")))
            {
                worker = form.CreateBackgroundWorker(new DoWorkEventHandler(DoUploadLinks), completedMethod);
                form.StartBackgroundWorker(worker, new UploadLinksArgument(links, saveLinksToDB, argument), "Trwa wysyłanie plików na serwer...", false, false, true, closeFormAfterExecution);
            }
            else
            {
                //Save only database links
                foreach (URILink link in links)
                {
                    // Every link is saved in this branch, deleted ones included.
                    link.Save();
                }

                //Run the Upload Links Operation Completed Method
                completedMethod(this, new RunWorkerCompletedEventArgs(argument, null, false));

                if (closeFormAfterExecution)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// This is a DoWork handler. Its argument is a ObvetorHyperlink, and it returns the
        /// server's FileInfo response as a string.
        /// </summary>
        public void DoGetFileInfo(Object sender, DoWorkEventArgs e)
        {
            // NS and DB parts are required because the server lookup is keyed by them.
            ObvetorHyperlink argLink = e.Argument as ObvetorHyperlink;

            if (argLink == null || argLink.GetNS() == null || argLink.GetDB() == null)
            {
                throw new InvalidOperationException("Brak lub niepoprawny argument Link");
            }
            else
            {
                string fileDBPath = this.GetFileDBDownloadPath(argLink);

                if (String.IsNullOrEmpty(fileDBPath))
                {
                    throw new InvalidOperationException("Brak dostępu do serwera plików przechowującego plik. Plik nie zostanie pobrany.");
                }
                else
                {
                    // Token requested with doc name "info"; the same value is in base64Token,
                    // which the header below uses.
                    string tokenVal = this.GetToken(argLink.OriginalHyperLink, "info");

                    string link = argLink.OriginalHyperLink.Replace("swd://FileDB/", fileDBPath + "/FileInfo/");

                    using (WebClient client = new WebClient())
                    {
                        client.Headers.Add("Token", this.base64Token);
                        try
                        {
                            // The response body is decoded as UTF-8 text into e.Result.
                            e.Result = (new System.Text.UTF8Encoding(false)).GetString(client.DownloadData(link));
                        }
                        catch (Exception ex)
                        {
                            // Errors carrying a server response become IOException: a 404 gets a
                            // fixed not-found message, any other status uses the response body as
                            // the message. Errors with no response are rethrown.
                            if (ex is WebException && (ex as WebException).Response != null)
                            {
                                string exMessage = null;

                                if ((ex as WebException).Response is HttpWebResponse &&
                                    ((ex as WebException).Response as HttpWebResponse).StatusCode == HttpStatusCode.NotFound)
                                {
                                    exMessage = "Plik o podanym identyfikatorze nie istnieje";
                                }
                                else
                                {
                                    exMessage = (new StreamReader((ex as WebException).Response.GetResponseStream())).ReadToEnd();
                                }

                                throw new IOException(exMessage ?? "Nieznany błąd");
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the argument, resolves the server, starts an async download and polls every
        /// 100 ms until the completion handler clears webClientWorking or cancellation is
        /// requested. Throws when the target path or link text is empty.
        /// </summary>
        private void DoDownloadLink(Object sender, DoWorkEventArgs e)
        {
            DownloadLinkArgument argument = e.Argument as DownloadLinkArgument;

            if (argument == null || argument.UriLink == null || argument.UriLink.GetNS() == null || argument.UriLink.GetDB() == null)
            {
                throw new InvalidOperationException("Brak lub niepoprawny argument UriLink");
            }
            else
            {
                string fileDBPath = this.GetFileDBDownloadPath(argument.UriLink);

                if (String.IsNullOrEmpty(fileDBPath))
                {
                    throw new InvalidOperationException("Brak dostępu do serwera plików przechowującego plik. Plik nie zostanie pobrany.");
                }
                else if (!string.IsNullOrEmpty(argument.FilePath) && argument.UriLink != null && !string.IsNullOrEmpty(argument.UriLink.OriginalHyperLink))
                {
                    // DownloadFile sets webClientWorking to true before starting, so the loop
                    // below cannot exit before the transfer has begun.
                    WebClient client = this.DownloadFile(fileDBPath, argument.UriLink.OriginalHyperLink, argument.FilePath, 
                        DoDownloadFileCompleted, DoDownloadProgressChanged);

                    while (webClientWorking)
                    {
                        Thread.Sleep(100);

                        // On cancellation the client is asked to cancel and the loop ends without
                        // waiting for the completion handler.
                        if (worker.CancellationPending)
                        {
                            client.CancelAsync();
                            break;
                        }
                    }

                    // Rethrows the error recorded by DoDownloadFileCompleted on the worker thread;
                    // the finally block clears it so the next transfer starts with no stale error.
                    if (webClientException != null)
                    {
                        try
                        {
                            client.Dispose();
                            throw webClientException;
                        }
                        finally
                        {
                            webClientException = null;
                        }
                    }

                    // When cancelled, e.Cancel is set while Result still receives the pass-through
                    // argument.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                    }
                    
                    e.Result = argument.Argument;
                    client.Dispose();
                }
                else
                {
                    throw new InvalidOperationException("Brak ścieżki do zapisania pliku");
                }
            }
        }

        /// <summary>
        /// Requests a "download" token, maps the link to S + "/DownloadFile/..." and starts
        /// DownloadFileAsync, passing filePath also as user state so the completion handler knows
        /// which file to delete on cancel. Returns the still-running client; the caller disposes
        /// it.
        /// </summary>
        private WebClient DownloadFile(string fileDBPath, string uriLink, string filePath, AsyncCompletedEventHandler downloadFileCompleted, DownloadProgressChangedEventHandler downloadProgressChanged)
        {
            string tokenVal = this.GetToken(uriLink, "download");

            string link = uriLink.Replace("swd://FileDB/", fileDBPath + "/DownloadFile/");


            WebClient client = new WebClient();
            client.Headers.Add("Token", this.base64Token);
            client.Headers.Add("PlainResponse", "Y");

            try
            {
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(downloadFileCompleted);
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadProgressChanged);
                
                // Set before the transfer starts: set afterwards, a quick completion could clear
                // it first and leave the polling loop waiting forever.
                webClientWorking = true;
                client.DownloadFileAsync(new Uri(link), filePath, filePath);

                return client;
            }
            catch (Exception ex)
            {
                // Only errors thrown while starting the transfer land here; errors during it
                // arrive in DoDownloadFileCompleted.
                if (ex is WebException && (ex as WebException).Response != null)
                {
                    string exMessage = null;

                    if ((ex as WebException).Response is HttpWebResponse &&
                        ((ex as WebException).Response as HttpWebResponse).StatusCode == HttpStatusCode.NotFound)
                    {
                        exMessage = "Plik o podanym identyfikatorze nie istnieje";
                    }
                    else
                    {
                        exMessage = (new StreamReader((ex as WebException).Response.GetResponseStream())).ReadToEnd();
                    }

                    throw new IOException(exMessage ?? "Nieznany błąd");
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Runs when the async download ends. On cancel, deletes the partly written file and
        /// records any delete error. Otherwise records the transfer error, turning a WebException
        /// with a response into IOException with the body text.
        /// </summary>
        private void DoDownloadFileCompleted(Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                try
                {
                    File.Delete(e.UserState as string);
                }
                catch (Exception exc)
                {
                    this.webClientException = exc;
                }
            }
            else
            {
                if (e.Error != null)
                {
                    if (e.Error is WebException && (e.Error as WebException).Response != null)
                    {
                        string exMessage = (new StreamReader((e.Error as WebException).Response.GetResponseStream())).ReadToEnd();
                        webClientException = new IOException(exMessage ?? "Nieznany błąd");
                    }
                    else
                    {
                        webClientException = e.Error;
                    }
                }
            }

            // Kept last: the polling loop reads webClientException as soon as this turns false.
            webClientWorking = false;
        }             
        
        /// <summary>
        /// Forwards the percentage only while the worker is busy; failures are logged instead of
        /// thrown because this runs on the WebClient callback.
        /// </summary>
        private void DoDownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (worker != null && worker.IsBusy)
                {
                    worker.ReportProgress(e.ProgressPercentage);
                }
            }
            catch (Exception ex)
            {
                if (Framework.Logger != null) { Framework.Logger.Error(ex); }
            }
        }

        #endregion

        #region Upload

        /// <summary>
        /// Uploads every pending local file in one server transaction named by a new GUID, one file
        /// at a time with the same start-and-poll pattern, then commits unless cancelled. Links
        /// that are not pending uploads are saved directly, in order.
        /// </summary>
        private void DoUploadLinks(Object sender, DoWorkEventArgs e)
        {
            //Process the arguments
            UploadLinksArgument argument = e.Argument as UploadLinksArgument;

            //Save the arguments for further processing
            e.Result = argument.Argument; 

            string fileDBPath = this.GetFileDBUploadPath();

            if (String.IsNullOrEmpty(fileDBPath))
            {                
                throw new InvalidOperationException("Brak zdefiniowanego adresu serwera FileDB!");
            }

            // The same GUID goes in each file's TransactionID header and in the commit's
            // transactionID, so the server groups the files.
            string directoryGuid = Guid.NewGuid().ToString();

            int currentNumber = 1;
            // Same test as the per-link check below and in UploadLinksAsync; the count feeds the
            // label, so three pending files give [1/3], [2/3], [3/3].
            int uploadableLinks = argument.Links.Count(l => !l.Deleted && l.TypeId.HasValue && l.TypeId.Value == (long)UriType.SWD && !l.LinkValue.StartsWith("swd://FileDB/"));

            foreach (URILink link in argument.Links)
            {
                if (!link.Deleted && link.TypeId.HasValue && link.TypeId.Value == (long)UriType.SWD && !link.LinkValue.StartsWith("swd://FileDB/"))
                {
                    worker.ProgressPanel.ChangeLabelText("[" + currentNumber + "/" + uploadableLinks + "] - trwa wysyłanie pliku \"" + link.LinkValue + "\"...");

                    WebClient client = this.UploadFile(fileDBPath, new UploadUserStateArgument(link, argument.SaveLinksToDB), directoryGuid, 
                        DoUploadFileCompleted, DoUploadProgressChanged);

                    while (webClientWorking)
                    {
                        Thread.Sleep(100);

                        if (worker.CancellationPending)
                        {
                            client.CancelAsync();
                            break;
                        }
                    }

                    if (webClientException != null)
                    {
                        try
                        {
                            client.Dispose();
                            throw webClientException;
                        }
                        finally
                        {
                            webClientException = null;
                        }
                    }

                    // Cancellation stops after the current file; later links are neither uploaded
                    // nor saved and the commit is skipped.
                    if (worker.CancellationPending)
                    {
                        client.Dispose();
                        e.Cancel = true;
                        break;
                    }

                    client.Dispose();
                    currentNumber++;
                }
                else
                {
                    // Links that are not pending uploads are saved whatever SaveLinksToDB says.
                    link.Save();
                }
            }

            //Zatwierd transakcje na serwerze FileDB - Commit
            if (!worker.CancellationPending)
            {
                worker.ProgressPanel.ChangeLabelText("Trwa zatwierdzanie plików...");

                string tokenVal = this.GetToken("swd://FileDB/PSP/" + Framework.DBProd + "/", "commit");
                string link2 = fileDBPath + "/Commit?transactionID=" + directoryGuid;

                using (WebClient client2 = new WebClient())
                {
                    client2.Headers.Add("Token", this.base64Token);

                    try
                    {
                        // Empty POST body; the transaction id travels in the query string.
                        client2.UploadData(link2, "POST", new byte[0]);
                    }
                    catch (Exception ex)
                    {
                        if (ex is WebException && (ex as WebException).Response != null)
                        {
                            string exMessage = (new StreamReader((ex as WebException).Response.GetResponseStream())).ReadToEnd();
                            throw new IOException(exMessage ?? "Nieznany błąd");
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires the link value to name an existing local file, else throws IOException. Builds
        /// S + "/UploadFile" with the escaped file name, the file's creation time as
        /// dd-MM-yy-HH-mm-ss and temporary and private set to false, then PUTs the file
        /// asynchronously. The user state carries the link and save flag to DoUploadFileCompleted.
        /// </summary>
        private WebClient UploadFile(string fileDBPath, UploadUserStateArgument args, string transactionId, UploadFileCompletedEventHandler uploadFileCompleted, UploadProgressChangedEventHandler uploadProgressChanged)
        {
            if (!string.IsNullOrEmpty(args.Link.LinkValue) && File.Exists(args.Link.LinkValue))
            {
                string tokenVal = this.GetToken("swd://FileDB/PSP/" + Framework.DBProd + "/", "upload");
                // Example: a local file "a b.pdf" gives fileName=a%20b.pdf.
                string link = fileDBPath + "/UploadFile?fileName=" + Uri.EscapeDataString(Path.GetFileName(args.Link.LinkValue)) + 
                    "&fileDT=" + File.GetCreationTime(args.Link.LinkValue).ToString("dd-MM-yy-HH-mm-ss") + 
                    "&temporary=false&private=false";

                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", StandardOperations.GetMimeType(Path.GetExtension(args.Link.LinkValue)));
                client.Headers.Add("Token", this.base64Token);
                client.Headers.Add("TransactionID", transactionId);

                try
                {
                    client.UploadFileCompleted += new UploadFileCompletedEventHandler(uploadFileCompleted);
                    client.UploadProgressChanged += new UploadProgressChangedEventHandler(uploadProgressChanged);
                    
                    webClientWorking = true;
                    client.UploadFileAsync(new Uri(link), "PUT", args.Link.LinkValue, args);

                    return client;
                }
                catch (Exception ex)
                {
                    if (ex is WebException && (ex as WebException).Response != null)
                    {
                        string exMessage = (new StreamReader((ex as WebException).Response.GetResponseStream())).ReadToEnd();
                        throw new IOException(exMessage ?? "Nieznany błąd");
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                throw new IOException("Plik \"" + args.Link.LinkValue + "\" nie istnieje!");
            }
        }

        /// <summary>
        /// Records nothing for a cancelled upload. On error, stores it as DoDownloadFileCompleted
        /// does. On success, the response text replaces the link's value, so if it starts with the
        /// FileDB prefix later runs no longer treat the link as pending; the link is saved when
        /// SaveLinksToDB is set, and save failures are recorded.
        /// </summary>
        private void DoUploadFileCompleted(Object sender, UploadFileCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    if (e.Error is WebException && (e.Error as WebException).Response != null)
                    {
                        string exMessage = (new StreamReader((e.Error as WebException).Response.GetResponseStream())).ReadToEnd();
                        webClientException = new IOException(exMessage ?? "Nieznany błąd");
                    }
                    else
                    {
                        webClientException = e.Error;
                    }
                }
                else
                {
                    try
                    {
                        UploadUserStateArgument args = e.UserState as UploadUserStateArgument;
                        args.Link.LinkValue = (new System.Text.UTF8Encoding(false)).GetString(e.Result);
                        
                        if (args.SaveLinksToDB)
                        {
                            args.Link.Save();
                        }
                    }
                    catch (Exception exc)
                    {
                        webClientException = exc;
                    }
                }
            }

            // Cleared last so the polling loop sees any recorded error.
            webClientWorking = false;
        }

        private void DoUploadProgressChanged(Object sender, UploadProgressChangedEventArgs e)
        {
            try
            {
                if (worker != null && worker.IsBusy)
                {
                    // Scaled by 1.95 and capped at 100: 40 becomes 78, while 52 gives 101.4 and is
                    // capped to 100.
                    worker.ReportProgress((e.ProgressPercentage * 1.95) > 100 ? 100 : (int)(e.ProgressPercentage * 1.95));
                }
            }
            catch (Exception ex)
            {
                if (Framework.Logger != null) { Framework.Logger.Error(ex); }
            }
        }

        #endregion

        /// <summary>
        /// Only command-2 frames with the current request id are accepted; a cast failure is logged
        /// and clears the token, so GetToken fails after its wait.
        /// </summary>
        private void ProcessFileAccFrame(Object obj, FrameDataEventArgs args)
        {
            try
            {
                XFileFrame.XFileData fileData = (XFileFrame.XFileData)args.FrameData;

                if (fileData.CommandNumber == 2 && tokenRequestId.Equals(fileData.RequestId))
                {
                    base64Token = fileData.TokenData;
                    reset.Set();
                }
            }
            catch (Exception ex)
            {
                base64Token = null;
                if (Framework.Logger != null) { Framework.Logger.Error(ex); }
            }
        }

        /// <summary>
        /// Carries the link, target path and pass-through argument into DoDownloadLink.
        /// </summary>
        private class DownloadLinkArgument
        {
            private ObvetorHyperlink uriLink;
            private string filePath;
            private object argument;

            public DownloadLinkArgument(ObvetorHyperlink uriLink, string filePath, object argument)
            {
                this.uriLink = uriLink;
                this.filePath = filePath;
                this.argument = argument;
            }

            public ObvetorHyperlink UriLink { get {return this.uriLink; } }
            public string FilePath { get { return this.filePath; } }
            public object Argument { get { return this.argument; } }
        }

        /// <summary>
        /// User state of one upload: the link to update and whether to save it afterwards.
        /// </summary>
        private class UploadUserStateArgument
        {
            private URILink link;
            private bool saveLinksToDB;

            public UploadUserStateArgument(URILink link, bool saveLinksToDB)
            {
                this.link = link;
                this.saveLinksToDB = saveLinksToDB;
            }

            public URILink Link { get { return this.link; } }
            public bool SaveLinksToDB { get { return this.saveLinksToDB; } }
        }

        /// <summary>
        /// DoWork argument for DoUploadLinks: all links, the save flag and the pass-through
        /// argument.
        /// </summary>
        private class UploadLinksArgument
        {
            private IEnumerable<URILink> links;
            private bool saveLinksToDB;
            private object argument;

            public UploadLinksArgument(IEnumerable<URILink> links, bool saveLinksToDB, object argument)
            {
                this.links = links;
                this.saveLinksToDB = saveLinksToDB;
                this.argument = argument;                
            }

            public IEnumerable<URILink> Links { get { return this.links; } }
            public bool SaveLinksToDB { get { return this.saveLinksToDB; } }
            public object Argument { get { return this.argument; } }
        }
    }
}
