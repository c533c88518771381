/*
 * Shows a running HTML log of device activity in a read-only rich edit control, with the newest
 * entry first. In live mode the form listens to the device manager for finished requests. It also
 * listens to the status, text and IO port capabilities of each available device and turns every
 * event into one line. In report mode it only replays a supplied set of text requests once, at
 * construction. Every entry is built by inserting fragments at position 0 of one shared
 * StringBuilder in reverse reading order; the whole buffer is then wrapped and reassigned to the
 * control. Clicking a request link reopens that request, and other application links go to the
 * hyperlink manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Obvetor.Devices.Enums;
using Obvetor.Devices.EventArgs;
using Obvetor.Devices.Facade;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Obvetor.ObraTix.ObvetorHyperlinkManager;
using DevExpress.XtraEditors.Controls;
using Obvetor.XACCv3.Frames;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.AVLUniversal.XsdModel.Incident;
using Obvetor.AVLUniversal.XsdModel.Navi;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Both modes share one builder and one line layout, "HH:mm:ss - &lt;b&gt;Name
    /// (ExtraData)&lt;/b&gt;: message&lt;BR&gt;". Only live mode holds subscriptions, so only live
    /// mode needs the teardown in FormClosed.
    /// </summary>
    public class DevicesActivityView : ObvetorForm
    {
        /// <summary>
        /// Set once by the chosen constructor. When true, Load and FormClosed skip every
        /// subscription step, and AddTextRequestChanged writes plain status wording instead of
        /// links.
        /// </summary>
        private bool reportMode;
        /// <summary>
        /// Holds the log body without the wrapping tags. It only grows: every handler prepends one
        /// entry and nothing removes text, so the control is re-rendered from the full history on
        /// each event.
        /// </summary>
        private System.Text.StringBuilder htmlText = new System.Text.StringBuilder();
        /// <summary>
        /// Added around htmlText on each render, so the buffer never holds the outer html, body or
        /// font tags. New entries can therefore be prepended at index 0 without landing outside
        /// those tags.
        /// </summary>
        private const string HtmlStart = "<html><body><font size=\"2\" face=\"Courier New\">";
        private const string HtmlEnd = "</font></body></html>";
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraRichEdit.RichEditControl richEditControlDevicesView;

        #region Constructors
        /// <summary>
        /// Live-mode constructor. The request subscription is made here, before the form loads,
        /// while the capability and device-change subscriptions wait for Load; FormClosed undoes
        /// both.
        /// </summary>
        public DevicesActivityView()
        {
            InitializeComponent();
            this.reportMode = false;
            Framework.DeviceManager.OnRequestChanged += new RequestChangedEventHandler(this.DeviceManager_OnRequestChanged);
        }

        /// <summary>
        /// Report-mode constructor: replays the given requests once and subscribes to nothing, so
        /// the log does not change afterwards. Every request in every list goes through
        /// AddTextRequestChanged, whatever its root element or status, and the dictionary keys are
        /// not read.
        /// </summary>
        public DevicesActivityView(Dictionary<long, List<RequestChangedEventArgs>> sendRequestIdDict)
        {
            InitializeComponent();
            this.reportMode = true;
            // Because each call prepends, the request enumerated last ends up at the top. With the
            // list [A, B] under one key, B is shown above A.
            foreach (System.Collections.Generic.KeyValuePair<long, List<RequestChangedEventArgs>> k in sendRequestIdDict)
            {
                foreach(RequestChangedEventArgs r in k.Value) {
                    this.AddTextRequestChanged(r);
                }
            }
        }
        #endregion

        #region Properties

        public override int FormType
        {
            get { return -19; }
        }
        #endregion

        /// <summary>
        /// Turns a request location into one readable line, depending on which concrete type Item
        /// holds. For a full address the city comes first, then the long street name, or the short
        /// one only when the long one is empty. The address point is appended only if something
        /// precedes it: City "X", an empty StreetLong, StreetShort "Y" and AddrPoint "5" give "X, Y
        /// 5". Empty city and streets give "" even when AddrPoint is set. Free text is returned as
        /// is, coordinates become "lat N ; lon E", and any other Item type yields an empty string.
        /// </summary>
        public static string GetLocationDescription(Obvetor.AVLUniversal.XsdModel.Navi.LocationType location)
        {
            string locationTypeString = string.Empty;
            if (location.Item is Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType)
            {
                locationTypeString = (location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).City;
                if (!string.IsNullOrEmpty((location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).StreetLong))
                {
                    // The comma is added only when a city was already written, so a street without
                    // a city gets no leading separator.
                    if (!string.IsNullOrEmpty(locationTypeString))
                    {
                        locationTypeString += ", ";
                    }
                    locationTypeString += (location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).StreetLong;
                }
                else if (!string.IsNullOrEmpty((location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).StreetShort))
                {
                    if (!string.IsNullOrEmpty(locationTypeString))
                    {
                        locationTypeString += ", ";
                    }
                    locationTypeString += (location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).StreetShort;
                }
                if (!string.IsNullOrEmpty(locationTypeString) && !string.IsNullOrEmpty((location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).AddrPoint))
                {
                    locationTypeString += " " + (location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFullType).AddrPoint;
                }
            }
            else if (location.Item is Obvetor.AVLUniversal.XsdModel.Navi.AddressFreeTextType)
            {
                locationTypeString = (location.Item as Obvetor.AVLUniversal.XsdModel.Navi.AddressFreeTextType).Address;
            }
            else if (location.Item is Obvetor.AVLUniversal.XsdModel.Navi.WGS84GeoPosType)
            {
                locationTypeString = StandardOperations.CoordinatesDoubleToString(Convert.ToDouble((location.Item as Obvetor.AVLUniversal.XsdModel.Navi.WGS84GeoPosType).Latitude)) + " N ; " + StandardOperations.CoordinatesDoubleToString(Convert.ToDouble((location.Item as Obvetor.AVLUniversal.XsdModel.Navi.WGS84GeoPosType).Longitude)) + " E";
            }
            return locationTypeString;
        }

        /// <summary>
        /// Describes where the device reports it navigated. A full or free-text address is built as
        /// in GetLocationDescription, with AddressFull checked first. NavigatingTo coordinates are
        /// then added on their own when no address text was produced, or in parentheses otherwise:
        /// "X, Y 5" becomes "X, Y 5 (lat N ; lon E)". The result is empty when none of the three
        /// parts is set, and callers then leave out the navigation phrase.
        /// </summary>
        public static string GetNaviDescription(Obvetor.AVLUniversal.XsdModel.Navi.NaviDataAckResponse naviResponse)
        {
            string naviString = string.Empty;
            if (naviResponse.AddressFull != null)
            {
                naviString = naviResponse.AddressFull.City;
                if (!string.IsNullOrEmpty(naviResponse.AddressFull.StreetLong))
                {
                    if (!string.IsNullOrEmpty(naviString))
                    {
                        naviString += ", ";
                    }
                    naviString += naviResponse.AddressFull.StreetLong;
                }
                else if(!string.IsNullOrEmpty(naviResponse.AddressFull.StreetShort)) {
                    if (!string.IsNullOrEmpty(naviString))
                    {
                        naviString += ", ";
                    }
                    naviString += naviResponse.AddressFull.StreetShort;
                }
                if(!string.IsNullOrEmpty(naviString) && !string.IsNullOrEmpty(naviResponse.AddressFull.AddrPoint))
                {
                    naviString += " " + naviResponse.AddressFull.AddrPoint;
                }
            }
            else if(naviResponse.AddressFreeText != null) 
            {
                naviString = naviResponse.AddressFreeText.Address;
            }
            if (naviResponse.NavigatingTo != null)
            {
                if (string.IsNullOrEmpty(naviString))
                {
                    naviString += StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(naviResponse.NavigatingTo.Latitude));
                    naviString += " N ; " + StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(naviResponse.NavigatingTo.Longitude)) + " E";
                }
                else
                {
                    naviString += " (" + StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(naviResponse.NavigatingTo.Latitude));
                    naviString += " N ; " + StandardOperations.CoordinatesDoubleToString(Convert.ToDouble(naviResponse.NavigatingTo.Longitude)) + " E)";
                }
            }
            return naviString;
        }

        /// <summary>
        /// In live mode, attaches to the capabilities of every available device that has an Id, and
        /// to one level of its available child devices that have an Id. Children are visited only
        /// under a parent that passed both checks. A child of an unavailable or Id-less parent is
        /// therefore not attached here. The device-change subscription is made last, after this
        /// initial pass.
        /// </summary>
        private void DevicesActivityView_Load(object sender, EventArgs e)
        {
            if (!this.reportMode)
            {
                foreach (IDevice device in Framework.DeviceManager.DeviceList)
                {
                    if (device.IsAvailable)
                    {
                        //Pomijam urządzenia bez swojego identyfikatora !
                        if (device.Id == null)
                        {
                            continue;
                        }

                        this.HandleDeviceEvents(device);

                        foreach (IDevice subDevice in device.ChildDevices)
                        {
                            if (subDevice.IsAvailable)
                            {
                                //Pomijam urządzenia bez swojego identyfikatora !
                                if (subDevice.Id == null)
                                {
                                    continue;
                                }

                                this.HandleDeviceEvents(subDevice);
                            }
                        }
                    }
                }
                Framework.DeviceManager.OnDeviceChanged += new DeviceChangedEventHandler(this.DeviceManager_OnDeviceChanged);
            }
        }

        /// <summary>
        /// Detaches everything that live mode attached. Unlike Load, it visits every device and
        /// child whatever their availability or Id. Capabilities that were never attached are also
        /// passed through RemoveHandlingDeviceEvents.
        /// </summary>
        private void DevicesActivityView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.reportMode)
            {
                Framework.DeviceManager.OnDeviceChanged -= new DeviceChangedEventHandler(this.DeviceManager_OnDeviceChanged);
                Framework.DeviceManager.OnRequestChanged -= new RequestChangedEventHandler(this.DeviceManager_OnRequestChanged);
                foreach (IDevice device in Framework.DeviceManager.DeviceList)
                {
                    this.RemoveHandlingDeviceEvents(device);
                    foreach (IDevice subDevice in device.ChildDevices)
                    {
                        this.RemoveHandlingDeviceEvents(subDevice);
                    }
                }
            }
        }


        #region Device Manager Event


        /// <summary>
        /// Re-syncs the subscriptions of one changed device. Removing first keeps each handler
        /// attached at most once. Without it, a device reported available twice would get its
        /// handlers added twice, and every status or text line would be logged twice. After
        /// removal, the device and its available children are reattached under the same rules as
        /// Load.
        /// </summary>
        private void DeviceManager_OnDeviceChanged(object sender, DeviceChangedEventArgs args)
        {
            if (args != null && args.Device != null)
            {
                RemoveHandlingDeviceEvents(args.Device);
                foreach (IDevice subDevice in args.Device.ChildDevices)
                {
                    RemoveHandlingDeviceEvents(subDevice);
                }

                // An unavailable device stays detached, because its earlier handlers were removed
                // just above.
                if (args.Device.IsAvailable)
                {
                    //Pomijam urządzenia bez swojego identyfikatora !
                    if (args.Device.Id == null)
                    {
                        // Returning here also skips the children, matching Load, where the
                        // children of an Id-less device are not visited.
                        return;
                    }

                    this.HandleDeviceEvents(args.Device);

                    foreach (IDevice subDevice in args.Device.ChildDevices)
                    {
                        if (subDevice.IsAvailable)
                        {
                            //Pomijam urządzenia bez swojego identyfikatora !
                            if (subDevice.Id == null)
                            {
                                continue;
                            }

                            this.HandleDeviceEvents(subDevice);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on whatever thread raises the event. Invoke re-enters this method on the UI thread
        /// and blocks the caller until it finishes, so the shared builder and the control are
        /// touched only from the UI thread.
        /// </summary>
        private void DeviceManager_OnRequestChanged(object sender, RequestChangedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RequestChangedEventHandler(this.DeviceManager_OnRequestChanged), sender, args);
                return;
            }

            // Only final outcomes are logged: New, Pending and Send updates are ignored in live
            // mode. Root elements other than the three below, such as GPS or IO port requests, add
            // nothing.
            if (args.Request.Status == RequestStatusKind.Handled || args.Request.Status == RequestStatusKind.Cancelled || args.Request.Status == RequestStatusKind.Timeout)
            {
                // The root element string picks the handler here and, in GetCapabilityByRequest,
                // picks the capability that supplies the name. The two must stay in step for a new
                // request kind to be logged.
                if ("TextDataRequest".Equals(args.Request.RootElement))
                {
                    this.AddTextRequestChanged(args);
                }
                else if ("IncidentDataRequest".Equals(args.Request.RootElement))
                {
                    this.AddIncidentRequestChanged(args);
                }
                else if ("NaviDataRequest".Equals(args.Request.RootElement))
                {
                    this.AddNaviRequestChanged(args);
                }
            }
        }

        /// <summary>
        /// Logs the outcome of an incident card request. The XML body is deserialized into an
        /// IncidentDataRequest and the device's incident card capability is looked up; if either is
        /// null, nothing is added, not even the line break. Fragments are prepended in reverse, so
        /// the navigation result inserted first ends up after the incident text.
        /// </summary>
        private void AddIncidentRequestChanged(RequestChangedEventArgs args)
        {
            IncidentDataRequest incidentDataRequest = XMLSerializationUtility.DeserializeObject<IncidentDataRequest>(args.Request.Body);
            IDeviceCapability deviceCapability = this.GetCapabilityByRequest(args.Request.DeviceId, args.Request.RootElement);

            if (deviceCapability != null && incidentDataRequest != null)
            {
                htmlText.Insert(0, "<BR>");
                switch (args.Request.Status)
                {
                    case RequestStatusKind.Handled:
                        // A handled request may carry the device's navigation acknowledgement.
                        // NaviError adds a fixed note about missing coordinates. Otherwise the
                        // navigated-to description is added only when GetNaviDescription returns
                        // text.
                        if (args.NaviResponse != null && args.NaviResponse is NaviDataAckResponse)
                        {
                            if ((args.NaviResponse as NaviDataAckResponse).NaviStatus == Obvetor.AVLUniversal.XsdModel.Navi.NaviStatusType.NaviError) 
                            {
                                htmlText.Insert(0, ", wystąpił błąd nawigacji z powodu braku współrzędnych");
                            }
                            else
                            {
                                string naviString = GetNaviDescription(args.NaviResponse as NaviDataAckResponse);
                                if (!string.IsNullOrEmpty(naviString))
                                {
                                    htmlText.Insert(0, WebUtility.HtmlEncode(naviString));
                                    htmlText.Insert(0, ", urządzenie nawigowało do: ");
                                }
                            }
                        }
                        // NavigateTo decides whether the line also names the target location taken
                        // from the request itself. For incident 123 without navigation, the
                        // message reads "wysłano kartę do zdarzenia nr 123".
                        if (incidentDataRequest.Incident.NavigateTo)
                        {
                            htmlText.Insert(0, WebUtility.HtmlEncode(GetLocationDescription(incidentDataRequest.Incident.Location)));
                            htmlText.Insert(0, "wysłano kartę do zdarzenia nr " + WebUtility.HtmlEncode(Convert.ToString(incidentDataRequest.Incident.IncidentNo)) + " oraz nawigację do: ");
                        }
                        else
                        {
                            htmlText.Insert(0, WebUtility.HtmlEncode(Convert.ToString(incidentDataRequest.Incident.IncidentNo)));
                            htmlText.Insert(0, "wysłano kartę do zdarzenia nr ");
                        }
                        break;
                    // Timeout and Cancelled share one error wording, with or without the location.
                    case RequestStatusKind.Timeout:
                    case RequestStatusKind.Cancelled:
                        if (incidentDataRequest.Incident.NavigateTo)
                        {
                            htmlText.Insert(0, WebUtility.HtmlEncode(GetLocationDescription(incidentDataRequest.Incident.Location)));
                            htmlText.Insert(0, "błąd wysyłania karty zdarzenia nr " + WebUtility.HtmlEncode(Convert.ToString(incidentDataRequest.Incident.IncidentNo)) + " oraz nawigacji do: ");
                        }
                        else
                        {
                            htmlText.Insert(0, WebUtility.HtmlEncode(Convert.ToString(incidentDataRequest.Incident.IncidentNo)));
                            htmlText.Insert(0, "błąd wysyłania karty zdarzenia nr ");
                        }
                        break;
                }
                // From here the header is prepended: the closing bold and colon, an optional "
                // (ExtraData)", the name, the opening bold, the separator and the time of the last
                // change. With name "U1", ExtraData "E" and time 10:15:00, the line reads
                // "10:15:00 - <b>U1 (E)</b>: message<BR>".
                htmlText.Insert(0, "</b>: ");
                if (deviceCapability.LinkedEntity != null && !string.IsNullOrEmpty(deviceCapability.LinkedEntity.ExtraData))
                {
                    htmlText.Insert(0, ")");
                    htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity.ExtraData));
                    htmlText.Insert(0, " (");
                }
                // The name comes from the linked entity when there is one, otherwise from the
                // device that owns the capability. ExtraData is shown only for a linked entity
                // whose ExtraData is not empty.
                htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity != null ? deviceCapability.LinkedEntity.Name : deviceCapability.ParentDevice.Name));
                htmlText.Insert(0, "<b>");
                htmlText.Insert(0, " - ");
                htmlText.Insert(0, args.Request.Modified.ToString("HH:mm:ss"));
                // Reassigning HtmlText replaces the control's whole content with the full log,
                // newest line first.
                this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
            }
        }

        /// <summary>
        /// Logs the outcome of a navigation request with the same steps as
        /// AddIncidentRequestChanged: deserialize, look up the navigate capability, skip everything
        /// if either is missing, then prepend the message and the header.
        /// </summary>
        private void AddNaviRequestChanged(RequestChangedEventArgs args)
        {
            NaviDataRequest naviDataRequest = XMLSerializationUtility.DeserializeObject<NaviDataRequest>(args.Request.Body);
            IDeviceCapability deviceCapability = this.GetCapabilityByRequest(args.Request.DeviceId, args.Request.RootElement);

            if (deviceCapability != null && naviDataRequest != null)
            {
                htmlText.Insert(0, "<BR>");
                switch (args.Request.Status)
                {
                    case RequestStatusKind.Handled:
                        // Unlike the incident case, a NaviError status gets no special wording.
                        // The response is only described, and the description is added only when
                        // it is not empty.
                        if (args.NaviResponse != null && args.NaviResponse is NaviDataAckResponse)
                        {
                            string naviString = GetNaviDescription(args.NaviResponse as NaviDataAckResponse);
                            if (!string.IsNullOrEmpty(naviString))
                            {
                                htmlText.Insert(0, WebUtility.HtmlEncode(naviString));
                                htmlText.Insert(0, ", urządzenie nawigowało do: ");
                            }
                        }
                        // For a handled request the target from the request body is always named;
                        // the destination the device reported, if any, follows it after a comma.
                        htmlText.Insert(0, WebUtility.HtmlEncode(GetLocationDescription(naviDataRequest.NaviLocation)));
                        htmlText.Insert(0, "wysłano żądanie nawigacji do: ");
                        break;
                    case RequestStatusKind.Timeout:
                    case RequestStatusKind.Cancelled:
                        htmlText.Insert(0, WebUtility.HtmlEncode(GetLocationDescription(naviDataRequest.NaviLocation)));
                        htmlText.Insert(0, "błąd wysyłania żądania nawigacji do: ");
                        break;
                }
                htmlText.Insert(0, "</b>: ");
                if (deviceCapability.LinkedEntity != null && !string.IsNullOrEmpty(deviceCapability.LinkedEntity.ExtraData))
                {
                    htmlText.Insert(0, ")");
                    htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity.ExtraData));
                    htmlText.Insert(0, " (");
                }
                htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity != null ? deviceCapability.LinkedEntity.Name : deviceCapability.ParentDevice.Name));
                htmlText.Insert(0, "<b>");
                htmlText.Insert(0, " - ");
                htmlText.Insert(0, args.Request.Modified.ToString("HH:mm:ss"));
                this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
            }
        }

        /// <summary>
        /// Logs a text request, both live and when replaying in report mode. There is no body to
        /// parse, so only the capability lookup can stop the entry. Report mode maps each of the
        /// six statuses to plain wording. Live mode receives only final statuses and embeds the
        /// request Id as a link target.
        /// </summary>
        private void AddTextRequestChanged(RequestChangedEventArgs args)
        {
            IDeviceCapability deviceCapability = this.GetCapabilityByRequest(args.Request.DeviceId, args.Request.RootElement);

            if (deviceCapability != null)
            {
                htmlText.Insert(0, "<BR>");
                if (this.reportMode)
                {
                    switch (args.Request.Status)
                    {
                        case RequestStatusKind.New:
                            htmlText.Insert(0, "utworzono wiadomość AVLU");
                            break;
                        case RequestStatusKind.Pending:
                            htmlText.Insert(0, "wiadomość AVLU oczekuje na wysłanie");
                            break;
                        case RequestStatusKind.Send:
                            htmlText.Insert(0, "wysłano wiadomość AVLU");
                            break;
                        case RequestStatusKind.Handled:
                            htmlText.Insert(0, "dostarczenie wiadomości AVLU zostało potwierdzone");
                            break;
                        case RequestStatusKind.Cancelled:
                            htmlText.Insert(0, "wiadomość AVLU została odrzucona");
                            break;
                        case RequestStatusKind.Timeout:
                            htmlText.Insert(0, "błąd dostarczania wiadomości AVLU");
                            break;
                    }
                }
                else
                {
                    switch (args.Request.Status)
                    {
                        case RequestStatusKind.Handled:
                            htmlText.Insert(0, "\">wiadomość</a></font> AVLU");
                            // The request Id becomes the href, which
                            // RichEditControlDevicesView_HyperlinkClick parses back into a number
                            // to reopen the request. For Id 42 the link is <a href="42">.
                            htmlText.Insert(0, args.Request.Id);
                            htmlText.Insert(0, "wysłano i dostarczono <font color=\"blue\"><a href=\"");
                            break;

                        case RequestStatusKind.Timeout:
                        case RequestStatusKind.Cancelled:
                            htmlText.Insert(0, "\">wiadomości</a></font> AVLU");
                            htmlText.Insert(0, args.Request.Id);
                            htmlText.Insert(0, "nie udało się wysłać <font color=\"blue\"><a href=\"");
                            break;
                    }
                }
                htmlText.Insert(0, "</b>: ");
                if (deviceCapability.LinkedEntity != null && !string.IsNullOrEmpty(deviceCapability.LinkedEntity.ExtraData))
                {
                    htmlText.Insert(0, ")");
                    htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity.ExtraData));
                    htmlText.Insert(0, " (");
                }
                htmlText.Insert(0, WebUtility.HtmlEncode(deviceCapability.LinkedEntity != null ? deviceCapability.LinkedEntity.Name : deviceCapability.ParentDevice.Name));
                htmlText.Insert(0, "<b>");
                htmlText.Insert(0, " - ");
                htmlText.Insert(0, args.Request.Modified.ToString("HH:mm:ss"));
                this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
            }
        }

        /// <summary>
        /// Finds the device capability that matches a request's root element. A text request
        /// prefers an IText capability and falls back to IPrint, so a device with only printing
        /// still gets a line. GPS, navigation, incident and IO port requests each map to one
        /// interface. The first match in CapabilityList wins. An unknown device, an unmatched root
        /// element or a device without that capability returns null, and callers then skip the
        /// entry.
        /// </summary>
        private IDeviceCapability GetCapabilityByRequest(long deviceId, string requestRootElement)
        {
            IDevice device = Framework.DeviceManager.GetDeviceById(deviceId);

            if (device != null)
            {
                if ("TextDataRequest".Equals(requestRootElement))
                {
                    IDeviceCapability deviceCapability =  device.CapabilityList.FirstOrDefault(c => c is IText);
                    if (deviceCapability == null)
                    {
                        deviceCapability = device.CapabilityList.FirstOrDefault(c => c is IPrint);
                    }
                    return deviceCapability;
                }
                else if ("IncidentDataRequest".Equals(requestRootElement))
                {
                    return device.CapabilityList.FirstOrDefault(c => c is IIncidentCard);
                }
                else if ("GPSDataRequest".Equals(requestRootElement))
                {
                    return device.CapabilityList.FirstOrDefault(c => c is IGPS);
                }
                else if ("NaviDataRequest".Equals(requestRootElement))
                {
                    return device.CapabilityList.FirstOrDefault(c => c is INavigate);
                }
                else if ("IOPortDataRequest".Equals(requestRootElement))
                {
                    return device.CapabilityList.FirstOrDefault(c => c is IIOPort);
                }
            }
            return null;
        }

        #endregion



        #region IDevice Event

        /// <summary>
        /// Attaches this form to one device's capabilities. Every capability gets the invalidation
        /// handler. The Status, Text and IOPort kinds also get their update handler, after a cast
        /// chosen by Kind to the matching interface. Other kinds are watched only for invalidation.
        /// </summary>
        private void HandleDeviceEvents(IDevice device)
        {
            foreach (IDeviceCapability capability in device.CapabilityList)
            {
                capability.OnCapabilityInvalidated += new CapabilityInvalidatedEventHandler(this.DevicesActivityView_OnCapabilityInvalidated);
                switch (capability.Kind)
                {
                    case DeviceCapabilityKind.Status:
                        (capability as IStatus).OnStatusUpdated += new StatusUpdatedEventHandler(this.DevicesActivityView_OnStatusUpdated);
                        break;
                    case DeviceCapabilityKind.Text:
                        (capability as IText).OnTextDataUpdated += new TextDataUpdatedEventHandler(this.DevicesActivityView_OnTextDataUpdated);
                        break;
                    case DeviceCapabilityKind.IOPort:
                        (capability as IIOPort).OnIOPortDataUpdated += new IOPortDataUpdatedEventHandler(this.DevicesActivityView_OnIOPortDataUpdated);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors HandleDeviceEvents. New delegates built from the same method and target compare
        /// equal, so each -= removes the handler that was added earlier.
        /// </summary>
        private void RemoveHandlingDeviceEvents(IDevice device)
        {
            foreach (IDeviceCapability capability in device.CapabilityList)
            {
                capability.OnCapabilityInvalidated -= new CapabilityInvalidatedEventHandler(this.DevicesActivityView_OnCapabilityInvalidated);
                switch (capability.Kind)
                {
                    case DeviceCapabilityKind.Status:
                        (capability as IStatus).OnStatusUpdated -= new StatusUpdatedEventHandler(this.DevicesActivityView_OnStatusUpdated);
                        break;
                    case DeviceCapabilityKind.Text:
                        (capability as IText).OnTextDataUpdated -= new TextDataUpdatedEventHandler(this.DevicesActivityView_OnTextDataUpdated);
                        break;
                    case DeviceCapabilityKind.IOPort:
                        (capability as IIOPort).OnIOPortDataUpdated -= new IOPortDataUpdatedEventHandler(this.DevicesActivityView_OnIOPortDataUpdated);
                        break;
                }
            }
        }

        /// <summary>
        /// When a capability is invalidated, this form detaches from that capability alone, so its
        /// later updates are not logged. Sibling capabilities stay attached until the device
        /// changes or the form closes.
        /// </summary>
        private void DevicesActivityView_OnCapabilityInvalidated(object sender, CapabilityInvalidatedEventArgs args)
        {
            if (sender != null && sender is IDeviceCapability)
            {
                IDeviceCapability capability = (sender as IDeviceCapability);
                capability.OnCapabilityInvalidated -= new CapabilityInvalidatedEventHandler(this.DevicesActivityView_OnCapabilityInvalidated);
                switch (capability.Kind)
                {
                    case DeviceCapabilityKind.Status:
                        (capability as IStatus).OnStatusUpdated -= new StatusUpdatedEventHandler(this.DevicesActivityView_OnStatusUpdated);
                        break;
                    case DeviceCapabilityKind.Text:
                        (capability as IText).OnTextDataUpdated -= new TextDataUpdatedEventHandler(this.DevicesActivityView_OnTextDataUpdated);
                        break;
                    case DeviceCapabilityKind.IOPort:
                        (capability as IIOPort).OnIOPortDataUpdated -= new IOPortDataUpdatedEventHandler(this.DevicesActivityView_OnIOPortDataUpdated);
                        break;
                }
            }
        }

        /// <summary>
        /// Logs an IO port reading after moving to the UI thread, as the request handler does.
        /// Boolean values show as Włączona or Wyłączona, and other values as their encoded string
        /// form. The port label is the PSP port name when the data is IOPortDataPSP, otherwise the
        /// numeric port Id. The sender is cast to IIOPort to get the name shown in the header.
        /// </summary>
        private void DevicesActivityView_OnIOPortDataUpdated(object sender, IOPortDataUpdatedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new IOPortDataUpdatedEventHandler(this.DevicesActivityView_OnIOPortDataUpdated), sender, args);
                return;
            }

            htmlText.Insert(0, "<BR>");
            htmlText.Insert(0, args.IOPortData.Value is bool ? (((bool)args.IOPortData.Value) ? "Włączona" : "Wyłączona") : WebUtility.HtmlEncode(Convert.ToString(args.IOPortData.Value)));
            htmlText.Insert(0, " => ");
            htmlText.Insert(0, WebUtility.HtmlEncode(args.IOPortData is IOPortDataPSP ? (args.IOPortData as IOPortDataPSP).IOPort.Name : args.IOPortData.IOPortId.ToString()));
            htmlText.Insert(0, "</b>: ");
            if ((sender as IIOPort).LinkedEntity != null && !string.IsNullOrEmpty((sender as IIOPort).LinkedEntity.ExtraData))
            {
                htmlText.Insert(0, ")");
                htmlText.Insert(0, WebUtility.HtmlEncode((sender as IIOPort).LinkedEntity.ExtraData));
                htmlText.Insert(0, " (");
            }
            htmlText.Insert(0, WebUtility.HtmlEncode((sender as IIOPort).LinkedEntity != null ? (sender as IIOPort).LinkedEntity.Name : (sender as IIOPort).ParentDevice.Name));
            htmlText.Insert(0, "<b>");
            htmlText.Insert(0, " - ");
            htmlText.Insert(0, args.IOPortData.AquireTime.ToString("HH:mm:ss"));
            this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
        }

        /// <summary>
        /// Logs an incoming text message. High-priority lines are wrapped in red and
        /// medium-priority lines in gray. The closing font tag goes right after the line break and
        /// the opening tag is inserted last, so the colour covers the time, name, title and body
        /// but not the &lt;BR&gt;. A title, when present, precedes the body with a comma: "10:15:00
        /// - &lt;b&gt;U1&lt;/b&gt;: Alarm, body".
        /// </summary>
        private void DevicesActivityView_OnTextDataUpdated(object sender, TextDataUpdatedEventArgs args)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new TextDataUpdatedEventHandler(this.DevicesActivityView_OnTextDataUpdated), sender, args);
                return;
            }

            htmlText.Insert(0, "<BR>");
            if (args.TextData.TextPriority != null && (args.TextData.TextPriority == TextPriority.High || args.TextData.TextPriority == TextPriority.Medium))
            {
                htmlText.Insert(0, "</font>");
            }
            if (!string.IsNullOrEmpty(args.TextData.TextBody))
            {
                // Line endings are first normalised to \n. The \n is replaced only after encoding,
                // so the inserted <BR> and &nbsp; stay markup while the device text itself is
                // escaped. Each continuation line is indented by three spaces.
                htmlText.Insert(0, WebUtility.HtmlEncode(args.TextData.TextBody.Replace("\r\n", "\n").Replace("\r", "\n")).Replace("\n", "<BR>&nbsp;&nbsp;&nbsp;"));
            }
            if (!string.IsNullOrEmpty(args.TextData.TextTitle))
            {
                htmlText.Insert(0, ", ");
                htmlText.Insert(0, WebUtility.HtmlEncode(args.TextData.TextTitle));
            }
            htmlText.Insert(0, "</b>: ");
            if ((sender as IText).LinkedEntity != null && !string.IsNullOrEmpty((sender as IText).LinkedEntity.ExtraData))
            {
                htmlText.Insert(0, ")");
                htmlText.Insert(0, WebUtility.HtmlEncode((sender as IText).LinkedEntity.ExtraData));
                htmlText.Insert(0, " (");
            }
            htmlText.Insert(0, WebUtility.HtmlEncode((sender as IText).LinkedEntity != null ? (sender as IText).LinkedEntity.Name : (sender as IText).ParentDevice.Name));
            htmlText.Insert(0, "<b>");
            htmlText.Insert(0, " - ");
            htmlText.Insert(0, args.TextData.AquireTime.ToString("HH:mm:ss"));
            // Only one of the two opening tags can apply, matching the single closing tag added
            // above.
            if (args.TextData.TextPriority != null && args.TextData.TextPriority == TextPriority.High)
            {
                htmlText.Insert(0, "<font color=\"red\">");
            }
            if (args.TextData.TextPriority != null && args.TextData.TextPriority == TextPriority.Medium)
            {
                htmlText.Insert(0, "<font color=\"gray\">");
            }
            this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
        }

        /// <summary>
        /// Logs a status change. Free status text takes precedence over the numeric status, and a
        /// known StatusValues member maps to fixed wording. An unmapped value, or no status at all,
        /// leaves the message part empty while the header is still written.
        /// </summary>
        private void DevicesActivityView_OnStatusUpdated(object sender, StatusUpdatedEventArgs args)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new StatusUpdatedEventHandler(this.DevicesActivityView_OnStatusUpdated), sender, args);
                return;
            }

            htmlText.Insert(0, "<BR>");
            // StatusText comes from the device and is encoded; the mapped wordings below are fixed
            // text and are inserted as is.
            if (!string.IsNullOrEmpty(args.StatusData.StatusText))
            {
                htmlText.Insert(0, WebUtility.HtmlEncode(args.StatusData.StatusText));
            }
            else if (args.StatusData.Status.HasValue)
            {
                switch (args.StatusData.Status.Value)
                {
                    case StatusValues.Event20:
                        htmlText.Insert(0, "Status: Wyjazd");
                        break;
                    case StatusValues.Event22:
                        htmlText.Insert(0, "Status: Zawrócenie sił i środków z trasy");
                        break;
                    case StatusValues.Event25:
                        htmlText.Insert(0, "Status: Przybycie na miejsce koncentracji");
                        break;
                    case StatusValues.Event27:
                        htmlText.Insert(0, "Status: Wyjazd z miejsca koncentracji");
                        break;
                    case StatusValues.Event30:
                        htmlText.Insert(0, "Status: Na miejscu");
                        break;
                    case StatusValues.Event40:
                        htmlText.Insert(0, "Status: Zakończenie działań");
                        break;
                    case StatusValues.Event50:
                        htmlText.Insert(0, "Status: W bazie");
                        break;
                    case StatusValues.EventLocalized:
                        htmlText.Insert(0, "Status: Lokalizacja miejsca zdarzenia");
                        break;
                }
            }
            htmlText.Insert(0, "</b>: ");
            if ((sender as IStatus).LinkedEntity != null && !string.IsNullOrEmpty((sender as IStatus).LinkedEntity.ExtraData))
            {
                htmlText.Insert(0, ")");
                htmlText.Insert(0, WebUtility.HtmlEncode((sender as IStatus).LinkedEntity.ExtraData));
                htmlText.Insert(0, " (");
            }
            htmlText.Insert(0, WebUtility.HtmlEncode((sender as IStatus).LinkedEntity != null ? (sender as IStatus).LinkedEntity.Name : (sender as IStatus).ParentDevice.Name));
            htmlText.Insert(0, "<b>");
            htmlText.Insert(0, " - ");
            htmlText.Insert(0, args.StatusData.StatusTime.ToString("HH:mm:ss"));
            this.richEditControlDevicesView.HtmlText = HtmlStart + this.htmlText.ToString() + HtmlEnd;
        }

        #endregion

        private void RichEditControlDevicesView_HyperlinkClick(object sender, DevExpress.XtraRichEdit.HyperlinkClickEventArgs e)
        {
            long requestId;
            string hyperlinkNavigateUri = e.Hyperlink.NavigateUri.StartsWith("http://") ? e.Hyperlink.NavigateUri.Substring(7) : e.Hyperlink.NavigateUri.StartsWith("https://") ? e.Hyperlink.NavigateUri.Substring(8) : e.Hyperlink.NavigateUri;
            if (!string.IsNullOrEmpty(e.Hyperlink.NavigateUri) && e.Hyperlink.NavigateUri.ToLower().StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix))
            {
                Dictionary<string, string> optionalDictionary = null;
                if (e.Hyperlink.NavigateUri.ToLower().StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix + "filedb")) 
                {
                    optionalDictionary = new Dictionary<string, string>();
                    optionalDictionary.Add("overrideSubAction", "View");
                }
                Framework.HyperlinkManager.Open(e.Hyperlink.NavigateUri, optionalDictionary);
            }
            else if (long.TryParse(hyperlinkNavigateUri, out requestId))
            {
                // Only requests still held in the device manager's RequestList can be reopened; a
                // logged request that is no longer there gives the not-found message.
                IRequest request = Framework.DeviceManager.RequestList.FirstOrDefault(r => r.Id == requestId);
                if (request != null)
                {
                    Framework.OpenWindowsManager.CreateForm<SendTextToDevice>(-20, request).Show();
                }
                else
                {
                    XtraMessageBox.Show("Nie znaleziono wiadomości do wyświetlenia!", "Błąd AVLU", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                XtraMessageBox.Show("Nie znaleziono wiadomości do wyświetlenia!", "Błąd AVLU", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Marking the click as handled stops the control from processing the link itself after
            // this handler.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single docked rich edit control: simple view, read-only with no caret, HTML
        /// as its document format, and hyperlinks that react to a plain click without tooltips. It
        /// also wires Load and FormClosed, which set up and tear down the live-mode subscriptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.richEditControlDevicesView = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // 
            // richEditControlDevicesView
            // 
            this.richEditControlDevicesView.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControlDevicesView.CausesValidation = false;
            this.richEditControlDevicesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControlDevicesView.Location = new System.Drawing.Point(0, 0);
            this.richEditControlDevicesView.Name = "richEditControlDevicesView";
            this.richEditControlDevicesView.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlDevicesView.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.richEditControlDevicesView.Options.Hyperlinks.ModifierKeys = System.Windows.Forms.Keys.None;
            this.richEditControlDevicesView.Options.Hyperlinks.ShowToolTip = false;
            this.richEditControlDevicesView.ReadOnly = true;
            this.richEditControlDevicesView.ShowCaretInReadOnly = false;
            this.richEditControlDevicesView.Size = new System.Drawing.Size(587, 262);
            this.richEditControlDevicesView.TabIndex = 0;
            this.richEditControlDevicesView.HyperlinkClick += new DevExpress.XtraRichEdit.HyperlinkClickEventHandler(this.RichEditControlDevicesView_HyperlinkClick);
            // 
            // DevicesActivityView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 262);
            this.Controls.Add(this.richEditControlDevicesView);
            this.FormLoaded = false;
            this.Name = "DevicesActivityView";
            this.Text = "Podgląd zdarzeń urządzeń";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DevicesActivityView_FormClosed);
            this.Load += new System.EventHandler(this.DevicesActivityView_Load);
            this.ResumeLayout(false);
        }
    }
}
