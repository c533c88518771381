/*
 * Composes a titled, prioritised message and sends it to one or more recipients, either as text to
 * devices or as print jobs to printers depending on printMode, or shows an existing request
 * read-only. Recipients live in iTextList or iPrintList. LoadCapabilities renders them as
 * hyperlinks; clicking a link selects it and Delete removes it. Sending stores each returned
 * request id in sendRequestIdDict. Change events from the device manager are appended per id, and
 * CheckSendStatus uses the newest request per device to report delivery or to offer a resend to
 * unreached devices. The timer animates the status icon while waiting and closes the form after
 * success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraRichEdit;
using Obvetor.Devices;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.ObraTix.GUIFramework.Validators;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.XACCv3.Frames;
using Obvetor.AVLUniversal.XsdModel.Requests;

namespace Obvetor.ObraTix.GUIFramework
{
    public partial class SendTextToDevice : ObvetorForm
    {
        #region Constructors and prop.
        /// <summary>
        /// Recipients for text sending. Only one of the two lists is in use at a time, chosen by
        /// printMode.
        /// </summary>
        private List<IText> iTextList = new List<IText>();
        private List<IPrint> iPrintList = new List<IPrint>();
        /// <summary>
        /// Decides which list every method reads. It is set by the constructor and not changed
        /// afterwards.
        /// </summary>
        private bool printMode;
        /// <summary>
        /// Set once every request is handled, so the next timer tick closes the form instead of
        /// animating the icon.
        /// </summary>
        private bool closeMode;
        /// <summary>
        /// Read-only preview. It blocks recipient selection, and it skips cleanup on close because
        /// the preview constructor never subscribes to device events.
        /// </summary>
        private bool viewMode;
        /// <summary>
        /// Id of the recipient link last clicked; it is drawn bold and is the target of Delete.
        /// Null when nothing is selected or the clicked link was not a number.
        /// </summary>
        private long? selectedCapability;
        /// <summary>
        /// Keyed by the request id returned from SendText or SendPrint. Each list collects every
        /// change event for that request and starts empty right after sending.
        /// </summary>
        private Dictionary<long, List<RequestChangedEventArgs>> sendRequestIdDict = new Dictionary<long, List<RequestChangedEventArgs>>();

        /// <summary>
        /// Starts with no recipients, so the add button must be used before sending.
        /// LoadCapabilities is not called, so the recipient box stays blank.
        /// </summary>
        public SendTextToDevice()
        {
            InitializeComponent();
            Text = "Wyślij tekst na terminal";
            printMode = false; //text
            // Removed again in SendTextToDevice_FormClosed. The handler ignores events for
            // requests this form did not send.
            Framework.DeviceManager.OnRequestChanged += DeviceManager_OnRequestChanged;

            //validation:
            DevDataNotBlankValidationRule validationInfo = new DevDataNotBlankValidationRule();
            validationInfo.ErrorText = "Proszę wpisać treść wiadomości";
            // Checked by Validate in SimpleButtonSend_Click before anything is sent.
            dxValidationProvider.SetValidationRule(memoEditBody, validationInfo);
        }

        /// <summary>
        /// Starts with one text recipient, which LoadCapabilities lists immediately.
        /// </summary>
        public SendTextToDevice(IText iText)
        {
            InitializeComponent();
            iTextList.Add(iText);
            Text = "Wyślij tekst na terminal";
            printMode = false; //text
            LoadCapabilities();
            Framework.DeviceManager.OnRequestChanged += DeviceManager_OnRequestChanged;

            //validation:
            DevDataNotBlankValidationRule validationInfo = new DevDataNotBlankValidationRule();
            validationInfo.ErrorText = "Proszę wpisać treść wiadomości";
            dxValidationProvider.SetValidationRule(memoEditBody, validationInfo);
        }

        /// <summary>
        /// Print variant. The flow is the same, but recipients are printers and SendPrint is used.
        /// </summary>
        public SendTextToDevice(IPrint iPrint)
        {
            InitializeComponent();
            iPrintList.Add(iPrint);
            Text = "Wyślij tekst na drukarkę";
            printMode = true; //print
            LoadCapabilities();
            Framework.DeviceManager.OnRequestChanged += DeviceManager_OnRequestChanged;

            //validation:
            DevDataNotBlankValidationRule validationInfo = new DevDataNotBlankValidationRule();
            validationInfo.ErrorText = "Proszę wpisać treść wiadomości";
            dxValidationProvider.SetValidationRule(memoEditBody, validationInfo);
        }

        /// <summary>
        /// Preview of an existing request. The fields are filled only for a TextDataRequest; any
        /// other root element leaves them empty, but the controls still become read-only.
        /// </summary>
        public SendTextToDevice(IRequest request)
        {
            InitializeComponent();
            Text = "Podgląd wiadomości";
            viewMode = true;

            if ("TextDataRequest".Equals(request.RootElement))
            {
                IDevice device = Framework.DeviceManager.GetDeviceById(request.DeviceId);
                if (device != null)
                {
                    // Prefers the device's first Text capability. If there is none, or it is not
                    // an IText, the first Printer capability is tried instead.
                    IDeviceCapability text = device.CapabilityList.FirstOrDefault(dc => dc.Kind == DeviceCapabilityKind.Text);
                    if (text != null && text is IText)
                    {
                        iTextList.Add(text as IText);
                        printMode = false;
                    }
                    else
                    {
                        text = device.CapabilityList.FirstOrDefault(dc => dc.Kind == DeviceCapabilityKind.Printer);
                        if (text != null && text is IPrint)
                        {
                            iPrintList.Add(text as IPrint);
                            printMode = true;
                        }
                    }
                    // Runs even when neither capability was found. With both lists empty,
                    // LoadCapabilities leaves the control unchanged.
                    LoadCapabilities();
                }

                //load text data
                TextDataRequest msgRequest = XMLSerializationUtility.DeserializeObject<TextDataRequest>(request.Body);
                if (msgRequest != null)
                {
                    textEditTitle.Text = msgRequest.TextTitle;
                    memoEditBody.Text = msgRequest.TextValue;
                    // Maps the priority onto the fixed combo order: HIGH becomes index 0, MEDIUM
                    // index 1, and any other value index 2.
                    if (msgRequest.TextPriority == TextPriorityType.HIGH)
                    {
                        comboBoxEditPriority.SelectedIndex = 0;
                    }
                    else if (msgRequest.TextPriority == TextPriorityType.MEDIUM)
                    {
                        comboBoxEditPriority.SelectedIndex = 1;
                    }
                    else
                    {
                        comboBoxEditPriority.SelectedIndex = 2;
                    }
                }
            }
            // Hides every sending control. The recipient box is widened from 283 to 323, so from
            // x=56 it ends at 379, about where the hidden add button ended (345+33).
            simpleButtonAddDevice.Visible = false;
            simpleButtonReport.Visible = false;
            simpleButtonSend.Visible = false;
            simpleButtonCancel.Text = "Zamknij";
            richEditControlDevices.Width = 323;
            textEditTitle.Properties.ReadOnly = true;
            memoEditBody.Properties.ReadOnly = true;
            comboBoxEditPriority.Properties.ReadOnly = true;
        }
        #endregion

        #region Form loaded
        public override int FormType
        {
            get { return -20; }
        }
        #endregion

        #region Load capabilities
        /// <summary>
        /// Builds one HTML string. Each recipient becomes an anchor whose href is its Id and whose
        /// text is the linked entity's name, or the parent device's name when there is none.
        /// Entries are joined with "; " and the selected one is wrapped in bold. Example: ids 5 and
        /// 7 with 7 selected give &lt;a href="5"&gt;A&lt;/a&gt;; &lt;b&gt;&lt;a
        /// href="7"&gt;B&lt;/a&gt;&lt;/b&gt;. RichEditControlDevices_HyperlinkClick parses that
        /// href back.
        /// </summary>
        private void LoadCapabilities()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<font face=\"Tahoma\" size=\"2\" color=\"black\">");
            IEnumerable<IDeviceCapability> list = null;
            if (printMode)
            {
                list = iPrintList.Cast<IDeviceCapability>();
            }
            else
            {
                list = iTextList.Cast<IDeviceCapability>();
            }
            // Turns true after the first item, so after the loop it also means the list was not
            // empty.
            bool first = false;
            foreach (IDeviceCapability ccd in list)
            {
                if (!first)
                {
                    first = true;
                }
                else
                {
                    sb.Append("; ");
                }

                if (selectedCapability != null && selectedCapability == ccd.Id)
                {
                    sb.Append("<b>");
                    sb.Append("<a href=\"");
                    sb.Append(ccd.Id);
                    sb.Append("\">");
                    sb.Append(ccd.LinkedEntity != null ? ccd.LinkedEntity.Name : ccd.ParentDevice.Name);
                    sb.Append("</a></b>");
                }
                else
                {
                    sb.Append("<a href=\"");
                    sb.Append(ccd.Id);
                    sb.Append("\">");
                    sb.Append(ccd.LinkedEntity != null ? ccd.LinkedEntity.Name : ccd.ParentDevice.Name);
                    sb.Append("</a>");
                }
            }
            sb.Append("</font>");
            // With an empty list the HTML is not assigned, so the control keeps whatever it showed
            // before.
            if (first)
            {
                richEditControlDevices.HtmlText = sb.ToString();
            }
        }
        #endregion

        #region Handle Device events
        /// <summary>
        /// Each event for a tracked request is appended in arrival order and the status is judged
        /// again. The lock covers both the append and the read in CheckSendStatus.
        /// </summary>
        private void DeviceManager_OnRequestChanged(object sender, RequestChangedEventArgs args)
        {
            if (sendRequestIdDict.ContainsKey(args.Request.Id))
            {
                lock (sendRequestIdDict)
                {
                    sendRequestIdDict[args.Request.Id].Add(args);
                    CheckSendStatus();
                }
            }
        }

        /// <summary>
        /// Reduces all recorded events to one request per device, keeping the one with the latest
        /// Modified; when Modified is equal, the first one seen stays. Example: events for device 3
        /// at 10:00 and then 10:05 leave only the 10:05 request. Grouping is by device rather than
        /// by request id, so two requests to the same device collapse into one.
        /// </summary>
        private List<IRequest> GetDistinctLastRequests()
        {
            //find last request
            List<IRequest> requestList = new List<IRequest>();
            foreach (KeyValuePair<long, List<RequestChangedEventArgs>> kvp in sendRequestIdDict)
            {
                foreach (RequestChangedEventArgs requestArgs in kvp.Value)
                {
                    IRequest foundRequest = requestList.FirstOrDefault(r => r.DeviceId == requestArgs.Request.DeviceId);
                    if (foundRequest != null)
                    {
                        if (foundRequest.Modified < requestArgs.Request.Modified)
                        {
                            requestList.Remove(foundRequest);
                            requestList.Add(requestArgs.Request);
                        }
                    }
                    else
                    {
                        requestList.Add(requestArgs.Request);
                    }
                }
            }
            return requestList;
        }

        /// <summary>
        /// Runs after every tracked change. The status is judged only once every sent request
        /// has reported at least one change.
        /// </summary>
        private void CheckSendStatus()
        {
            if (sendRequestIdDict.Values.Any(v => v.Count == 0))
            {
                return;
            }

            List<IRequest> requestList = GetDistinctLastRequests();

            //all responses
            if (requestList.All(o => o.Status == RequestStatusKind.Handled))
            {
                timer.Stop();
                labelControlStatus.Appearance.ImageIndex = 0;
                labelControlStatus.Text = "Dostarczono";
                closeMode = true;
                timer.Interval = 2000;
                timer.Start();
            }
            //all finished
            else if (requestList.All(o => o.Status == RequestStatusKind.Handled || o.Status == RequestStatusKind.Timeout || o.Status == RequestStatusKind.Timeout))
            {
                timer.Stop();
                labelControlStatus.Appearance.ImageIndex = 1;
                int deviceCount = 0;
                if (printMode)
                {
                    deviceCount = iPrintList.Count;
                }
                else
                {
                    deviceCount = iTextList.Count;
                }
                // Counts the active list before delivered devices are removed below. So, for
                // example, three recipients give the plural message even if only one failed.
                if (deviceCount > 1)
                {
                    labelControlStatus.Text = "Nie dostarczono do wszystkich odbiorców";
                }
                else
                {
                    labelControlStatus.Text = "Nie dostarczono";
                }

                // Moves Report 81 px back to the left, undoing the shift made when sending, and
                // shows Send again so the user can resend.
                simpleButtonReport.Left -= 81;
                simpleButtonSend.Visible = true;

                //remove responsed devices
                foreach (KeyValuePair<long, List<RequestChangedEventArgs>> kvp in sendRequestIdDict)
                {
                    //find response
                    RequestChangedEventArgs requestChange = kvp.Value.FirstOrDefault(o => o.Request.Status == RequestStatusKind.Handled);
                    if (requestChange != null)
                    {
                        if (printMode)
                        {
                            //remove the capability
                            iPrintList.RemoveAll(p => p.ParentDevice.Id == requestChange.Request.DeviceId);
                        }
                        else
                        {
                            //remove the capability
                            iTextList.RemoveAll(t => t.ParentDevice.Id == requestChange.Request.DeviceId);
                        }
                    }
                }
                LoadCapabilities();
            }
        }
        #endregion

        #region buttons
        /// <summary>
        /// Requires a non-blank body and at least one recipient. It then builds one TextPrintData
        /// stamped with the business time and sends it to each recipient in the active list. Each
        /// returned request id is registered with an empty event list, so CheckSendStatus waits for
        /// it.
        /// </summary>
        private void SimpleButtonSend_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider.Validate())
            {
                XtraMessageBox.Show("Proszę poprawnie wypełnić wszystkie wymagane pola !", "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            //check if a device is selected
            if (iTextList.Count == 0 && iPrintList.Count == 0)
            {
                XtraMessageBox.Show("Proszę wskazać odbiorcę wiadomości !", "Ostrzeżenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Index 0 gives High, index 1 gives Medium, and any other index, including 2, keeps
            // Low.
            TextPriority priority = TextPriority.Low;
            if (comboBoxEditPriority.SelectedIndex == 0)
            {
                priority = TextPriority.High;
            }
            else if (comboBoxEditPriority.SelectedIndex == 1) //medium
            {
                priority = TextPriority.Medium;
            }
            ITextPrintData textData = new TextPrintData(Framework.GetBusinessTime(), textEditTitle.Text, memoEditBody.Text, priority);
            if (printMode)
            {
                foreach (IPrint iPrint in iPrintList)
                {
                    long reqId = iPrint.SendPrint(textData);
                    // Dictionary.Add throws if the same request id is already present.
                    sendRequestIdDict.Add(reqId, new List<RequestChangedEventArgs>());
                }
            }
            else
            {
                foreach (IText iText in iTextList)
                {
                    long reqId = iText.SendText(textData);
                    // Text only: a DeviceMessage is saved for each device that has an id. A failed
                    // save is logged and does not stop sending to the remaining recipients.
                    if (iText.ParentDevice != null)
                    {
                        if (iText.ParentDevice.Id.HasValue)
                        {
                            DeviceMessage deviceMessage = new DeviceMessage(iText.ParentDevice.Id.Value, textData, reqId);
                            try
                            {
                                deviceMessage.Save();
                            }
                            catch (Exception ex)
                            {
                                Framework.Logger.Error(ex);
                            }
                        }
                    }
                    sendRequestIdDict.Add(reqId, new List<RequestChangedEventArgs>());
                }
            }
            // Switches to the waiting state. Report moves 81 px right into Send's slot
            // (223-142=81), and icon 2 starts the animation that Timer_Tick runs at the 333 ms
            // interval set in the designer.
            simpleButtonSend.Visible = false;
            simpleButtonCancel.Text = "Zamknij";
            simpleButtonReport.Visible = true;
            simpleButtonReport.Left += 81;
            labelControlStatus.Appearance.ImageIndex = 2;
            labelControlStatus.Text = "Trwa wysyłanie...";
            timer.Start();
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only forms that subscribed unsubscribe. Stopping the timer prevents further ticks after
        /// the form has closed.
        /// </summary>
        private void SendTextToDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!viewMode)
            {
                timer.Stop();
                Framework.DeviceManager.OnRequestChanged -= DeviceManager_OnRequestChanged;
            }
        }

        /// <summary>
        /// Opens the picker with the current recipients and the interface a pick must implement. On
        /// OK the chosen capability is appended and the list is redrawn.
        /// </summary>
        private void SimpleButtonAddDevice_Click(object sender, EventArgs e)
        {
            SendTextAddDevice addDeviceDlg = null;
            if (printMode)
            {
                addDeviceDlg = Framework.OpenWindowsManager.CreateForm<SendTextAddDevice>(-21, iPrintList.Cast<IDeviceCapability>(), typeof(Obvetor.Devices.Facade.IPrint));
            }
            else
            {
                addDeviceDlg = Framework.OpenWindowsManager.CreateForm<SendTextAddDevice>(-21, iTextList.Cast<IDeviceCapability>(), typeof(Obvetor.Devices.Facade.IText));
            }
            if (addDeviceDlg.ShowDialog() == DialogResult.OK)
            {
                if (printMode)
                {
                    iPrintList.Add(addDeviceDlg.SelectedCapabitity as IPrint);
                }
                else
                {
                    iTextList.Add(addDeviceDlg.SelectedCapabitity as IText);
                }
                LoadCapabilities();
            }
        }

        private void SimpleButtonReport_Click(object sender, EventArgs e)
        {
            // Passes the whole event history, keyed by request id, to the report view, which is
            // shown modally.
            DevicesActivityView view = Framework.OpenWindowsManager.CreateForm<DevicesActivityView>(-19, sendRequestIdDict);
            view.ShowDialog();
        }
        #endregion
        #region Rich text
        private void RichEditControlDevices_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            if (!viewMode)
            {
                long selCap;
                if (long.TryParse(e.Hyperlink.NavigateUri.StartsWith("http://") ? e.Hyperlink.NavigateUri.Substring(7) : e.Hyperlink.NavigateUri.StartsWith("https://") ? e.Hyperlink.NavigateUri.Substring(8) : e.Hyperlink.NavigateUri, out selCap))
                {
                    selectedCapability = selCap;
                }
                else
                {
                    selectedCapability = null;
                }
                LoadCapabilities();
            }
            // Marked handled in every mode, including preview, so a click never starts the default
            // hyperlink navigation.
            e.Handled = true;
        }

        /// <summary>
        /// Delete removes the selected recipient by capability Id but refuses when it is the only
        /// one, so at least one recipient always remains. In preview mode nothing is ever selected,
        /// so the key does nothing.
        /// </summary>
        private void RichEditControlDevices_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (selectedCapability != null)
                {
                    if (printMode)
                    {
                        if (iPrintList.Count == 1)
                        {
                            return;
                        }
                        iPrintList.RemoveAll(p => p.Id == selectedCapability.Value);
                    }
                    else
                    {
                        if (iTextList.Count == 1)
                        {
                            return;
                        }
                        iTextList.RemoveAll(t => t.Id == selectedCapability.Value);
                    }
                    selectedCapability = null;
                    LoadCapabilities();
                }
            }
        }
        #endregion
        #region Timer
        /// <summary>
        /// After success, closeMode makes the delayed tick close the form. Otherwise icons 2 and 3
        /// alternate to show activity. Once icon 0 or 1 is set, ticks change nothing, and Refresh
        /// repaints the label at once.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (closeMode)
            {
                Close();
            }
            else
            {
                if (labelControlStatus.Appearance.ImageIndex == 2 || labelControlStatus.Appearance.ImageIndex == 3)
                {
                    if (labelControlStatus.Appearance.ImageIndex == 2)
                    {
                        labelControlStatus.Appearance.ImageIndex = 3;
                    }
                    else if (labelControlStatus.Appearance.ImageIndex == 3)
                    {
                        labelControlStatus.Appearance.ImageIndex = 2;
                    }
                    labelControlStatus.Refresh();
                }
            }
        }
        #endregion
    }
}
