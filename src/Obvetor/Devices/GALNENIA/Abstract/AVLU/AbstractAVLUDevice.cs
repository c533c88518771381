/*
 * Base class for AVLU-family devices. It links each device to its AVLU client record, tracks
 * availability from client status reports, sends XML requests out as XACC frames and routes
 * incoming frames to capabilities. On the outgoing path, MakeRequest saves an AVLURequest, copies
 * it into a Request, serializes that into an XAVLUData frame, sends it and registers the request
 * with the manager. On the incoming path, ProcessFrame filters frames by sender, command,
 * availability and device id, then dispatches each to one of four handlers that check the schema
 * namespace, deserialize the XML and push converted data objects into matching entries of
 * CapabilityList. Every handler stamps data with dbAccess.GetBusinessTime(), so DbAccess must be
 * assigned before frames are processed.
 */
using System;
using System.Linq;
using Obvetor.AVLUniversal.DataModel;
using Obvetor.AVLUniversal.DataModel.ClientAvaibilityModel;
using Obvetor.AVLUniversal.DataModel.RequestModel;
using Obvetor.AVLUniversal.XsdModel.Base;
using Obvetor.AVLUniversal.XsdModel.Gps;
using Obvetor.AVLUniversal.XsdModel.IOPort;
using Obvetor.AVLUniversal.XsdModel.Status;
using Obvetor.AVLUniversal.XsdModel.Text;
using Obvetor.Devices;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.DBAccess.Facade;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.XACCv3;
using static Obvetor.XACCv3.Frames.XAVLUFrame;
using static Obvetor.XACCv3.Frames.XFrame;
using Obvetor.XACCv3.Frames.XSDFrame;
using Obvetor.XACCv3.Frames;

namespace Obvetor.Devices.GALNENIA.Abstract.AVLU
{
    /// <summary>
    /// abstrakcyjna reprezentacja urządzenia AVLU
    /// </summary>
    public abstract class AbstractAVLUDevice : AbstractDevicePSP
    {
        #region Fields

        /// <summary>
        /// Shared database facade. The frame handlers read the business timestamp from it, and
        /// CloneDevice hands the same reference to the copy rather than a new instance.
        /// </summary>
        IGenericDBAccess dbAccess;
        /// <summary>
        /// Cache behind Device2Client. Null means either not loaded yet or not found, and in both
        /// cases the getter tries the database again.
        /// </summary>
        AVLUClientDevice device2client;

        #endregion

        #region Properties

        /// <summary>
        /// odpowiada za powiązanie urządzenia AVLU z klientem w bazie danych
        /// </summary>
        public AVLUClientDevice Device2Client
        {
            // Lazy load: only when Id is set and nothing is cached, a new AVLUClientDevice with
            // DevId equal to Id is filled by ReadByDeviceId. A device with no mapping row
            // therefore queries on every get and returns null. Without an Id the getter returns
            // whatever was cached or assigned.
            get
            {
                //w przypadku inicjalizacji struktury odwzorowań urządzenie->klient w tabeli AVLUClientDevice
                //inicjalizowane będą również wszelkie informacje na temat klienta AVLU
                if (Id.HasValue && device2client == null)
                {
                    device2client = new AVLUClientDevice();
                    device2client.DevId = Id.Value;

                    // The half-initialised object is discarded when no row is found, so callers
                    // see null rather than an empty mapping.
                    if (!device2client.ReadByDeviceId())
                        device2client = null;
                }

                return device2client;
            }
            // Assigning null clears the cache; if an Id is present, the next get reloads the
            // mapping from the database.
            set
            {
                device2client = value;
            }
        }

