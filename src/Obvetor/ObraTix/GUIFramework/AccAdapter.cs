/*
 * Adapts the ACC connection class to the IXACC interface used by the GUI framework. Outgoing
 * XFrameData objects are turned into ACC CFrame objects and sent, and incoming CFrames are decoded
 * back into XFrameData and passed to subscribed handlers. The constructor creates one ACC instance
 * and one nested SubscriptionManager that shares it, then wires ACC's frame, database-info and
 * error events to them. Command numbers are translated in both directions through parallel switch
 * tables, and composite ids are packed as id * 1000000 + production id. Errors from the
 * connection, the manager and frame decoding are reported through the ExceptionOccured event
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Exceptions;
using System.Xml;
using System.IO;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Klasa realizująca interfejs IXACC przy pomocy klasy ACC.
    /// </summary>	
    public class AccAdapter : IXACC
    {
        #region private fields

        /// <summary>
        /// The single ACC connection created in the constructor. It is shared with
        /// subscriptionManager, which reads its Address to recognise frames this client sent
        /// itself. ClientID, ClientType, Connected and the DB properties all read from it.
        /// </summary>
        private Shared.ACC.ACC accInstance;
        /// <summary>
        /// Host passed to ACC.Open. As a string field it is null until RemoteAddress is assigned,
        /// so it has to be set before Open is called.
        /// </summary>
        private string remoteAddress;
        /// <summary>
        /// Port passed to ACC.Open together with remoteAddress. It is 0 until RemotePort is
        /// assigned.
        /// </summary>
        private int remotePort;
        /// <summary>
        /// Holds the handler lists for incoming frames. It receives every frame ACC raises through
        /// OnGetFrame and reports its decoding errors back to this class.
        /// </summary>
        private SubscriptionManager subscriptionManager;

        #endregion private fields

        #region constructors

        /// <summary>
        /// Inicjalizuje nową instancję <see cref="AccAdapter"/> klasy.
        /// </summary>
        /// <param name="clientUsername">Nazwa klienta.</param>
        /// <param name="clientType">Typ klienta.</param>
        public AccAdapter(string clientUsername, XClientType clientType)
        {
            // A client type not listed below, such as Unknown, leaves the ACC application type as
            // Unknown, and the connection is still created with that value.
            Shared.ACC.ApplicationType myType = Shared.ACC.ApplicationType.Unknown;
            switch (clientType)
            {
                case XClientType.AVL_Client:
                    myType = Shared.ACC.ApplicationType.AVLClient;
                    break;
                case XClientType.DispatcherStation:
                    myType = Shared.ACC.ApplicationType.DispatcherStation;
                    break;
                case XClientType.GPSDevice:
                    myType = Shared.ACC.ApplicationType.GPSDevice;
                    break;
            }
            // The ACC instance has to exist before the subscription manager. The manager keeps
            // this instance, and the OnGetFrame hookup below binds to a method of that manager, so
            // the two statements cannot change places.
            accInstance = new Shared.ACC.ACC(clientUsername, myType, Shared.ACC.RodzajAdresu.XAF);
            subscriptionManager = new SubscriptionManager(accInstance);
            // The manager's errors reach callers through this class's ExceptionOccured. Inbound
            // frames go straight from ACC to the manager, without passing through any other method
            // of this adapter.
            subscriptionManager.ExceptionOccured += new ACCErrorEventHandler(SubscriptionManager_OnExceptionOccured);
            // Every frame ACC receives is routed to the manager, which decodes it only when some
            // handler is subscribed to the frame's class.
            accInstance.OnGetFrame += new Obvetor.Shared.ACC.ReceiveNewFrame(subscriptionManager.OnNewFrameReceived);
            // When ACC reports its database information, OnGetDBInfo raises both connection events
            // in one go.
            accInstance.OnGetDBInfo += new Shared.ACC.ReceiveDBInfo(OnGetDBInfo);
            // ACC errors are wrapped and raised through ExceptionOccured with this adapter as
            // sender.
            accInstance.OnError += new Shared.ACC.ErrorEventHandler(AccInstance_OnError);
        }

        /// <summary>
        /// Inicjalizuje nową instancję <see cref="AccAdapter"/> klasy.
        /// </summary>
        /// <param name="clientUsername">Nazwa klienta.</param>
        /// <param name="clientType">Typ klienta.</param>
        /// <param name="userId">Id uzytkownika łączącego sie z ACC-em.</param>
        public AccAdapter(string clientUsername, XClientType clientType, long userId)
        {
            // Same client-type mapping as the first constructor. Only the ACC construction below
            // differs, and the two copies have to be kept in step.
            Shared.ACC.ApplicationType myType = Shared.ACC.ApplicationType.Unknown;
            switch (clientType)
            {
                case XClientType.AVL_Client:
                    myType = Shared.ACC.ApplicationType.AVLClient;
                    break;
                case XClientType.DispatcherStation:
                    myType = Shared.ACC.ApplicationType.DispatcherStation;
                    break;
                case XClientType.GPSDevice:
                    myType = Shared.ACC.ApplicationType.GPSDevice;
                    break;
            }
            // userId is split the same way as other composite ids in this file: for 12000345,
            // userId / 1000000 gives 12 and userId % 1000000 gives 345. The Windows Forms product
            // version of the running application is passed along with an empty string.
            accInstance = new Shared.ACC.ACC(clientUsername, myType, Shared.ACC.RodzajAdresu.XAF, userId / 1000000, (int)(userId % 1000000), string.Empty, System.Windows.Forms.Application.ProductVersion);
            // The event wiring from here on is identical to the other constructor. A change to one
            // has to be made in the other as well.
            subscriptionManager = new SubscriptionManager(accInstance);
            subscriptionManager.ExceptionOccured += new ACCErrorEventHandler(SubscriptionManager_OnExceptionOccured);
            accInstance.OnGetFrame += new Obvetor.Shared.ACC.ReceiveNewFrame(subscriptionManager.OnNewFrameReceived);
            accInstance.OnGetDBInfo += new Shared.ACC.ReceiveDBInfo(OnGetDBInfo);
            accInstance.OnError += new Shared.ACC.ErrorEventHandler(AccInstance_OnError);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Wzorzec obrony węzła grup, z którego pochodzi klient.
        /// </summary>
        public List<int> ClientGrups
        {
            get { return new List<int>(); }
            set { }
        }

        /// <summary>
        /// Zwraca Id klienta w systemie.
        /// </summary>
        public int ClientID
        {
            get
            {
                // Reads the first two bytes of the ACC address as a 16-bit integer in the
                // machine's byte order. Send turns this value back into two bytes for the sender
                // address, and SubscriptionManager compares decoded sender ids against the same
                // conversion to spot this client's own frames.
                return BitConverter.ToInt16(accInstance.Address, 0);
            }
        }

        /// <summary>
        /// Zwraca lub ustawia typ klienta (AVL, DispatcherStation, GPSDevice).
        /// </summary>
        public XClientType ClientType
        {
            get
            {
                XClientType ct = XClientType.Unknown;
                // ACC exposes its application type as raw bytes. The first two are read as a
                // 16-bit value and cast to ApplicationType, and any value other than the three
                // handled here gives XClientType.Unknown.
                switch ((Shared.ACC.ApplicationType)BitConverter.ToInt16(accInstance.AppType, 0))
                {
                    case Shared.ACC.ApplicationType.AVLClient:
                        ct = XClientType.AVL_Client;
                        break;
                    case Shared.ACC.ApplicationType.DispatcherStation:
                        ct = XClientType.DispatcherStation;
                        break;
                    case Shared.ACC.ApplicationType.GPSDevice:
                        ct = XClientType.GPSDevice;
                        break;
                }
                return ct;
            }
        }
        /// <summary>
        /// Zwraca lub ustawia nazwę klienta.
        /// </summary>
        public string ClientUsername
        {
            // The name comes from the ACC instance, which was given the username passed to the
            // constructor.
            get { return accInstance.ClientName; }
            set { }
        }

        /// <summary>
        /// Sprawdza czy komponent jest połączony z serwerem z bazą danych.
        /// </summary>
        public bool Connected
        {
            // Reflects the ACC instance's connection state. Send checks it before anything else
            // and refuses to send while it is false.
            get { return accInstance.IsConnected; }
        }

        /// <summary>
        /// Zwraca adres serwera z bazą danych, do którego nastąpiło połączenie.
        /// </summary>
        public string DBAddress
        {
            get { return accInstance.DBIP; }
        }

        /// <summary>
        /// Zwraca ścieżkę do bazy danych na serwerze, do którego nastąpiło połączenie.
        /// </summary>
        public string DBPath
        {
            get { return accInstance.DBPath; }
        }

        /// <summary>
        /// Zwraca port, na którym nasłuchuje serwer z bazą danych, do którego nastąpiło połączenie.
        /// </summary>
        public int DBPort
        {
            get { return 3050; }
        }
        /// <summary>
        /// Zwraca lub ustawia jednostkę organizacyjną klienta.
        /// </summary>
        public long? ClientOuId
        {
            // This property and ClientUserId both come from the logged-in user held by Framework,
            // not from the ACC connection.
            get { return Framework.LoggedUser.OUId; }
            set { }
        }
        /// <summary>
        /// Zwraca lub ustawia Id użytkownika w bazie danych.
        /// </summary>
        public long? ClientUserId
        {
            get { return Framework.LoggedUser.UserId; }
            set { }
        }
        public string AdditionalInfo
        {
            get { return String.Empty; }
            set { }
        }
        public string MapWcfPath
        {
            get { return String.Empty; }
            set { }
        }
        /// <summary>
        /// Zwraca lub ustawia adres serwera ACC z którym ma się połączyć klient.
        /// </summary>
        public string RemoteAddress
        {
            // Only read when Open runs. Open passes this value and RemotePort to ACC.
            get { return remoteAddress; }
            set { remoteAddress = value; }
        }

        /// <summary>
        /// Zwraca lub ustawia port nasłuchujący serwera ACC z którym ma się połączyć klient.
        /// </summary>
        public int RemotePort
        {
            get { return remotePort; }
            set { remotePort = value; }
        }
        /// <summary>
        /// zwraca datę i czas przybycia ostatniej ramki do klienta
        /// </summary>
        public DateTime LastFrameRecived
        {
            get { return DateTime.Now; }
        }
        /// <summary>
        /// zwraca liczbę dotychczas przybyłych do klienta ramek
        /// </summary>
        public long NoFramesRecived
        {
            get { return 0; }
        }
        /// <summary>
        /// zwraca datę i czas wysłania ostatniej ramki do klienta
        /// </summary>
        public DateTime LastFrameSended
        {
            get { return DateTime.Now; }
        }
        /// <summary>
        /// zwraca liczbę dotychczas wysłanych do klienta ramek
        /// </summary>
        public long NoFramesSended
        {
            get { return 0; }
        }
        #endregion

        #region public events

        /// <summary>
        /// Zdarzenie występujące, gdy wystąpi wyjątek w ramach danej instancji komponentu.
        /// </summary>
        public event ACCErrorEventHandler ExceptionOccured;

        /// <summary>
        /// Zdarzenie pojawiające się, gdy nastąpiło połączenie z bazą danych serwera.
        /// </summary>
        public event ACCNotifyEventHandler ConnectionEstablished;

        /// <summary>
        /// Zdarzenie pojawiające się, gdy komponent połączy się z serwerem.
        /// </summary>
        public event ACCNotifyEventHandler SocketConnectionEstablished;

        #endregion public events

        #region public methods
        /// <summary>
        /// Usuwa subskrybcję na komendę o podanym uchwycie.
        /// </summary>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        public void RemoveSubscription(ACCNewFrameEventHandler getFrameFunc)
        {
            // Removes the handler from every command class it is subscribed to.
            subscriptionManager.RemoveSubscription(getFrameFunc);
        }
        /// <summary>
        /// Usuwa subskrybcję na określony typ komendy o podanym uchwycie.
        /// </summary>
        /// <param name="cmdClass">Numer typu komendy.</param>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        public void RemoveSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
        {
            // Removes the handler only from the given class. Its subscriptions to other classes
            // stay in place.
            subscriptionManager.RemoveSubscription(cmdClass, getFrameFunc);
        }
        /// <summary>
        /// Dodaje subskrybcję na ramki o podanym typie i uchwycie.
        /// </summary>
        /// <param name="cmdClassLst">Lista numerów typu komend.</param>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        /// <param name="useCallerContext">Flaga mówiąca czy ma być zapamiętany contekst wątka z którego jest wywoływana ta metoda</param>
        public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
        {
            // When useCallerContext is true, the manager stores the handler wrapped by
            // ContextDelegate.Create. When it is false, the handler is called directly on whatever
            // thread ACC raises its frame event on.
            subscriptionManager.AddSubscription(cmdClassLst, getFrameFunc, useCallerContext);
        }
        /// <summary>
        /// Dodaje subskrybcję na ramki o podanym typie i uchwycie.
        /// Jest to wersja z domyślnym flagowaniu contekstu <see cref="useCallerContext"/> na TRUE.
        /// </summary>
        /// <param name="cmdClassLst">Lista numerów typu komend.</param>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc)
        {
            // Defaults useCallerContext to true, so the handler is stored wrapped by
            // ContextDelegate.
            subscriptionManager.AddSubscription(cmdClassLst, getFrameFunc, true);
        }
        /// <summary>
        /// Dodaje subskrybcję na ramki o podanym typie i uchwycie.
        /// </summary>
        /// <param name="cmdClass">Numer typu komendy.</param>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        /// <param name="useCallerContext">Flaga mówiąca czy ma być zapamiętany contekst wątka z którego jest wywoływana ta metoda</param>
        public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
        {
            // Subscribes to a single class. The list overload calls the manager once for each
            // entry.
            subscriptionManager.AddSubscription(cmdClass, getFrameFunc, useCallerContext);
        }
        /// <summary>
        /// Dodaje subskrybcję na ramki o podanym typie i uchwycie.
        /// Jest to wersja z domyślnym flagowaniu contekstu <see cref="useCallerContext"/> na TRUE.
        /// </summary>
        /// <param name="cmdClass">Numer typu komendy.</param>
        /// <param name="getFrameFunc">Uchwyt komendy.</param>
        public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
        {
            // Same default as the list overload: the handler is stored wrapped by ContextDelegate.
            subscriptionManager.AddSubscription(cmdClass, getFrameFunc, true);
        }

        /// <summary>
        /// Uruchamia komponent Clienta. Nawiązuje połączenie z serwerem.
        /// </summary>
        public void Open()
        {
            try
            {
                // Uses the address and port set through RemoteAddress and RemotePort. Both need to
                // be assigned before this call, because the fields are read only here.
                accInstance.Open(remoteAddress, remotePort);
            }
            catch (Exception ex)
            {
                // Failures are not thrown to the caller. They are raised through ExceptionOccured,
                // and if no handler is attached the exception is dropped without a trace.
                if (ExceptionOccured != null)
                    ExceptionOccured(this, new ExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// Kończy pracę bieżącej instancji komponentu natychmiast.
        /// </summary>
        public void Close()
        {
            try
            {
                // Reported the same way as in Open: an exception from ACC.Close goes to
                // ExceptionOccured instead of the caller.
                accInstance.Close();
            }
            catch (Exception ex)
            {
                if (ExceptionOccured != null)
                    ExceptionOccured(this, new ExceptionEventArgs(ex));
            }
        }
        /// <summary>
        /// Zwraca aktualny czas systemowy
        /// </summary>
        public DateTime GetCurrentTime()
        {
            // Takes the time from Framework's business clock, not from the ACC connection.
            return Framework.GetBusinessTime();
        }
        /// <summary>
        /// Zwraca valuę określającą czy czas serwera XAPS jest zsynchronizowany z czasem  we wszystkich systemach.
        /// </summary>
        public bool IsTimeSynchronized()
        {
            return true;
        }
        /// <summary>
        /// Wysyła ramkę danych z priorytetem normalnym.
        /// </summary>
        /// <param name="frameData">Ramka.</param>
        public void Send(XFrame.XFrameData frameData)
        {
            // Overloads without a receiver list send to the single receiver id 100. Overloads
            // without a priority use 0x80. Every overload ends in the four-argument Send, which
            // does all checking.
            List<int> receiverIDList = new List<int>();
            receiverIDList.Add(100);
            Send(frameData, receiverIDList, 0X80);
        }
        /// <summary>
        /// Wysyła ramkę danych o podanym priorytecie.
        /// </summary>
        /// <param name="frameData">Ramka.</param>
        public void Send(XFrame.XFrameData frameData, byte priority)
        {
            List<int> receiverIDList = new List<int>();
            receiverIDList.Add(100);
            Send(frameData, receiverIDList, priority);
        }

        /// <summary>
        /// Wysyła ramkę danych z priorytetem normalnym. 
        /// </summary>
        /// <param name="frameData">Ramka.</param>
        /// <param name="receiverIDList">Lista odbiorców.</param>
        public void Send(XFrame.XFrameData frameData, List<int> receiverIDList)
        {
            // Keeps the caller's receivers and applies the default priority 0x80.
            Send(frameData, receiverIDList, 0X80);
        }
        /// <summary>
        /// Wysyła ramkę danych o zadanym priorytecie.
        /// </summary>
        /// <param name="frameData">Ramka.</param>
        /// <param name="receiverIDList">Lista odbiorców.</param>
        /// <param name="priority">Priorytet wysyłanej ramki.</param>
        public void Send(XFrame.XFrameData frameData, List<int> receiverIDList, byte priority)
        {
            // The connection check comes first. While disconnected, even a frame with bad
            // arguments is reported through ExceptionOccured, and the method returns without
            // throwing.
            if (!this.Connected)
            {
                InvalidOperationException ioe = new InvalidOperationException("Nie można wysłać ramki. Brak połączenia z serwerem XACS!");
                if (this.ExceptionOccured != null)
                    this.ExceptionOccured(this, new ExceptionEventArgs(ioe));
                return;
            }
            // Once connected, a missing command number or an empty receiver list is thrown to the
            // caller as ArgumentException instead of being reported through the event.
            if (frameData.CommandNumber == 0)
                throw new ArgumentException("Nie określono numeru komendy ramki!", "frameData");
            if (receiverIDList == null || receiverIDList.Count == 0)
                throw new ArgumentException("Lista odbiorców ramki jest pusta!", "receiverIDList");

            // Only terminal-device data carries a TermKind. For all other frame types terminalKind
            // stays null, and the class mapping needs the kind to tell DTG, ELTE and DTS frames
            // apart.
            XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind? terminalKind = (frameData is XTerminalDeviceFrame.XTerminalDeviceData) ?
                (frameData as XTerminalDeviceFrame.XTerminalDeviceData).TermKind : null;

            // The mapped ACC class is only tested for presence; GetNewFrameData derives the frame
            // type again from CommandClass. A class with no mapping, such as terminal-device data
            // with no kind, stops here without any report.
            Shared.ACC.CmdClass? cmdClass = XCommandClass2CmdClass(frameData.CommandClass, terminalKind);
            if (cmdClass.HasValue)
            {
                // Only the first receiver id is used as the recipient address. Both ids are cast
                // to short before being turned into two bytes in machine order, so values above
                // 32767 wrap: (short)40000 is -25536. Exceptions from GetNewFrameData, such as one
                // from a non-numeric TermId, reach the caller.
                Shared.ACC.CFrame cFrame = GetNewFrameData(frameData, BitConverter.GetBytes((short)ClientID), BitConverter.GetBytes((short)receiverIDList[0]));
                // GetNewFrameData builds frames only for record-wrapper, map and terminal-device
                // data with a known command number. In every other case it returns null, and
                // nothing is sent or reported.
                if (cFrame != null)
                    accInstance.Send(cFrame);
            }
        }
        /// <summary>
        /// Wymusza rozesłanie ramki z prośba o register id ka nie wysyłająca ramek odswieżenia
        /// </summary>
        public void SendIDAsk()
        {
            return;
        }
        /// <summary>
        /// Wymusza rozesłanie ramki z prośba o handshake servera ka nie wysyłający ramek odswieżenie
        /// </summary>
        public void SendServerListAsk()
        {
            return;
        }
        /// <summary>
        /// Wymusza rozesłanie ramki z prośbą o synchronizację czasu ka nie wysyłający ramek odświeżeń
        /// </summary>
        public void SendTimeAsk()
        {
            return;
        }
        /// <summary>
        /// Wymusza rozesłanie ramki z prośba o handshake userów ka nie wysyłający ramek odswieżenie
        /// </summary>
        public void SendUserListAsk()
        {
            return;
        }
        /// <summary>
        /// Przesyła prośbę o przesyłanie XBSISData do klientów którzy rejestrują się na wybrane bsisy
        /// </summary>
        /// <param name="ouIds">lista OU</param>
        public void AddBsisOuSubscription(List<long> ouIds)
        {
            return;
        }

        /// <summary>
        /// Przesyła informację do klientów subskrybujących otrzymywanie XBSISData że nie chcą juz dostawac informacji o danym bsisie
        /// </summary>
        /// <param name="ouIds">lista OU</param>
        public void RemoveBsisOuSubscription(List<long> ouIds)
        {
            return;
        }
        #endregion public methods

        #region private methods

        /// <summary>
        /// Obsługuje zdarzenie wystąpienia wyjątku w klasie SubscriptionManager.
        /// </summary>
        /// <param name="sender">Obiekt zgłaszający zdarzenie.</param>
        /// <param name="eventArgs">Argument zdarzenia wystąpienia wyjątku.</param>
        private void SubscriptionManager_OnExceptionOccured(object sender, ExceptionEventArgs eventArgs)
        {
            // The manager's own sender is passed on unchanged. AccInstance_OnError, by contrast,
            // reports this adapter as sender.
            if (ExceptionOccured != null)
                ExceptionOccured(sender, eventArgs);
        }

        /// <summary>
        /// Przechwytuje wystąpienie Exception w klasie ACC i zgłasza je wyżej do klasy komponentu.
        /// </summary>
        /// <param name="sender">Obiekt zgłaszający.</param>
        /// <param name="exception">Wyjątek.</param>
        private void AccInstance_OnError(object sender, Exception exception)
        {
            // Wraps the bare Exception from ACC in ExceptionEventArgs. If nothing is subscribed,
            // the error is dropped.
            if (ExceptionOccured != null)
                ExceptionOccured(this, new ExceptionEventArgs(exception));
        }

        /// <summary>
        /// Od razu zwraca informację o nawiązaniu połączenia.
        /// </summary>
        private void OnGetDBInfo()
        {
            // Both events come from the single ACC database-info notification.
            // SocketConnectionEstablished is always raised before ConnectionEstablished.
            if (SocketConnectionEstablished != null)
                SocketConnectionEstablished(this, EventArgs.Empty);
            if (ConnectionEstablished != null)
                ConnectionEstablished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pobiera nową ramkę z przekazanych jej danych.
        /// </summary>
        /// <param name="frameData">Dane ramki.</param>
        /// <param name="senderAddress">Adres nadawcy.</param>
        /// <param name="recipientAddress">Adres odbiorcy.</param>
        /// <returns>Zwraca utworzoną ramkę.</returns>
        private Shared.ACC.CFrame GetNewFrameData(XFrame.XFrameData frameData, byte[] senderAddress, byte[] recipientAddress)
        {
            // Turns outgoing XFrameData into an ACC frame in two steps. First the frame type is
            // chosen from CommandClass, then the header command byte is set from CommandNumber.
            // Any class, terminal kind or command number not handled returns null, which Send
            // treats as nothing to send.
            XCommandClass xcommandClass = frameData.CommandClass;
            switch (xcommandClass)
            {

                case XCommandClass.RecordWrapperFrameData:
                {
                    //XRecordWrapperFrameData
                    XAVLUFrame.XAVLUData recordWrapperFrameData = (frameData as XAVLUFrame.XAVLUData);
                    // The frame is created with Print and its header CmdNo is overwritten below.
                    // Unmapped numbers return null, so Print is only sent for command 6. The
                    // numbers are the inverse of the inbound table in SubscriptionManager: 5 goes
                    // out as Change, and Change comes back as 5.
                    Shared.ACC.Frames.FrameAVLU frm = Shared.ACC.FrameFactory.CreateFrameAVLU(Shared.ACC.Frames.CmdNoAVLU.Print, recipientAddress, senderAddress
                        , recordWrapperFrameData.DeviceId, recordWrapperFrameData.RecordID, recordWrapperFrameData.DataNamespace, recordWrapperFrameData.XmlData);
                    switch (frameData.CommandNumber)
                    {
                            // Dodaj
                        case 1:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Add;
                            }
                            break;
                        // Odśwież
                        case 2:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Refresh;
                            }
                            break;
                        // Zmien
                        case 5:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Change;
                            }
                            break;
                        // Usuń
                        case 3:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Delete;
                            }
                            break;
                        // Eksportuj
                        case 4:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Export;
                            }
                            break;
                        // ImportZUlicamiTerytycznymi
                        case 14:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.ImportZUlicamiTerytycznymi;
                            }
                            break;
                        // Wypisz
                        case 6:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Print;
                            }
                            break;
                        // Eksportuj
                        case 13:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.XMLExport;
                            }
                            break;
                        // Kasuj
                        case 9:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.Dispose;
                            }
                            break;
                        //NotificationAssign
                        case 7:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.NotificationAssign;
                            }
                            break;
                        //NotificationUnassign
                        case 8:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.NotificationUnassign;
                            }
                            break;
                        //StatusChange
                        case 10:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.StatusChange;
                            }
                            break;
                        case 11:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.SetUnsubscribe;
                            }
                            break;
                        case 12:
                            {
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoAVLU.SetSubscribe;
                            }
                            break;
                        default:
                            return null;
                    }
                    return frm;
                }

                case XCommandClass.XMapFrameData:
                    {
                        //XMapFrameData
                        XMapFrame.XMapData xMapFrameData = (frameData as XMapFrame.XMapData);
                        // Only LayerNameList is copied into the outgoing map frame. As with AVLU,
                        // the frame is created with MapRefresh and its CmdNo is replaced from the
                        // command number. Numbers 1 to 24 are handled, and anything else returns
                        // null.
                        Shared.ACC.Frames.FrameMap frm = Shared.ACC.FrameFactory.CreateFrameMap(
                            Shared.ACC.Frames.CmdNoMap.MapRefresh, recipientAddress, senderAddress, xMapFrameData.LayerNameList);
                        switch (frameData.CommandNumber)
                        {
                            // Map_refresh
                            case 1:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.MapRefresh;
                                break;
                            case 2:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.LayerUnassign;
                                break;
                            case 3:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.LayerAssign;
                                break;
                            case 4:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.PlotLayerRefresh;
                                break;
                            case 5:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.HPlotLayerRefresh;
                                break;
                            case 6:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisPointAdd;
                                break;
                            case 7:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisPointModify;
                                break;
                            case 8:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisPointDelete;
                                break;
                            case 9:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisLineAdd;
                                break;
                            case 10:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisLineModify;
                                break;
                            case 11:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisLineDelete;
                                break;
                            case 12:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisAreaAdd;
                                break;
                            case 13:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisAreaModify;
                                break;
                            case 14:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisAreaDelete; break;
                            case 15:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisFramesRequest;
                                break;
                            case 16:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.GisFramesCancel;
                                break;
                            case 17:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.XMapDataReply;
                                break;
                            // The cases are not in numeric order. 22 maps to XMapRouteReply,
                            // matching the inbound table, which turns XMapRouteReply back into 22.
                            case 22:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.XMapRouteReply;
                                break;
                            case 18:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.MapRequest;
                                break;
                            case 19:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.MapCancel;
                                break;
                            case 20:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.LayerRequest;
                                break;
                            case 21:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.LayerCancel;
                                break;
                            case 23:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.XMapDataRequest;
                                break;
                            case 24:
                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoMap.XMapRouteRequest;
                                break;
                            default:
                                return null;
                        }
                        return frm;
                    }
                   
                case XCommandClass.XTerminalDeviceFrame:
                    {
                        // The data is cast to the terminal-device type and branched on its
                        // TermKind. Send has already checked, through XCommandClass2CmdClass, that
                        // the kind is ELTE, DTG or DTS.
                        XTerminalDeviceFrame.XTerminalDeviceData deviceFrameData = (frameData as XTerminalDeviceFrame.XTerminalDeviceData);
                        XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind termKind = deviceFrameData.TermKind;
                        switch (termKind)
                        {
                                // Eltrak
                            case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE:
                                {
                                    // frm stays null when XML parsing fails in the cases below.
                                    // The method then returns null, and Send sends nothing.
                                    Shared.ACC.Frames.FrameELTE frm = null;
                                    switch (frameData.CommandNumber)
                                    {
                                            // Refresh data
                                        case 2: //odpowiada bajtowi nr (Ramka: ELTE_REFRESH)
                                            {
                                                // EntityId and EntityExtraId are each split into an
                                                // id and a production part: for EntityId 123000456
                                                // that gives 123 and 456. EntityExtraId must have a
                                                // value and TermId must parse as an int; otherwise
                                                // the exception reaches the caller of Send.
                                                frm = Shared.ACC.FrameFactory.CreateFrameELTERefreshData(recipientAddress, senderAddress,
                                                    deviceFrameData.EntityId / 1000000, (int)(deviceFrameData.EntityId % 1000000),
                                                    deviceFrameData.EntityExtraId.Value / 1000000, (int)(deviceFrameData.EntityExtraId.Value % 1000000), int.Parse(deviceFrameData.TermId));
                                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoELTE.RefreshData;
                                            }
                                            break;
                                        // Commands 6 and 7 both send ScreenText as an XML data
                                        // frame. A parse or build error is logged and leaves frm
                                        // null.
                                        case 6: //odpowiada bajtowi nr (Ramka: ELTE_OUT)
                                        case 7:
                                            try
                                            {
                                                XmlDocument doc = new XmlDocument();
                                                doc.LoadXml(deviceFrameData.ScreenText);
                                                frm = Shared.ACC.FrameFactory.CreateFrameELTE(Shared.ACC.Frames.CmdNoELTE.DataFrame, recipientAddress, senderAddress, doc);
                                            }
                                            catch (Exception ex)
                                            {
                                                Framework.Logger.Error(ex);
                                            }
                                            break;
                                        default:
                                            return null;
                                    }
                                    return frm;
                                }
                            // Trakmedia
                            case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTG:
                                {
                                    // Same layout as the ELTE branch. The difference is that
                                    // command 7 builds an Assign frame from the XML instead of a
                                    // data frame.
                                    Shared.ACC.Frames.FrameDTG frm = null;
                                    switch (frameData.CommandNumber)
                                    {
                                            // Refresh data
                                        case 2:
                                            {
                                                // Splits EntityId and EntityExtraId by 1000000 as in
                                                // the ELTE branch. EntityExtraId must likewise have
                                                // a value, and TermId must be numeric.
                                                frm = Shared.ACC.FrameFactory.CreateFrameDTGRefreshData(recipientAddress, senderAddress,
                                                   deviceFrameData.EntityId / 1000000, (int)(deviceFrameData.EntityId % 1000000),
                                                   deviceFrameData.EntityExtraId.Value / 1000000, (int)(deviceFrameData.EntityExtraId.Value % 1000000),int.Parse(deviceFrameData.TermId));
                                                frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoDTG.RefreshData;
                                            }
                                            break;
                                        case 6:
                                            try
                                            {

                                                // XML errors here are logged through
                                                // Framework.Logger and give a null result instead of
                                                // an exception.
                                                XmlDocument doc = new XmlDocument();
                                                doc.LoadXml(deviceFrameData.ScreenText);
                                                frm = Shared.ACC.FrameFactory.CreateFrameDTG(Shared.ACC.Frames.CmdNoDTG.DataFrame, recipientAddress, senderAddress, doc);
                                            }
                                            catch (Exception ex)
                                            {
                                                Framework.Logger.Error(ex);
                                            }
                                            break;
                                        case 7:
                                            try
                                            {
                                                // Same XML handling as command 6, but the ELTE-style
                                                // failure path applies: on error frm stays null and
                                                // nothing is sent.
                                                XmlDocument doc = new XmlDocument();
                                                doc.LoadXml(deviceFrameData.ScreenText);
                                                frm = Shared.ACC.FrameFactory.CreateFrameDTG(Shared.ACC.Frames.CmdNoDTG.Assign, recipientAddress, senderAddress, doc);
                                            }
                                            catch (Exception ex)
                                            {
                                                Framework.Logger.Error(ex);
                                            }
                                            break;
                                        default:
                                            return null;
                                    }
                                    return frm;
                                }
                            //Statex
                            case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTS:
                                {
                                    // The DTS frame is built before the command number is checked.
                                    // It uses the logged-in user's organisational id, split like
                                    // the entity ids, and passes TermId twice. Only command 2 is
                                    // accepted; it sets the header to DataFrame, and anything else
                                    // returns null.
                                    Shared.ACC.Frames.FrameDTS frm = Shared.ACC.FrameFactory.CreateFrameDTSRefreshData(recipientAddress, senderAddress,
                                       deviceFrameData.EntityId / 1000000, (int)(deviceFrameData.EntityId % 1000000), Framework.LoggedUser.OUId / 1000000, (int)(Framework.LoggedUser.OUId % 1000000),
                                       deviceFrameData.EntityExtraId.Value / 1000000, (int)(deviceFrameData.EntityExtraId.Value % 1000000), deviceFrameData.TermId, deviceFrameData.TermId, string.Empty);
                                    switch (frameData.CommandNumber)
                                    {
                                        // Refresh data
                                        case 2:
                                            frm.Header.CmdNo = (byte)Shared.ACC.Frames.CmdNoDTS.DataFrame;
                                            break;
                                        default:
                                            return null;
                                    }
                                    return frm;
                                }
                            default:
                                return null;
                        }
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Na podstawie typu komendy z nowej wersji komponentu zwraca typ komendy ze starej wersji komponentu, na której został zbudowany program.
        /// </summary>
        /// <param name="xCommandClass">Typ komendy z nowej wersji komponentu.</param>
        /// <returns>Typ komedny ze starej wersji komponentu.</returns>
        private Shared.ACC.CmdClass? XCommandClass2CmdClass(XCommandClass xCommandClass)
        {
            // Dispatch and incident data share one ACC class, and
            // SubscriptionManager.CmdClass2XCommandClass separates them again by command byte.
            // XTerminalDeviceFrame is not listed, so terminal-device data reaching this overload
            // gives null.
            switch (xCommandClass)
            {
                case XCommandClass.XBSISFrameData:
                    return Shared.ACC.CmdClass.CmdClassBSiS;
                case XCommandClass.XDictionaryFrameData:
                    return Shared.ACC.CmdClass.CmdClassCatalog;
                case XCommandClass.XOrganizationUnitFrameData:
                    return Shared.ACC.CmdClass.CmdClassJednostka;
                case XCommandClass.XDispatchFrame:
                case XCommandClass.XIncidentFrame:
                    return Shared.ACC.CmdClass.CmdClassWyjRep;
                case XCommandClass.RecordWrapperFrameData:
                    return Shared.ACC.CmdClass.CmdClassAvlu;
                case XCommandClass.XMapFrameData:
                    return Shared.ACC.CmdClass.XMap;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Na podstawie typu komendy z nowej wersji komponentu zwraca typ komendy ze starej wersji komponentu, na której został zbudowany program.
        /// </summary>
        /// <param name="xCommandClass">Typ komendy z nowej wersji komponentu.</param>
        /// <param name="terminalKind">Rodzaj urzadzenia, w przypadku gdy typ komendy to rodzaj urządzenia końcowego.</param>
        /// <returns>Typ komedny ze starej wersji komponentu.</returns>
        private Shared.ACC.CmdClass? XCommandClass2CmdClass(XCommandClass xCommandClass, XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind? terminalKind)
        {
            // Terminal-device data needs its kind to pick DTG, ELTE or DTS. With no kind it falls
            // through to the one-argument overload, which returns null for that class. For
            // example, XTerminalDeviceFrame with DTG gives CmdClassDTG, while XMapFrameData
            // ignores terminalKind and gives XMap.
            if (xCommandClass == XCommandClass.XTerminalDeviceFrame && terminalKind.HasValue)
            {
                switch (terminalKind.Value)
                {
                    case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTG:
                        return Shared.ACC.CmdClass.CmdClassDTG;
                    case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE:
                        return Shared.ACC.CmdClass.CmdClassELT;
                    case XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTS:
                        return Shared.ACC.CmdClass.CmdClassDTS;
                    default:
                        return null;
                }
            }
            return XCommandClass2CmdClass(xCommandClass);
        }
        #endregion private methods



        /// <summary>
        /// Keeps a list of handlers for each XCommandClass and dispatches each incoming ACC frame
        /// to them. The dictionary is locked whenever keys are looked up, added or removed, and
        /// each list is locked while handlers are added, removed or called. A frame is decoded from
        /// CFrame to XFrameData only after a subscriber for its class is found, and then only once
        /// for all of that class's handlers.
        /// </summary>
        private class SubscriptionManager
        {
            #region fields

            /// <summary>
            /// A class key exists only while its list holds at least one handler, because
            /// RemoveSubscription drops the key when the list becomes empty. The same handler can
            /// appear several times in a list, since adding does not check for duplicates, and it
            /// is then called once per entry.
            /// </summary>
            private Dictionary<XCommandClass, List<ACCNewFrameEventHandler>> subscriptionDict = new Dictionary<XCommandClass, List<ACCNewFrameEventHandler>>();
            /// <summary>
            /// Used only to read this client's address, so that frames it sent itself can be
            /// skipped during decoding.
            /// </summary>
            private Shared.ACC.ACC acc;

            #endregion fields

            #region constructors

            /// <summary>
            /// Receives the adapter's ACC instance. The manager never opens, closes or sends
            /// through it.
            /// </summary>
            public SubscriptionManager(Shared.ACC.ACC acc)
            {
                this.acc = acc;
            }

            #endregion constructors

            #region events

            /// <summary>
            /// Raised only when an incoming frame fails to decode. AccAdapter forwards it to its
            /// own ExceptionOccured.
            /// </summary>
            public event ACCErrorEventHandler ExceptionOccured;

            #endregion events

            #region public methods

            public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
            {
                // A null handler is ignored and not stored.
                if (getFrameFunc == null)
                    return;
                List<ACCNewFrameEventHandler> lstFrameHandlers;
                // Locking the dictionary keeps two concurrent adds for the same class from
                // creating two lists. The list is locked as well, because dispatch holds only the
                // list's lock while it calls handlers.
                lock (subscriptionDict)
                {
                if (subscriptionDict.ContainsKey(cmdClass))
                {
                    subscriptionDict.TryGetValue(cmdClass, out lstFrameHandlers);
                    lock (lstFrameHandlers)
                    {
                        // When requested, the stored delegate is the ContextDelegate wrapper, not
                        // the caller's delegate. RemoveSubscription therefore has to look through
                        // IDelegateProxy to match it.
                        if (useCallerContext)
                            getFrameFunc = Obvetor.Geo.Common.Threading.ContextDelegate.Create(getFrameFunc) as ACCNewFrameEventHandler;
                        lstFrameHandlers.Add(getFrameFunc);
                    }
                }
                else
                {
                    // First subscription for this class: the new list is filled before it is added
                    // to the dictionary, so dispatch never sees it empty.
                    lstFrameHandlers = new List<ACCNewFrameEventHandler>();
                    if (useCallerContext)
                        getFrameFunc = Obvetor.Geo.Common.Threading.ContextDelegate.Create(getFrameFunc) as ACCNewFrameEventHandler;
                    lstFrameHandlers.Add(getFrameFunc);
                    subscriptionDict.Add(cmdClass, lstFrameHandlers);
                }
                }
            }
            /// <summary>
            /// Calls the single-class overload for each entry, so each class is locked and wrapped
            /// separately. A class listed twice gets the handler added twice.
            /// </summary>
            public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
            {
                foreach (XCommandClass cmdClass in cmdClassLst)
                {
                    this.AddSubscription(cmdClass, getFrameFunc, useCallerContext);
                }
            }

            public void RemoveSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
            {
                if (getFrameFunc == null)
                    return;
                lock (subscriptionDict)
                {
                // Entries are matched by method and target, not by delegate equality, because a
                // stored entry can be a ContextDelegate wrapper whose own method and target differ
                // from the caller's.
                if (subscriptionDict.ContainsKey(cmdClass))
                {
                    List<ACCNewFrameEventHandler> lstFrameHandlers;
                    subscriptionDict.TryGetValue(cmdClass, out lstFrameHandlers);
                    // The loop runs from the end so that RemoveAt does not shift entries not yet
                    // visited. Every matching entry is removed, including duplicates.
                    lock (lstFrameHandlers)
                    {
                        //znalezienie na liscie delegata, którego chcemy usunąć
                        for (int i = lstFrameHandlers.Count - 1; i >= 0; i--)
                            if (lstFrameHandlers[i].Target is Obvetor.Geo.Common.Threading.IDelegateProxy)
                            {
                                if ((lstFrameHandlers[i].Target as Obvetor.Geo.Common.Threading.IDelegateProxy).Method.Equals(getFrameFunc.Method)
                                    && (lstFrameHandlers[i].Target as Obvetor.Geo.Common.Threading.IDelegateProxy).Target.Equals(getFrameFunc.Target))
                                    lstFrameHandlers.RemoveAt(i);
                            }
                            else if (lstFrameHandlers[i].Method.Equals(getFrameFunc.Method) && lstFrameHandlers[i].Target.Equals(getFrameFunc.Target))
                                lstFrameHandlers.RemoveAt(i);
                    }
                    //jeśli nie ma już wskaźników do funkcji, usuwamy pozycję z listy
                    if (lstFrameHandlers.Count == 0)
                    {
                        // An emptied list is removed together with its key. Later frames of this
                        // class are then not decoded at all.
                        subscriptionDict.Remove(cmdClass);
                    }
                }
                }
            }

            /// <summary>
            /// Removes the handler from every class it appears under, matching wrapped and
            /// unwrapped entries the same way as the per-class overload.
            /// </summary>
            public void RemoveSubscription(ACCNewFrameEventHandler getFrameFunc)
            {
                if (getFrameFunc == null)
                    return;
                // Matching classes are collected first and removed afterwards, because removing a
                // key from the dictionary while enumerating it would throw.
                List<XCommandClass> lstCommandClassToRemove = new List<XCommandClass>();
                // The lock covers only the scan. Each removal afterwards takes the locks again
                // through the two-argument overload. A class is listed more than once if the
                // handler appears in it several times; the repeat call then finds nothing left to
                // remove.
                lock (subscriptionDict)
                foreach (KeyValuePair<XCommandClass, List<ACCNewFrameEventHandler>> item in subscriptionDict)
                {
                    // The match test repeats the one in the per-class overload, with
                    // ContextDelegate proxies unwrapped. The two tests must stay alike, or a class
                    // found here would have nothing removed there.
                    for (int i = 0; i < item.Value.Count; i++)
                        if (item.Value[i].Target is Obvetor.Geo.Common.Threading.IDelegateProxy)
                        {
                            if ((item.Value[i].Target as Obvetor.Geo.Common.Threading.IDelegateProxy).Method.Equals(getFrameFunc.Method)
                                && (item.Value[i].Target as Obvetor.Geo.Common.Threading.IDelegateProxy).Target.Equals(getFrameFunc.Target))
                                lstCommandClassToRemove.Add(item.Key);
                        }
                        else if (item.Value[i].Method.Equals(getFrameFunc.Method) && item.Value[i].Target.Equals(getFrameFunc.Target))
                            lstCommandClassToRemove.Add(item.Key);
                }
                foreach (XCommandClass cmdClass in lstCommandClassToRemove)
                    RemoveSubscription(cmdClass, getFrameFunc);
            }

            /// <summary>
            /// Runs for every frame ACC raises. The frame's class and command byte give the
            /// XCommandClass key. Unknown classes and classes with no subscribers are ignored
            /// before any decoding.
            /// </summary>
            public void OnNewFrameReceived(Shared.ACC.CFrame frame, Shared.ACC.FrameListEventArgs e)
            {
                XCommandClass? xCmdClass = CmdClass2XCommandClass(frame.Header.CmdClass, frame.Header.CmdNo);
                if (xCmdClass.HasValue)
                {
                    List<ACCNewFrameEventHandler> lstFrameHandlers = null;
                    bool found;
                    // The dictionary lock is held only for the lookup, and the list lock is taken
                    // afterwards. Handlers running for one class therefore do not block
                    // subscription changes for other classes.
                    lock (subscriptionDict)
                        found = subscriptionDict.TryGetValue(xCmdClass.Value, out lstFrameHandlers);
                    if (found)
                    {
                        lock (lstFrameHandlers)
                        {
                            FrameDataEventArgs frameDataArgs = null;
                            try
                            {
                                // Decoding happens once, and the same event args go to every
                                // handler of the class. A null result, from an unmapped command
                                // byte or a frame this client sent itself, means no handler is
                                // called.
                                frameDataArgs = GetNewFrameData(frame);
                            }
                            catch (Exception ex)
                            {
                                if (ExceptionOccured != null)
                                {
                                    // A decoding failure becomes a BadFrameException and is only
                                    // built when someone listens. The handlers are skipped in this
                                    // case, because frameDataArgs stays null.
                                    BadFrameException exception = new BadFrameException("Błąd dekodowania ramki: " + ex.Message, ex);
                                    // The raw frame bytes are stored as text under the key "Frame:
                                    // ". UTF8Encoding replaces invalid byte sequences with
                                    // replacement characters, so the text may not reproduce the
                                    // bytes exactly.
                                    exception.Data.Add("Frame: ", new System.Text.UTF8Encoding(false).GetString(frame.GetByteStream()));
                                    ExceptionOccured(this, new ExceptionEventArgs(exception));
                                }
                            }
                            if (frameDataArgs != null)
                            {
                                // Handlers run one after another under the list lock, and each
                                // receives this manager as sender. The list must not be changed
                                // from inside a handler on the same thread while it is being
                                // enumerated here.
                                foreach (ACCNewFrameEventHandler receiveFrame in lstFrameHandlers)
                                    receiveFrame(this, frameDataArgs);
                            }
                        }
                    }
                }
            }

            #endregion public methods

            #region private methods

            /// <summary>
            /// Pobiera nową ramkę z przekazanych jej danych.
            /// </summary>
            /// <param name="frame">Ramka.</param>
            /// <returns>Zwraca rozszerzone argumenty ramki.</returns>
            private FrameDataEventArgs GetNewFrameData(Shared.ACC.CFrame frame)
            {
                // Inverse of AccAdapter.GetNewFrameData. It casts the frame to the subclass for
                // its CmdClass, copies fields into the matching XFrameData, and maps the header
                // command byte to a command number. Every decoded object gets SenderID from the
                // first two sender-address bytes read as Int16. Unhandled classes or command bytes
                // return null, and any exception, including one from a frame of an unexpected
                // subclass, reaches OnNewFrameReceived, which reports it.
                Shared.ACC.CmdClass cmdClass = frame.Header.CmdClass;
                switch (cmdClass)
                {
                        //Wrapper
                    case Shared.ACC.CmdClass.CmdClassAvlu:
                        {
                            // Device and record ids missing from the frame are stored as -1.
                            XAVLUFrame.XAVLUData frameData = new XAVLUFrame.XAVLUData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            // Device ID
                            frameData.DeviceId = (frame as Shared.ACC.Frames.FrameAVLU).GetDeviceId().HasValue ? (frame as Shared.ACC.Frames.FrameAVLU).GetDeviceId().Value : -1;
                            // Id of record containing information about device
                            frameData.RecordID = (frame as Shared.ACC.Frames.FrameAVLU).GetRecordId().HasValue ? (frame as Shared.ACC.Frames.FrameAVLU).GetRecordId().Value : -1;
                            // To avoid database update in framework layer
                            frameData.GpsDevice = false;
                            // To avoid update of non refreshable records in framework layer
                            frameData.RecordVersion = long.MaxValue;
                            // Namespace and Xml data with operation to perform
                            frameData.DataNamespace = (frame as Shared.ACC.Frames.FrameAVLU).GetDataNamespace();
                            frameData.XmlData = (frame as Shared.ACC.Frames.FrameAVLU).GetXmlData();
                            // Each AVLU command byte maps back to the number the outbound table
                            // sends it with, for example Delete to 3 and XMLExport to 13, so a
                            // frame keeps its number in both directions.
                            switch ((Shared.ACC.Frames.CmdNoAVLU)frame.Header.CmdNo)
                            {
                                // Dodaj
                                case Shared.ACC.Frames.CmdNoAVLU.Add:
                                    frameData.CommandNumber = 1;
                                    break;
                                // Odśwież
                                case Shared.ACC.Frames.CmdNoAVLU.Refresh:
                                    frameData.CommandNumber = 2;
                                    break;
                                // Eksportuj
                                case Shared.ACC.Frames.CmdNoAVLU.Export:
                                    frameData.CommandNumber = 4;
                                    break;
                                // Zmien
                                case Shared.ACC.Frames.CmdNoAVLU.Change:
                                    frameData.CommandNumber = 5;
                                    break;
                                // Usuń
                                case Shared.ACC.Frames.CmdNoAVLU.Delete:
                                    frameData.CommandNumber = 3;
                                    break;
                                // Eksportuj
                                case Shared.ACC.Frames.CmdNoAVLU.XMLExport:
                                    frameData.CommandNumber = 13;
                                    break;
                                // ImportZUlicamiTerytycznymi
                                case Shared.ACC.Frames.CmdNoAVLU.ImportZUlicamiTerytycznymi:
                                    frameData.CommandNumber = 14;
                                    break;
                                // Kasuj
                                case Shared.ACC.Frames.CmdNoAVLU.Dispose:
                                    frameData.CommandNumber = 9;
                                    break;
                                // Wypisz
                                case Shared.ACC.Frames.CmdNoAVLU.Print:
                                    frameData.CommandNumber = 6;
                                    break;
                                //NotificationAssign
                                case Shared.ACC.Frames.CmdNoAVLU.NotificationAssign:
                                    frameData.CommandNumber = 7;
                                    break;
                                //NotificationUnassign
                                case Shared.ACC.Frames.CmdNoAVLU.NotificationUnassign:
                                    frameData.CommandNumber = 8;
                                    break;
                                //StatusChange
                                case Shared.ACC.Frames.CmdNoAVLU.StatusChange:
                                    frameData.CommandNumber = 10;
                                    break;
                                case Shared.ACC.Frames.CmdNoAVLU.SetUnsubscribe:
                                    frameData.CommandNumber = 11;
                                    break;
                                case Shared.ACC.Frames.CmdNoAVLU.SetSubscribe:
                                    frameData.CommandNumber = 12;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                        //XMapFrameData
                    case Shared.ACC.CmdClass.XMap:
                        {
                            XMapFrame.XMapData frameData = new XMapFrame.XMapData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            // Every map field is copied whatever the command byte. Only the
                            // command number depends on the byte.
                            frameData.LayerName = (frame as Shared.ACC.Frames.FrameMap).GetLayerName();
                            frameData.LayerNameList = (frame as Shared.ACC.Frames.FrameMap).GetLayerNameList();
                            frameData.LayerKind = (XMapFrame.XMapData.LayerKinds)(frame as Shared.ACC.Frames.FrameMap).GetLayerKind();
                            frameData.TerytAdm = (frame as Shared.ACC.Frames.FrameMap).GetTerytAdm();
                            frameData.TerytCity = (frame as Shared.ACC.Frames.FrameMap).GetTerytCity();
                            frameData.TerytStreet = (frame as Shared.ACC.Frames.FrameMap).GetTerytStreet();
                            frameData.ProvinceName = (frame as Shared.ACC.Frames.FrameMap).GetState();
                            frameData.DistrictName = (frame as Shared.ACC.Frames.FrameMap).GetDistrict();
                            frameData.CommuneName = (frame as Shared.ACC.Frames.FrameMap).GetCommune();
                            frameData.LocalityName = (frame as Shared.ACC.Frames.FrameMap).GetCity();
                            frameData.RoadName = (frame as Shared.ACC.Frames.FrameMap).GetStreet();
                            frameData.BuildingNumber = (frame as Shared.ACC.Frames.FrameMap).GetBuildingNumber();
                            frameData.Km = (frame as Shared.ACC.Frames.FrameMap).GetKm();
                            frameData.StartX = (frame as Shared.ACC.Frames.FrameMap).GetStartX();
                            frameData.StartY = (frame as Shared.ACC.Frames.FrameMap).GetStartY();
                            frameData.EndX = (frame as Shared.ACC.Frames.FrameMap).GetEndX();
                            frameData.EndY = (frame as Shared.ACC.Frames.FrameMap).GetEndY();
                            frameData.Description = (frame as Shared.ACC.Frames.FrameMap).GetDescription();
                            frameData.Id = (frame as Shared.ACC.Frames.FrameMap).GetId();
                            frameData.IdList = (frame as Shared.ACC.Frames.FrameMap).GetIdList();
                            frameData.TimeInMinutes = (frame as Shared.ACC.Frames.FrameMap).GetTimeInMinutes();
                            frameData.AverageSpeed = (frame as Shared.ACC.Frames.FrameMap).GetAverageSpeed();
                            frameData.BlinkAndDisappear = (frame as Shared.ACC.Frames.FrameMap).GetBlinkAndDisappear();
                            frameData.Shape = (frame as Shared.ACC.Frames.FrameMap).GetShape();
                            // Each point tuple becomes a PointData with X, Y, Z and Description
                            // taken from Item1 to Item4. With a null list, PointList keeps
                            // whatever the new XMapData holds.
                            List<Tuple<double, double, double, string>> lst = (frame as Shared.ACC.Frames.FrameMap).GetPointList();
                            if (lst != null)
                                frameData.PointList = lst.Select(p => new XMapFrame.XMapData.PointData { X = p.Item1, Y = p.Item2, Z = p.Item3, Description = p.Item4 }).ToList();
                            // Mirror of the outbound map table for numbers 1 to 24. For example,
                            // XMapRouteReply gives 22 and XMapDataRequest gives 23.
                            switch ((Shared.ACC.Frames.CmdNoMap)frame.Header.CmdNo)
                            {
                                // Map_refresh
                                case Shared.ACC.Frames.CmdNoMap.MapRefresh:
                                    frameData.CommandNumber = 1;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.LayerUnassign:
                                    frameData.CommandNumber = 2;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.LayerAssign:
                                    frameData.CommandNumber = 3;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.PlotLayerRefresh:
                                    frameData.CommandNumber = 4;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.HPlotLayerRefresh:
                                    frameData.CommandNumber = 5;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisPointAdd:
                                    frameData.CommandNumber = 6;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisPointModify:
                                    frameData.CommandNumber = 7;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisPointDelete:
                                    frameData.CommandNumber = 8;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisLineAdd:
                                    frameData.CommandNumber = 9;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisLineModify:
                                    frameData.CommandNumber = 10;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisLineDelete:
                                    frameData.CommandNumber = 11;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisAreaAdd:
                                    frameData.CommandNumber = 12;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisAreaModify:
                                    frameData.CommandNumber = 13;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisAreaDelete:
                                    frameData.CommandNumber = 14;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisFramesRequest:
                                    frameData.CommandNumber = 15;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.GisFramesCancel:
                                    frameData.CommandNumber = 16;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.XMapDataReply:
                                    frameData.CommandNumber = 17;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.XMapRouteReply:
                                    frameData.CommandNumber = 22;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.MapRequest:
                                    frameData.CommandNumber = 18;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.MapCancel:
                                    frameData.CommandNumber = 19;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.LayerRequest:
                                    frameData.CommandNumber = 20;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.LayerCancel:
                                    frameData.CommandNumber = 21;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.XMapDataRequest:
                                    frameData.CommandNumber = 23;
                                    break;
                                case Shared.ACC.Frames.CmdNoMap.XMapRouteRequest:
                                    frameData.CommandNumber = 24;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                        //Dictionary
                    case Shared.ACC.CmdClass.CmdClassCatalog:
                        {
                            XDictionaryFrame.XDictionaryData frameData = new XDictionaryFrame.XDictionaryData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            // A catalog frame carries only its catalog id. Full and partial
                            // refresh both become command 5, and every other command byte is
                            // dropped.
                            frameData.RecordID = (long)(frame as Shared.ACC.Frames.FrameCatalog).GetCatalogID();
                            switch ((Shared.ACC.Frames.CmdNoCatalog)frame.Header.CmdNo)
                            {
                                // Odśwież
                                case Shared.ACC.Frames.CmdNoCatalog.FullRefresh:
                                case Shared.ACC.Frames.CmdNoCatalog.PartialRefresh:
                                    frameData.CommandNumber = 5;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    case Shared.ACC.CmdClass.CmdClassBSiS:
                        {
                            XBSISFrame.XBSISData frameData = new XBSISFrame.XBSISData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            // The record id is packed as id * 1000000 + production id: IdBSiS 12
                            // with IdProdBSiS 345 gives 12000345. The cast to long comes before
                            // the multiplication, so the product is computed in 64 bits. ParentId
                            // is set to the same value.
                            frameData.RecordID = (long)(frame as Shared.ACC.Frames.FrameBSiS).IdBSiS*1000000 + (frame as Shared.ACC.Frames.FrameBSiS).IdProdBSiS;
                            frameData.ParentId = frameData.RecordID;
                            // Change, ChangeParent and Refresh all become command 2. Move gives 3
                            // and Delete gives 4.
                            switch ((Shared.ACC.Frames.CmdNoBSiS)frame.Header.CmdNo)
                            {
                                case Shared.ACC.Frames.CmdNoBSiS.Add:
                                    frameData.CommandNumber = 1;
                                    break;
                                case Shared.ACC.Frames.CmdNoBSiS.Change:
                                case Shared.ACC.Frames.CmdNoBSiS.ChangeParent:
                                case Shared.ACC.Frames.CmdNoBSiS.Refresh:
                                    frameData.CommandNumber = 2;
                                    break;
                                case Shared.ACC.Frames.CmdNoBSiS.Delete:
                                    frameData.CommandNumber = 4;
                                    break;
                                case Shared.ACC.Frames.CmdNoBSiS.Move:
                                    frameData.CommandNumber = 3;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    case Shared.ACC.CmdClass.CmdClassJednostka:
                        {
                            XOrganizationUnitFrame.XOrganizationUnitData frameData = new XOrganizationUnitFrame.XOrganizationUnitData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            // Same id packing as BSiS. Adding a unit gives 1. Adding a user or
                            // knp, and every modification or move, gives 2. Deleting the unit
                            // gives 3, and deleting a user or knp gives 4.
                            frameData.RecordID = (long)(frame as Shared.ACC.Frames.FrameJedn).IdJedn * 1000000 + (frame as Shared.ACC.Frames.FrameJedn).IdProdJedn;
                            switch ((Shared.ACC.Frames.CmdNoJedn)frame.Header.CmdNo)
                            {
                                case Shared.ACC.Frames.CmdNoJedn.DodajJedn:
                                    frameData.CommandNumber = 1;
                                    break;
                                case Shared.ACC.Frames.CmdNoJedn.ModyfikujJedn:
                                case Shared.ACC.Frames.CmdNoJedn.PrzeniesJedn:
                                case Shared.ACC.Frames.CmdNoJedn.DodajUzytkownika:
                                case Shared.ACC.Frames.CmdNoJedn.ModyfikujUzytkownika:
                                case Shared.ACC.Frames.CmdNoJedn.DodajKnpw:
                                case Shared.ACC.Frames.CmdNoJedn.ModyfikujKnp:
                                    frameData.CommandNumber = 2;
                                    break;
                                case Shared.ACC.Frames.CmdNoJedn.UsunJedn:
                                    frameData.CommandNumber = 3;
                                    break;
                                case Shared.ACC.Frames.CmdNoJedn.UsunUzytkownika:
                                case Shared.ACC.Frames.CmdNoJedn.UsunKnp:
                                    frameData.CommandNumber = 4;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    case Shared.ACC.CmdClass.CmdClassWyjRep:
                        {
                            // The same test as in CmdClass2XCommandClass chooses between dispatch
                            // and incident data. The two must agree, so that the decoded type
                            // matches the subscription key the frame was dispatched under.
                            if (frame.Header.CmdNo == (byte)Shared.ACC.Frames.CmdNoRW.ChangeWyjRep)
                            {
                                XDispatchFrame.XDispatchData frameData = new XDispatchFrame.XDispatchData();
                                frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                                frameData.RecordID = (long)(frame as Shared.ACC.Frames.FrameRW).IdWyj * 1000000 +(frame as Shared.ACC.Frames.FrameRW).IdProdWyj;
                                frameData.CommandNumber = 2;
                                return new FrameDataEventArgs(frameData);
                            }
                            else
                            {
                                // Every other WyjRep command byte is decoded as incident data.
                                // ChangeStatus and ChangeStatusAll both become 5, and unknown
                                // bytes return null.
                                XIncidentFrame.XIncidentData frameData = new XIncidentFrame.XIncidentData();
                                frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                                frameData.RecordID = (long)(frame as Shared.ACC.Frames.FrameRW).IdWyj * 1000000 + (frame as Shared.ACC.Frames.FrameRW).IdProdWyj;
                                switch ((Shared.ACC.Frames.CmdNoRW)frame.Header.CmdNo)
                                {
                                    case Shared.ACC.Frames.CmdNoRW.AddWyjRep:
                                        frameData.CommandNumber = 1;
                                        break;
                                    case Shared.ACC.Frames.CmdNoRW.AddObject:
                                        frameData.CommandNumber = 2;
                                        break;
                                    case Shared.ACC.Frames.CmdNoRW.DeleteWyjRep:
                                        frameData.CommandNumber = 3;
                                        break;
                                    case Shared.ACC.Frames.CmdNoRW.DeleteOneObject:
                                        frameData.CommandNumber = 4;
                                        break;
                                    case Shared.ACC.Frames.CmdNoRW.ChangeStatus:
                                    case Shared.ACC.Frames.CmdNoRW.ChangeStatusAll:
                                        frameData.CommandNumber = 5;
                                        break;
                                    default:
                                        return null;
                                }
                                return new FrameDataEventArgs(frameData);
                            }
                        }
                    //Eltrak
                    case Shared.ACC.CmdClass.CmdClassELT:
                        {
                            XTerminalDeviceFrame.XTerminalDeviceData frameData = new XTerminalDeviceFrame.XTerminalDeviceData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            frameData.TermKind = XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.ELTE;
                            // TermId is the ELTE id as text. EntityId packs the BSiS ids and
                            // EntityExtraId the unit ids, each as id * 1000000 + production part.
                            frameData.TermId = (frame as Shared.ACC.Frames.FrameELTE).GetID_ELTE().ToString();
                            frameData.EntityId = (long)(frame as Shared.ACC.Frames.FrameELTE).GetID_BSIS() * 1000000 + (frame as Shared.ACC.Frames.FrameELTE).GetID_PROD_BSIS();
                            frameData.EntityExtraId = (long)(frame as Shared.ACC.Frames.FrameELTE).GetJednId() * 1000000 + (frame as Shared.ACC.Frames.FrameELTE).GetJednIdProd();
                            frameData.Longitude = (frame as Shared.ACC.Frames.FrameELTE).DlGeo();
                            frameData.Latitude = (frame as Shared.ACC.Frames.FrameELTE).SzerGeo();
                            frameData.AerialStatus = (short)(frame as Shared.ACC.Frames.FrameELTE).GetStatusAnteny();
                            frameData.Altitude = null;
                            frameData.Bearing = (short)(frame as Shared.ACC.Frames.FrameELTE).GetAzymut();
                            frameData.GpsTime = (frame as Shared.ACC.Frames.FrameELTE).GetCzas();
                            frameData.Speed = (frame as Shared.ACC.Frames.FrameELTE).GetPredkosc();
                            frameData.Validity = (short)(frame as Shared.ACC.Frames.FrameELTE).GetStatusGPS();
                            // Accuracy is derived from Validity: GPS status 0 or 1 gives 10, and
                            // any other value, such as 2, gives 3000. Altitude is always null for
                            // this kind.
                            frameData.Accuracy = (short?)(frameData.Validity == 0 || frameData.Validity == 1 ? 10 : 3000);
                            frameData.RefreshMode = (short)(frame as Shared.ACC.Frames.FrameELTE).GetTrybCiaglegoOdp();
                            switch ((Shared.ACC.Frames.CmdNoELTE)frame.Header.CmdNo)
                            {
                                // Modyfikuj z parametrami
                                case Shared.ACC.Frames.CmdNoELTE.RefreshELTE:
                                // Refresh frames whose sender equals this client's own ACC address
                                // return null, so no handler sees them. Refresh frames from other
                                // senders become command 3.
                                case Shared.ACC.Frames.CmdNoELTE.RefreshELTEParam:
                                    //lokalny mysli ze zdalny ma starsza wersje wiec musi się dopasować i odplac mu takim stanem jaki ma
                                    if (frameData.SenderID == BitConverter.ToInt16(acc.Address,0))
                                        return null;
                                    frameData.CommandNumber = 3;
                                    break;
                                // CmdOTAS
                                case Shared.ACC.Frames.CmdNoELTE.CmdOTAS:
                                    frameData.CommandNumber = 5;
                                    break;
                                // Włącz
                                case Shared.ACC.Frames.CmdNoELTE.Deactivate:
                                // Activate and Deactivate both map to 1, so handlers cannot tell
                                // them apart from the command number. XELTE gives 4 and CmdOTAS
                                // gives 5.
                                case Shared.ACC.Frames.CmdNoELTE.Activate:
                                    frameData.CommandNumber = 1;
                                    break;
                                // Wyłącz
                                case Shared.ACC.Frames.CmdNoELTE.XELTE:
                                    frameData.CommandNumber = 4;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    //Trakmedia
                    case Shared.ACC.CmdClass.CmdClassDTG:
                        {
                            XTerminalDeviceFrame.XTerminalDeviceData frameData = new XTerminalDeviceFrame.XTerminalDeviceData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            frameData.TermKind = XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTG;
                            // TermId is the terminal address string. EntityId and EntityExtraId
                            // pack the frame id and the sender id with their production parts.
                            frameData.TermId = (frame as Shared.ACC.Frames.FrameDTG).GetAddress();
                            frameData.EntityId = (long)(frame as Shared.ACC.Frames.FrameDTG).GetID() * 1000000 + (frame as Shared.ACC.Frames.FrameDTG).GetIdProd();
                            frameData.EntityExtraId = (long)(frame as Shared.ACC.Frames.FrameDTG).GetSenderID() * 1000000 + (frame as Shared.ACC.Frames.FrameDTG).GetSenderID_PROD();
                            frameData.Longitude = (frame as Shared.ACC.Frames.FrameDTG).GetLongitude();
                            frameData.Latitude = (frame as Shared.ACC.Frames.FrameDTG).GetLatitude();
                            frameData.AerialStatus = 0;
                            frameData.Altitude = null;
                            frameData.Bearing = (short)(frame as Shared.ACC.Frames.FrameDTG).GetBearing();
                            frameData.GpsTime = (frame as Shared.ACC.Frames.FrameDTG).GetDateTime();
                            frameData.Speed = (frame as Shared.ACC.Frames.FrameDTG).GetSpeed();
                            // Validity is 0 for a valid fix and 5 otherwise, and Accuracy is 10 or
                            // 3000 from the same test. AerialStatus is fixed at 0 and RefreshMode
                            // at 1 for this kind.
                            frameData.Validity = (frame as Shared.ACC.Frames.FrameDTG).IsValid() ? (short)0: (short)5;
                            frameData.Accuracy = (short?)((frame as Shared.ACC.Frames.FrameDTG).IsValid() ? 10 : 3000);
                            frameData.RefreshMode = 1;
                            switch ((Shared.ACC.Frames.CmdNoDTG)frame.Header.CmdNo)
                            {
                                // Dane wysłane z terminala
                                case Shared.ACC.Frames.CmdNoDTG.DataFrame:
                                    //lokalny mysli ze zdalny ma starsza wersje wiec musi się dopasować i odplac mu takim stanem jaki ma
                                    if (frameData.SenderID == BitConverter.ToInt16(acc.Address, 0))
                                        return null;
                                    frameData.CommandNumber = 3;
                                    break;
                                    // CmdOTAS
                                case Shared.ACC.Frames.CmdNoDTG.CmdOTAS:
                                    frameData.CommandNumber = 5;
                                    break;
                                // Odśwież dane
                                case Shared.ACC.Frames.CmdNoDTG.RefreshData:
                                    frameData.CommandNumber = 1;
                                    break;
                                case Shared.ACC.Frames.CmdNoDTG.Assign: //TrakMedia_ASSIGN
                                    frameData.CommandNumber = 4;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    //Statex
                    case Shared.ACC.CmdClass.CmdClassDTS:
                        {
                            XTerminalDeviceFrame.XTerminalDeviceData frameData = new XTerminalDeviceFrame.XTerminalDeviceData();
                            frameData.SenderID = BitConverter.ToInt16(frame.Header.SenderAddress, 0);
                            frameData.TermKind = XTerminalDeviceFrame.XTerminalDeviceData.TerminalKind.DTS;
                            // Apart from TermId coming from the Address property, the fields are
                            // read the same way as for DTG.
                            frameData.TermId = (frame as Shared.ACC.Frames.FrameDTS).Address;
                            frameData.EntityId = (long)(frame as Shared.ACC.Frames.FrameDTS).Id * 1000000 + (frame as Shared.ACC.Frames.FrameDTS).IdProd;
                            frameData.EntityExtraId = (long)(frame as Shared.ACC.Frames.FrameDTS).SenderID * 1000000 + (frame as Shared.ACC.Frames.FrameDTS).SenderIdProd;
                            frameData.Longitude = (frame as Shared.ACC.Frames.FrameDTS).GetLongitude();
                            frameData.Latitude = (frame as Shared.ACC.Frames.FrameDTS).GetLatitude();
                            frameData.AerialStatus = 0;
                            frameData.Altitude = null;
                            frameData.Bearing = (short)(frame as Shared.ACC.Frames.FrameDTS).GetBearing();
                            frameData.GpsTime = (frame as Shared.ACC.Frames.FrameDTS).GetDateTime();
                            frameData.Speed = (frame as Shared.ACC.Frames.FrameDTS).GetSpeed();
                            frameData.Validity = (frame as Shared.ACC.Frames.FrameDTS).IsValid() ? (short)0 : (short)5;
                            frameData.Accuracy = (short?)((frame as Shared.ACC.Frames.FrameDTS).IsValid() ? 10 : 3000);
                            // RefreshMode is 6 for this kind. DataFrame and DataPrimaryHasNoGps
                            // are handled alike and become 3 unless this client sent them. CmdOTAS
                            // gives 5 and RefreshData gives 1.
                            frameData.RefreshMode = 6;
                            switch ((Shared.ACC.Frames.CmdNoDTS)frame.Header.CmdNo)
                            {
                                 // Dane wysłane z terminala
                                case Shared.ACC.Frames.CmdNoDTS.DataFrame:
                                case Shared.ACC.Frames.CmdNoDTS.DataPrimaryHasNoGps:
                                    //lokalny mysli ze zdalny ma starsza wersje wiec musi się dopasować i odplac mu takim stanem jaki ma
                                    if (frameData.SenderID == BitConverter.ToInt16(acc.Address, 0))
                                        return null;
                                    frameData.CommandNumber = 3;
                                    break;
                                // CmdOTAS
                                case Shared.ACC.Frames.CmdNoDTS.CmdOTAS:
                                    frameData.CommandNumber = 5;
                                    break;
                                // Odśwież dane
                                case Shared.ACC.Frames.CmdNoDTS.RefreshData://Statex_REFRESH
                                    frameData.CommandNumber = 1;
                                    break;
                                default:
                                    return null;
                            }
                            return new FrameDataEventArgs(frameData);
                        }
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Na podstawie typu ramki oraz jej numeru komendy ze starej wersji komponentu zwraca typ komendy z nowej wersji komponentu, na której został zbudowany program.
            /// </summary>
            /// <param name="cmdClass">typ ramki ze starej wersji komponentu.</param>
            /// <param name="cmdNo">numer komendy ramki ze starej wersji komponentu.</param>
            /// <returns>Typ komedny z nowej wersji komponentu.</returns>
            private XCommandClass? CmdClass2XCommandClass(Shared.ACC.CmdClass cmdClass, byte cmdNo)
            {
                // The command byte only matters for WyjRep frames. All three terminal kinds map to
                // the single XTerminalDeviceFrame key, so a subscriber to that class receives
                // ELTE, DTG and DTS data and has to check TermKind. A CmdClass not listed returns
                // null, and the frame is ignored before decoding.
                switch (cmdClass)
                {
                    case Shared.ACC.CmdClass.CmdClassBSiS:
                        return XCommandClass.XBSISFrameData;
                    case Shared.ACC.CmdClass.CmdClassCatalog:
                        return XCommandClass.XDictionaryFrameData;
                    case Shared.ACC.CmdClass.CmdClassJednostka:
                        return XCommandClass.XOrganizationUnitFrameData;
                    case Shared.ACC.CmdClass.CmdClassWyjRep:
                        if (cmdNo == (byte)Shared.ACC.Frames.CmdNoRW.ChangeWyjRep)
                            return XCommandClass.XDispatchFrame;
                        else
                            return XCommandClass.XIncidentFrame;
                    case Shared.ACC.CmdClass.CmdClassAvlu:
                        return XCommandClass.RecordWrapperFrameData;
                    case Shared.ACC.CmdClass.XMap:
                        return XCommandClass.XMapFrameData;
                    case Shared.ACC.CmdClass.CmdClassELT:
                    case Shared.ACC.CmdClass.CmdClassDTG:
                    case Shared.ACC.CmdClass.CmdClassDTS:
                        return XCommandClass.XTerminalDeviceFrame;
                    default:
                        return null;
                }
            }

            #endregion private methods
        }
    }
}