        /// <summary>
        /// Must be set before any frame is processed, since every handler calls GetBusinessTime on
        /// it.
        /// </summary>
        protected IGenericDBAccess DbAccess
        {
            get
            {
                return this.dbAccess;
            }
            set
            {
                this.dbAccess = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// procedura dokonująca analizy dostępności klientów AVLU i wpływ na dostępność urządzenia
        /// </summary>
        public void ProcessClientAvaibility(AvaibleClient client)
        {
            // Without an Id this device skips its own update, but it still forwards the report to
            // its AVLU child devices afterwards.
            if (Id.HasValue)
            {
                // Only reports that list this device's Id change its state. For example, a client
                // listing ids {4, 7} affects devices 4 and 7 and leaves device 5 as it was.
                if (client.DeviceIdList.Contains(Id.Value))
                {
                    //przypadek stanów ClientStatus.Connected oraz ClientStatus.Ready
                    if (client.Status == ClientStatus.OK || client.Status == ClientStatus.WARNING)
                    {
                        // The check-then-XOR pair clears the Offline bit, because XOR alone would
                        // set the bit if it were absent. For example, a raw state of
                        // Offline|Available becomes Available, while Available stays Available.
                        // The bit is cleared on RawAvaibilityState, while Available is added to
                        // AvaibilityState, which is a separate property.
                        if ((RawAvaibilityState & DeviceAvailabilityState.Offline) == DeviceAvailabilityState.Offline)
                            RawAvaibilityState = RawAvaibilityState ^ DeviceAvailabilityState.Offline;

                        // OR adds Available and leaves any other flags in AvaibilityState
                        // unchanged.
                        AvaibilityState = AvaibilityState | DeviceAvailabilityState.Available;
                    }
                    //pozostałe przypadki
                    else
                    {
                        // Mirror of the branch above: it clears Available from the raw state only
                        // if set, so XOR cannot turn it on, and then adds Offline. Any client
                        // status other than OK or WARNING lands here.
                        if ((RawAvaibilityState & DeviceAvailabilityState.Available) == DeviceAvailabilityState.Available)
                            RawAvaibilityState = RawAvaibilityState ^ DeviceAvailabilityState.Available;

                        AvaibilityState = AvaibilityState | DeviceAvailabilityState.Offline;
                    }
                }
            }

            //rekurencyjne wywołanie procedury dla wszystkich AbstractDevicePSP jako child AbstractDevicePSP
            foreach (AbstractAVLUDevice chld in ChildDevices.Where(o => o is AbstractAVLUDevice))
                chld.ProcessClientAvaibility(client);
        }

        /// <summary>
        /// realizacja żądania do urządzenia peryferyjnego
        /// </summary>
        /// <returns></returns>
        public long MakeRequest(string xmlBody, string xmlRootElement)
        {
            // Requires Id to be set, because DeviceId reads Id.Value, which throws for a device
            // without one. Returns the saved request's Id on success, and -1 when the status
            // cannot be mapped or Save returns false.
            AVLURequest request = new AVLURequest();

            //uzupełnienie metadanych
            request.CreatorId = LoggedUser.UserId;
            request.ModifierId = LoggedUser.UserId;
            request.DeviceId = Id.Value;
            // The namespace sent to the device is the same for every request built here; only the
            // root element and body vary per call.
            request.RequestNamespace = "http://schemas.example/xsd/swd/avlu/devices/devices.requests.xsd";
            request.RootElement = xmlRootElement;
            request.Body = xmlBody;

            //twórzenie żądania
            if (ConvertRequestStatus(request.Status).HasValue && request.Save())
            {
                /**
                 * przygotowanie obiektu aktualnego żadania do wysłania 
                 */
                Request reqTo = new Request();

                //metadane
                reqTo.Id = request.Id;
                // The transport Request is copied field by field from the entity after Save, so it
                // carries whatever Id, timestamps, owner and version the entity holds at that
                // point.
                reqTo.Created = request.Created;
                reqTo.CreatorAndModifierId = request.ModifierId;
                reqTo.DeviceId = request.DeviceId;
                reqTo.Modified = request.Modified;
                reqTo.Owner = request.Owner;
                reqTo.RequestBody = request.Body;
                reqTo.RequestNamespace = request.RequestNamespace;
                reqTo.RequestRootElement = request.RootElement;
                // .Value cannot throw here, because the outer condition already required this same
                // conversion to have a value.
                reqTo.RequestStatus = ConvertRequestStatus(request.Status).Value;
                reqTo.Timeout = request.Timeout;
                // Version may be null. It is copied as-is and only used for the frame's record
                // version when present; otherwise RecordVersion keeps its default.
                reqTo.Version = request.Version;


                /**
                 * uzyskane żądanie należy przesłać do urządzenia
                 */
                //ramka danych
                XAVLUData frameData = new XAVLUData();

                frameData.CommandNumber = XAVLUFrame.XcnAVLURequest; //dedykowany numer dla serii urządzeń AVLU
                frameData.DataNamespace = reqTo.RequestNamespace;  //przestzreń nazw dostarczana z Requestem
                frameData.RecordID = reqTo.Id;  //id w zależności od typu - texty mają swoje numeracje, requesty czy cokolwiek innego swoją

                //treść
                frameData.XmlData = XMLSerializationUtility.SerializeObject<Request>(reqTo);

                //wersja rekordu jeśli jest numerowany
                if (reqTo.Version != null)
                    frameData.RecordVersion = reqTo.Version.Value;

                //wysłanie ramki do urządzenia
                SendXaccFrame(frameData);

                //dodanie obiektu do AbstractDeviceManager
                if (Manager is AbstractDeviceManager)
                    (Manager as AbstractDeviceManager).AddRequest(request);

                // Reached only after the frame has been sent. A Manager that is not an
                // AbstractDeviceManager gets no registration, but the Id is still returned.
                return request.Id;
            }
            else
                return -1;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// metoda realizuje obróbkę ramek deserializując dane i kierując je do odpowiednich obsługujących funkcji
        /// </summary>
        protected void ProcessFrame(object sender, FrameDataEventArgs eventArgs)
        {
            //warunki rozpoczęcia opracowywania ramki
            if (eventArgs.FrameData.SenderID != XACC.ClientID && eventArgs.FrameData.CommandNumber != XAVLUFrame.XcnAVLUPing && IsAvailable)
            {
                //deserializacja ramki
                XAVLUData frameData = eventArgs.FrameData as XAVLUData;

                //obsługa pakietu danych
                if (frameData != null && Id.HasValue && Id.Value.Equals(frameData.DeviceId))
                {
                    // Reached only for frames that meet all of these conditions: not sent by this
                    // XACC client, not pings, received while the device is available, of type
                    // XAVLUData and addressed to this device's Id. Command numbers other than the
                    // four below are ignored without error.
                    switch (eventArgs.FrameData.CommandNumber)
                    {
                        case XAVLUFrame.XcnAVLUGPS:
                            // GPS data goes to every GPS capability, not just the first.
                            ProcessGpsFrame(frameData);
                            break;
                        case XAVLUFrame.XcnAVLUIOData:
                            // IO data routes each port entry to a single capability matched by
                            // port id.
                            ProcessIODataFrame(frameData);
                            break;
                        case XAVLUFrame.XcnAVLUStatus:
                            ProcessStatusFrame(frameData);
                            break;
                        case XAVLUFrame.XcnAVLUText:
                            ProcessTextFrame(frameData);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// kopiuje struktury określone w klasie abstrakcyjnej, wykorzystywanej przy klonowaniu obiektów
        /// </summary>
        protected override void CloneDevice(AbstractDevice device)
        {
            // Base copying runs first. The AVLU-specific fields are then added only when the
            // target is also an AVLU device.
            base.CloneDevice(device);

            if (device is AbstractAVLUDevice)
            {
                (device as AbstractAVLUDevice).dbAccess = this.dbAccess;

                // The client mapping is copied through Clone rather than shared by reference. When
                // nothing is cached yet, the target keeps its own field, and its getter can load
                // the mapping lazily.
                if (device2client != null)
                    (device as AbstractAVLUDevice).device2client = (AVLUClientDevice)device2client.Clone();
            }
        }

        /// <summary>
        /// zwraca stan dostępności urządzenia po jego skonfigurowaniu
        /// </summary>
        protected override DeviceAvailabilityState GetDeviceStateAfterConfiguration()
        {
            // A freshly configured AVLU device starts Offline. It becomes Available only when
            // ProcessClientAvaibility receives an OK or WARNING report that lists its Id.
            return DeviceAvailabilityState.Offline;
        }

        #endregion

        #region Private methods

        private void ProcessGpsFrame(XAVLUData frameData)
        {
            // The namespace is compared as an exact string, so a frame with any other schema
            // namespace is dropped silently.
            if (frameData.DataNamespace == "http://schemas.example/xsd/swd/avlu/devices/GPSData.xsd")
            {
                //deserializacja
                Obvetor.AVLUniversal.XsdModel.Gps.AVLUData gpsData = XMLSerializationUtility.DeserializeObject<Obvetor.AVLUniversal.XsdModel.Gps.AVLUData>(frameData.XmlData);

                // A null deserialization result skips the frame. Optional numeric strings
                // (Bearing, Accuracy, Speed, Altitude) become null when empty and go through
                // int.Parse otherwise, which throws FormatException on text such as "12.5". Speed
                // is parsed as an int and only then widened to double.
                if (gpsData != null)
                {
                    // For every GPS capability the refresh mode is updated first, even if the
                    // position is later rejected; a missing mode becomes Unknown. A position is
                    // passed on only when both Validity and Aerial convert to a value. Each
                    // capability gets its own GPSData built with its own GetBusinessTime call.
                    foreach (AbstractGPS gpsCap in CapabilityList.Where(o => o.Kind == DeviceCapabilityKind.GPS))
                    {
                        //informacje na temat parametrów uruchomieniowych cykliczności wysyłania informacji GPS
                        gpsCap.AutoRefreshMode = gpsData.RefreshMode.HasValue ? ConvertAutoRefreshMode(gpsData.RefreshMode.Value) : Obvetor.Devices.Enums.DeviceAutoRefreshMode.Unknown;

                        //sprawdzenie ważności informacji
                        if (ConvertGpsValidity(gpsData.Validity).HasValue)
                        {
                            //sprawdzenie czy urządzenia wykrywa odbiornik na interfejsie urządzenia
                            if (ConvertGpsAerialStatus(gpsData.Aerial).HasValue)
                            {
                                //utworzenie obiektu przechowującego dane
                                GPSData gps = new GPSData(dbAccess.GetBusinessTime(), //czas zarejestrowania danych w bazie danych
                                                          gpsData.GpsTime,
                                                          !string.IsNullOrEmpty(gpsData.Bearing) ? int.Parse(gpsData.Bearing) : null,
                                                          Convert.ToDouble(gpsData.Latitude),
                                                          Convert.ToDouble(gpsData.Longitude),
                                                          !string.IsNullOrEmpty(gpsData.Accuracy) ? int.Parse(gpsData.Accuracy) : null,
                                                          !string.IsNullOrEmpty(gpsData.Speed) ? (double?)int.Parse(gpsData.Speed) : null,
                                                          !string.IsNullOrEmpty(gpsData.Altitude) ? int.Parse(gpsData.Altitude) : null,
                                                          ConvertGpsValidity(gpsData.Validity).Value,
                                                          ConvertGpsAerialStatus(gpsData.Aerial).Value,
                                                          gpsData.DevSpecyfic != null && gpsData.DevSpecyfic.Any != null ? gpsData.DevSpecyfic.Any.InnerXml : null);

                                //wysłanie informacji
                                gpsCap.RefreshGpsData(gps);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Text frames carry the record id and version in the frame header rather than the XML.
        /// Both are passed through so each TextPrintData keeps the numbering of its source record.
        /// </summary>
        private void ProcessTextFrame(XAVLUData frameData)
        {
            // Exact namespace match; frames with any other namespace are ignored.
            if (frameData.DataNamespace == "http://schemas.example/xsd/swd/avlu/devices/PutTextData.xsd")
            {
                //deserializacja
                Obvetor.AVLUniversal.XsdModel.Text.AVLUData txtData = XMLSerializationUtility.DeserializeObject<Obvetor.AVLUniversal.XsdModel.Text.AVLUData>(frameData.XmlData);

                // Every Text capability receives a separate TextPrintData. A missing or unmapped
                // priority is passed as null.
                if (txtData != null)
                {
                    foreach (AbstractText txtDataCap in CapabilityList.Where(o => o.Kind == DeviceCapabilityKind.Text))
                    {
                        //utworzenie obiektu przechowującego dane
                        TextPrintData text = new TextPrintData(frameData.RecordID,
                                                               frameData.RecordVersion,
                                                               dbAccess.GetBusinessTime(), //czas zarejestrowania danych w bazie danych
                                                               txtData.AquireTime,
                                                               txtData.TextTitle,
                                                               txtData.TextValue,
                                                               txtData.TextPriority.HasValue ? ConvertTextPriority(txtData.TextPriority.Value) : null,
                                                               txtData.DevSpecyfic != null && txtData.DevSpecyfic.Any != null ? txtData.DevSpecyfic.Any.InnerXml : null);

                        //wysłanie danych
                        txtDataCap.RefreshTextData(text);
                    }
                }
            }
        }

        /// <summary>
        /// Status data is broadcast to every Status capability. An absent or unmapped event arrives
        /// as null rather than blocking the update, unlike the GPS path, which drops an unmapped
        /// validity.
        /// </summary>
        private void ProcessStatusFrame(XAVLUData frameData)
        {
            // Exact namespace match; frames with any other namespace are ignored.
            if (frameData.DataNamespace == "http://schemas.example/xsd/swd/avlu/devices/StatusData.xsd")
            {
                //deserializacja
                Obvetor.AVLUniversal.XsdModel.Status.AVLUData statusData = XMLSerializationUtility.DeserializeObject<Obvetor.AVLUniversal.XsdModel.Status.AVLUData>(frameData.XmlData);

                if (statusData != null)
                {
                    foreach (AbstractStatus statusCap in CapabilityList.Where(o => o.Kind == DeviceCapabilityKind.Status))
                    {
                        //utworzenie obiektu przechowujacego dane
                        StatusData status = new StatusData(dbAccess.GetBusinessTime(), //czas zarejestrowania danych w bazie danych
                                                           statusData.AquireTime,
                                                           ConvertStatusEvent(statusData.StatusEvent),
                                                           statusData.StatusText,
                                                           statusData.DevSpecyfic != null && statusData.DevSpecyfic.Any != null ? statusData.DevSpecyfic.Any.InnerXml : null);

                        //wysłanie danych
                        statusCap.RefreshStatusData(status);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, each port entry reaches at most one capability: the first
        /// IOPort capability whose IOPortId equals the entry's id.
        /// </summary>
        private void ProcessIODataFrame(XAVLUData frameData)
        {
            if (frameData.DataNamespace == "http://schemas.example/xsd/swd/avlu/devices/IOPortData.xsd")
            {
                //deserializacja
                Obvetor.AVLUniversal.XsdModel.IOPort.AVLUData ioportData = XMLSerializationUtility.DeserializeObject<Obvetor.AVLUniversal.XsdModel.IOPort.AVLUData>(frameData.XmlData);

                // Both the document and its PortData list must be present; an empty list does
                // nothing.
                if (ioportData != null && ioportData.PortData != null)
                {
                    // For example, entries with Io_id "3" and "" look up ports 3 and 0. An empty
                    // id maps to 0, so it only lands on a capability configured with IOPortId 0. A
                    // non-numeric id makes long.Parse throw, which stops the remaining entries.
                    foreach (IoPortDataType ioport in ioportData.PortData)
                    {
                        //zamiana typu
                        long avluDataIOPortId = string.IsNullOrEmpty(ioport.Io_id) ? 0 : long.Parse(ioport.Io_id);

                        //wybranie elementu niosącego odpowiednie dane
                        IDeviceCapability dev = CapabilityList.FirstOrDefault(o => o.Kind == DeviceCapabilityKind.IOPort && (o as AbstractIOPort).IOPortId.HasValue && (o as AbstractIOPort).IOPortId.Value == avluDataIOPortId);

                        // Entries with no matching capability are skipped. The device-specific XML
                        // comes from the whole document rather than the entry, so every port in
                        // one frame gets the same value. When it is absent, the value is an empty
                        // string rather than null as in the other handlers.
                        if (dev != null)
                        {
                            // The data is pushed before AutoRefreshMode is assigned, so the
                            // capability receives the new value while still holding its previous
                            // mode.
                            IOPortDataPSP ioPortDataPSP = new IOPortDataPSP(dbAccess.GetBusinessTime(),  //czas zarejestrowania danych w bazie danych
                                                                            ioport.AquireTime,
                                                                            IOPortModifyStatus.Unknown, //informacja o tym, iż dane nie mają odzwierciedlenia w żadnej wewnętrznej stukturze
                                                                            avluDataIOPortId,
                                                                            ioport.Value,
                                                                            ioportData.DevSpec != null && ioportData.DevSpec.Any != null ? ioportData.DevSpec.Any.InnerXml : string.Empty);

                            (dev as AbstractIOPort).RefreshIOPortData(ioPortDataPSP);
                            (dev as AbstractIOPort).AutoRefreshMode = ioportData.RefreshMode.HasValue ? ConvertAutoRefreshMode(ioportData.RefreshMode.Value) : Obvetor.Devices.Enums.DeviceAutoRefreshMode.Unknown;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the device-layer status to the wire model by matching names. Any other value
        /// returns null, which makes MakeRequest skip Save and return -1. For example, a request
        /// whose Status is New maps to New, passes the HasValue check and is saved.
        /// </summary>
        private Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind? ConvertRequestStatus(Obvetor.Devices.Enums.RequestStatusKind requestStatus)
        {
            switch (requestStatus)
            {
                case Obvetor.Devices.Enums.RequestStatusKind.Cancelled:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Cancelled;
                case Obvetor.Devices.Enums.RequestStatusKind.Handled:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Handled;
                case Obvetor.Devices.Enums.RequestStatusKind.Send:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Send;
                case Obvetor.Devices.Enums.RequestStatusKind.New:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.New;
                case Obvetor.Devices.Enums.RequestStatusKind.Pending:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Pending;
                case Obvetor.Devices.Enums.RequestStatusKind.Timeout:
                    return Obvetor.AVLUniversal.DataModel.RequestModel.RequestStatusKind.Timeout;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null for values outside the seven listed, and ProcessGpsFrame then sends no
        /// position. Unknown itself maps to Unknown and is therefore accepted.
        /// </summary>
        private GpsValidity? ConvertGpsValidity(GpsValidityEnum validity)
        {
            switch (validity)
            {
                case GpsValidityEnum.Fix3D:
                    return GpsValidity.Fix3D;
                case GpsValidityEnum.Fix2D:
                    return GpsValidity.Fix2D;
                case GpsValidityEnum.PropagateMode:
                    return GpsValidity.PropagateMode;
                case GpsValidityEnum.PositionHold:
                    return GpsValidity.PositionHold;
                case GpsValidityEnum.AquiringSatellites:
                    return GpsValidity.AquiringSatellites;
                case GpsValidityEnum.BadGeometry:
                    return GpsValidity.BadGeometry;
                case GpsValidityEnum.Unknown:
                    return GpsValidity.Unknown;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unlike the other converters this never returns null: any other mode falls back to
        /// Unknown.
        /// </summary>
        private Obvetor.Devices.Enums.DeviceAutoRefreshMode ConvertAutoRefreshMode(Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode refreshMode)
        {
            // For example, Other maps to Other, while a value not listed here becomes Unknown, the
            // same value callers use when RefreshMode is absent.
            switch (refreshMode)
            {
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.Disabled:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.Disabled;
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.PeriodBased:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.PeriodBased;
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.DistanceBased:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.DistanceBased;
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.PeriodDistanceBased:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.PeriodDistanceBased;
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.Other:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.Other;
                case Obvetor.AVLUniversal.XsdModel.Base.DeviceAutoRefreshMode.Unsuported:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.Unsuported;
                default:
                    return Obvetor.Devices.Enums.DeviceAutoRefreshMode.Unknown;
            }
        }

        /// <summary>
        /// Null for unlisted values stops the GPS position from being sent. Disconnected and
        /// ShortCircuit still map to values, so positions reported with those aerial states are
        /// passed on with that status.
        /// </summary>
        private GpsAerialStatus? ConvertGpsAerialStatus(GpsAerialStatusEnum aerialStatus)
        {
            switch (aerialStatus)
            {
                case GpsAerialStatusEnum.OK:
                    return GpsAerialStatus.OK;
                case GpsAerialStatusEnum.ShortCircuit:
                    return GpsAerialStatus.ShortCircuit;
                case GpsAerialStatusEnum.Disconnected:
                    return GpsAerialStatus.Disconnected;
                case GpsAerialStatusEnum.Unknown:
                    return GpsAerialStatus.Unknown;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts the upper-case wire names to the domain's Pascal-case values. Anything else
        /// gives null, which TextPrintData receives as a missing priority.
        /// </summary>
        private TextPriority? ConvertTextPriority(TextPriorityType textPriority)
        {
            switch (textPriority)
            {
                case TextPriorityType.HIGH:
                    return TextPriority.High;
                case TextPriorityType.MEDIUM:
                    return TextPriority.Medium;
                case TextPriorityType.LOW:
                    return TextPriority.Low;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Accepts a nullable event, so an absent element and an unlisted code both produce null.
        /// Only the eight listed codes map to a StatusValues member.
        /// </summary>
        private StatusValues? ConvertStatusEvent(StatusDataTypeStatusEvent? statusEvent)
        {
            if (!statusEvent.HasValue)
                return null;

            switch (statusEvent.Value)
            {
                case StatusDataTypeStatusEvent.EVENT_20:
                    return StatusValues.Event20;
                case StatusDataTypeStatusEvent.EVENT_22:
                    return StatusValues.Event22;
                case StatusDataTypeStatusEvent.EVENT_25:
                    return StatusValues.Event25;
                case StatusDataTypeStatusEvent.EVENT_27:
                    return StatusValues.Event27;
                case StatusDataTypeStatusEvent.EVENT_30:
                    return StatusValues.Event30;
                case StatusDataTypeStatusEvent.EVENT_40:
                    return StatusValues.Event40;
                case StatusDataTypeStatusEvent.EVENT_50:
                    return StatusValues.Event50;
                case StatusDataTypeStatusEvent.EVENT_LOCALIZED:
                    return StatusValues.EventLocalized;
                default:
                    return null;
            }
        }

        #endregion
    }
}
