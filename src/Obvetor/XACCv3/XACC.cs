using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;
using Obvetor.XACCv3.Exceptions;
using Obvetor.LogWriter;
using System.Threading;
using System.Net;


namespace Obvetor.XACCv3
{
    /// <summary>
    /// Client connection to the XACS server. It owns one socket shared by a listener thread, two
    /// frame-checker threads (regular and system frames), a sender thread and, except for MENU
    /// clients, a guardian thread that reports a lost heartbeat.
    /// </summary>
    public class XACC : IXACC
    {
        // publiczne zdarzenia dotyczące połączenia

        public event ACCNotifyEventHandler SocketConnectionEstablished;

        /// <summary>
        /// Ilość ramek odebranych przez obiekt Socket [Oprócz incjujących]
        /// </summary>
        public long NoFramesRecived
        {
            get
            {
                if (socketListener != null)
                    return socketListener.NoFramesRecived;
                return 0;
            }
        }

        /// <summary>
        /// Data ostaniej ramki odebranej przez obiekt Socket [Oprócz incjujących]
        /// </summary>
        public DateTime LastFrameRecived
        {
            get
            {
                if (socketListener != null)
                    return socketListener.LastFrameRecived;
                // With no listener, the current time is returned, so a caller measuring time since
                // the last frame gets zero rather than a stale gap.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Data ostaniej ramki wysłanej przez obiekt Socket [Oprócz incjujących]
        /// </summary>
        public DateTime LastFrameSended
        {
            get
            {
                if (frameSender != null)
                    return frameSender.LastFrameSended;
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Ilość ramek wysłanych przez obiekt Socket [Oprócz incjujących]
        /// </summary>
        public long NoFramesSended
        {
            get
            {
                if (frameSender != null)
                    return frameSender.NoFramesSended;
                return 0;
            }
        }

        /// <summary>
        /// Uzyskanie statusu połączenia z serwerem XACS
        /// </summary>        
        public bool Connected
        {
            get
            {
                // Both the flag and the socket must agree. The flag is cleared at the start of
                // Close, before the socket is shut down.
                return this.connected && clientSocket.Connected;
            }
        }

        /// <summary>
        /// Adres ip serwera XACS
        /// </summary>
        public string RemoteAddress
        {
            get
            {
                try
                {
                    // RemoteEndPoint throws when the socket is not connected. In that case the
                    // configured address is returned instead.
                    return ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
                }
                catch
                {
                    return serverIp;
                }
            }
            set
            {
                this.serverIp = value;
            }
        }

        /// <summary>
        /// Port serwera XACS
        /// </summary>
        public int RemotePort
        {
            get
            {
                try
                {
                    // Falls back to the configured port when the socket has no remote end point.
                    return ((IPEndPoint)clientSocket.RemoteEndPoint).Port;
                }
                catch
                {
                    return serverPort;
                }
            }
            set
            {
                serverPort = value;
            }
        }

        /// <summary>
        /// ID ouId aplikacji po stronie bazy BSiSDB
        /// </summary>
        public long? ClientOuId
        {
            get
            {
                return clientOuId;
            }
            set
            {
                this.clientOuId = value;
            }
        }

        /// <summary>
        /// ID usera aplikacji po stronie bazy BSiSDB
        /// </summary>
        public long? ClientUserId
        {
            get
            {
                return clientUserId;
            }
            set
            {
                this.clientUserId = value;
            }
        }

        /// <summary>
        /// Sciezka pliku wcf bazy map
        /// </summary>
        public string MapWcfPath
        {
            get
            {
                return mapWcfPath;
            }
            set
            {
                this.mapWcfPath = value;
            }
        }
        /// <summary>
        /// ID klienta na serwerze XACS
        /// </summary>
        public int ClientID
        {
            get
            {
                return clientID;
            }
        }

        /// <summary>
        /// Adres serwera bazy danych na której przechowywane są nazwy menu [Wyliczone przez serwer XACS]
        /// </summary>
        public string DBAddress
        {
            get
            {
                return dbaAddress;
            }
        }

        /// <summary>
        /// Port serwera bazy danych na której przechowywane są nazwy menu [Wyliczone przez serwer XACS]
        /// </summary>
        public int DBPort
        {
            get
            {
                return dbaPort;
            }
        }

        /// <summary>
        /// Ścieżka do bazy na serwerze bazy danych na której przechowywane są nazwy menu [Wyliczone przez serwer XACS]
        /// </summary>
        public string DBPath
        {
            get
            {
                return dbaPath;
            }
        }

        /// <summary>
        /// Typ połączenia klienta z serwerem XACS
        /// </summary>
        public XClientType ClientType
        {
            get
            {
                return clientType;
            }
        }

        /// <summary>
        /// Nazwa użytkownika używająca połączenia z serwerem XACS
        /// </summary>
        public string ClientUsername
        {
            get
            {
                return clientUsername;
            }
            set
            {
                clientUsername = value;
            }
        }

        /// <summary>
        /// Dodatkowe informacje o aplikacji
        /// </summary>
        public string AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
            set
            {
                additionalInfo = value;
            }
        }

        /// <summary>
        /// Lista ID grup na których jest klient
        /// </summary>
        public List<int> ClientGrups
        {
            get
            {
                return clientGrups;
            }
            set
            {
                clientGrups = value;
            }
        }

        public event ACCNewFrameEventHandler NewFrameReceived;

        public event ACCNotifyEventHandler ConnectionEstablished;

        public event ACCErrorEventHandler ExceptionOccured;


        private bool connected;
        private string serverIp;
        private int serverPort;
        private long? clientOuId;
        private long? clientUserId;
        private string mapWcfPath;

        /// <summary>
        /// This is local time minus server time at the moment the time reply arrived. Server time
        /// is then local time minus this offset.
        /// </summary>
        private TimeSpan timeOffset;
        private bool timeSynchronized;

        private AutoResetEvent checkerThreadBlocker;
        private AutoResetEvent systemCheckerThreadBlocker;
        private AutoResetEvent senderThreadBlocker;

        /// <summary>
        /// Serialises the error-driven close, because several worker threads can report errors at
        /// the same time.
        /// </summary>
        private object closingObject = new object();

        private XSubscriptionManager subscriptionManager;
        /// <summary>
        /// These lists are shared with the listener, checkers and sender. Every access locks on the
        /// list object itself.
        /// </summary>
        private List<XSocketListener.XFrameEncapsulator> framesToReadList;
        private List<XSocketListener.XFrameEncapsulator> systemFramesToReadList;
        private List<XFrameSender.XExtFrame> framesToSendList;

        //Obiekty niezbędne do ustanowienia połączenia z serwerem 
        private Socket clientSocket;
        private XSocketListener socketListener;
        private Thread checkerThread;
        private Thread systemCheckerThread;
        private XFrameChecker frameChecker;
        private XFrameChecker systemFrameChecker;
        private Thread senderThread;
        private Thread listenerThread;
        private XFrameSender frameSender;
        private Thread guardianThread;
        private XFrameGuardian frameGuardian;

        //zmienne do ustalenia podczas inicjacji połączenia
        private int clientID;
        private string dbaAddress;
        private int dbaPort;
        private string dbaPath;
        private XClientType clientType;
        private string clientUsername;
        private string additionalInfo = null;
        private List<int> clientGrups;

        /// <summary>
        /// Konstuktor obiektu XACC
        /// </summary>
        /// <param name="clientType">Typ klienta</param>    
        public XACC(XClientType clientType)
        {
            clientGrups = new List<int>();

            framesToSendList = new List<XFrameSender.XExtFrame>();
            framesToReadList = new List<XSocketListener.XFrameEncapsulator>();
            systemFramesToReadList = new List<XSocketListener.XFrameEncapsulator>();

            // Close sets this to null, and Open then creates a new socket and hands it to the
            // listener and the sender.
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

            timeSynchronized = false;
            this.clientType = clientType;
            connected = false;

            subscriptionManager = new XSubscriptionManager(this);
            // This is subscribed before any caller can subscribe, so the subscription manager sees
            // every frame first.
            NewFrameReceived += subscriptionManager.OnNewFrameReceived;

            checkerThreadBlocker = new AutoResetEvent(false);
            systemCheckerThreadBlocker = new AutoResetEvent(false);
            senderThreadBlocker = new AutoResetEvent(false);

            // The listener fills both read lists and signals the matching blocker. Each checker
            // waits on the same blocker and drains the same list.
            socketListener = new XSocketListener(ref clientSocket, ref checkerThreadBlocker, ref systemCheckerThreadBlocker, ref framesToReadList, ref systemFramesToReadList);
            socketListener.ExceptionOccured += OnExceptionOccured;

            frameChecker = new XFrameChecker(ref checkerThreadBlocker, ref framesToReadList);
            frameChecker.NewFrameReceived += OnNewFrameReceived;
            frameChecker.ExceptionOccured += OnExceptionOccured;

            systemFrameChecker = new XFrameChecker(ref systemCheckerThreadBlocker, ref systemFramesToReadList);
            systemFrameChecker.NewFrameReceived += OnNewFrameReceived;
            systemFrameChecker.ExceptionOccured += OnExceptionOccured;

            frameSender = new XFrameSender(ref clientSocket, ref senderThreadBlocker, ref framesToSendList);
            frameSender.ExceptionOccured += OnExceptionOccured;

            // MENU clients get no guardian, so a missing heartbeat never closes their connection.
            if (clientType != XClientType.MENU)
            {
                frameGuardian = new XFrameGuardian(this);
                frameGuardian.OnPingTimeout += OnFrameGuardianPingTimeout;
            }
        }

        /// <summary>
        /// Pokazanie aktualnie używanego czasu na serwerze XACS
        /// </summary>        
        public DateTime GetCurrentTime()
        {
            // Example: local 12:00:05 with an offset of 5 s gives server time 12:00:00.
            if (timeSynchronized)
                return DateTime.Now - timeOffset;
            return DateTime.Now;
        }

        public bool IsTimeSynchronized()
        {
            return timeSynchronized;
        }

        /// <summary>
        /// Metoda otwierająca połączenie z serwerem XACS
        /// </summary>        
        public void Open()
        {
            try
            {
                // Only the first IPv4 address is tried. If there is none, no connect is attempted
                // and no threads start.
                foreach (IPAddress ipadr in Dns.GetHostAddresses(serverIp))
                {
                    if (ipadr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        IPEndPoint endPoint = new IPEndPoint(ipadr, serverPort);
                        // The flag is set before Connect so the catch can clear it. Clearing it
                        // before the error is reported keeps OnInnerExceptionOccured from calling
                        // Close on a socket that never connected.
                        connected = true;
                        // After Close the socket is null. The listener and sender hold their own
                        // reference, so they must be given the new one.
                        if (clientSocket == null)
                        {
                            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

                            if (socketListener != null)
                                socketListener.SetClientSocket(ref clientSocket);

                            if (frameSender != null)
                                frameSender.SetClientSocket(ref clientSocket);
                        }

                        clientSocket.Connect(endPoint);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                connected = false;
                timeSynchronized = false;

                OnInnerExceptionOccured(ex);
            }

            // Workers start one by one, each polled in 20 ms steps until alive. The sender is
            // running before SendIDAsk queues the registration frame.
            if (connected)
            {
                listenerThread = new Thread(socketListener.Start);
                listenerThread.Name = "ListenerThread";
                listenerThread.Start();

                while (!listenerThread.IsAlive)
                    Thread.Sleep(20);

                checkerThread = new Thread(frameChecker.Start);
                checkerThread.Name = "CheckerThread";
                checkerThread.Start();

                while (!checkerThread.IsAlive)
                    Thread.Sleep(20);

                systemCheckerThread = new Thread(systemFrameChecker.Start);
                systemCheckerThread.Name = "SystemCheckerThread";
                systemCheckerThread.Start();

                while (!systemCheckerThread.IsAlive)
                    Thread.Sleep(20);

                senderThread = new Thread(frameSender.Start);
                senderThread.Name = "SenderThread";
                senderThread.Start();

                while (!senderThread.IsAlive)
                    Thread.Sleep(20);

                OnSocketConnectionEstablished();

                // Registration request (command 1). The server's command-2 reply sets the client
                // ID and database details, then triggers the time request.
                SendIDAsk();

                // The guardian starts last, after the registration request has been queued.
                if (frameGuardian != null)
                {
                    guardianThread = new Thread(frameGuardian.Start);
                    guardianThread.Name = "GuardianThread";
                    guardianThread.Start();

                    while (!guardianThread.IsAlive)
                        Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca połączzenie z serwerem XACS 
        /// </summary>        
        public void Close()
        {
            // The flag is cleared first. Errors raised while the workers stop then reach
            // OnInnerExceptionOccured with connected false and do not start a second Close.
            connected = false;

            if (frameGuardian != null)
                frameGuardian.RequestStop();

            // Stop flags are set before the blockers are signalled, so each woken thread sees the
            // flag and leaves its loop.
            frameSender.RequestStop();
            frameChecker.RequestStop();
            systemFrameChecker.RequestStop();
            socketListener.RequestStop();

            senderThreadBlocker.Set();
            checkerThreadBlocker.Set();
            systemCheckerThreadBlocker.Set();

            // The guardian gets 1 s and is then aborted. Sender and checkers are only joined for
            // up to 1 s each.
            if (guardianThread != null && guardianThread.IsAlive)
                guardianThread.Join(1000);

            if (guardianThread != null && guardianThread.IsAlive)
                guardianThread.Abort();

            if (senderThread != null && senderThread.IsAlive)
                senderThread.Join(1000);

            if (checkerThread != null && checkerThread.IsAlive)
                checkerThread.Join(1000);

            if (systemCheckerThread != null && systemCheckerThread.IsAlive)
                systemCheckerThread.Join(1000);

            if (clientSocket != null)
            {
                // Shutdown is only called on a connected socket, since it throws a SocketException
                // otherwise.
                if (clientSocket.Connected)
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    Thread.Sleep(50);
                }
                clientSocket.Close();
            }

            // The listener has no blocker to signal. It is joined only after the socket has been
            // closed.
            if (listenerThread != null && listenerThread.IsAlive)
                listenerThread.Join(1000);

            // A closed Socket cannot be reconnected, so the next Open builds a fresh one.
            clientSocket = null;
        }

        /// <summary>
        /// Metoda dodająca do listy subskrypcji funkcję która ma zostać wywołana gdy na serwer zwrócona zostanie ramka o podanej komendzie klasowej
        /// </summary>
        /// <param name="cmdClass">Komenda klasowa przez którą mają być odbierane ramki</param>
        /// <param name="getFrameFunc">Wskaźnik na funckję która ma zostać wywołana gdy odebrana zostanie ramka z daną komendą klasową</param>
        public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
        {
            // Without the flag, the handler is registered with useCallerContext set to true.
            subscriptionManager.AddSubscription(cmdClass, getFrameFunc, true);
        }

        public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
        {
            subscriptionManager.AddSubscription(cmdClass, getFrameFunc, useCallerContext);
        }

        /// <summary>
        /// Metoda dodająca do listy subskrypcji funkcję która ma zostać wywołana gdy na serwer zwrócona zostanie ramka o podanej komendzie klasowej
        /// </summary>
        /// <param name="cmdClassLst">Lista komend klasowych przez która mają być odbierane ramki</param>
        /// <param name="getFrameFunc">Wskaźnik na funckję która ma zostać wywołana gdy odebrana zostanie ramka z daną komendą klasową</param>
        public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc)
        {
            subscriptionManager.AddSubscription(cmdClassLst, getFrameFunc, true);
        }

        public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext)
        {
            subscriptionManager.AddSubscription(cmdClassLst, getFrameFunc, useCallerContext);
        }

        /// <summary>
        /// Metoda usuwająca rejestracje subskrypcji na daną komendą klasową i daną metodę wywoływaną
        /// </summary>
        /// <param name="cmdClass">Komenda klasowa na którą jest rejestracja</param>
        /// <param name="getFrameFunc">Metoda wywoływana na którą jest rejestracja</param>
        public void RemoveSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
        {
            subscriptionManager.RemoveSubscription(cmdClass, getFrameFunc);
        }

        /// <summary>
        /// Metoda usuwająca wszystkie rejestracje subskrypcji dla danej metody wywoływanej
        /// </summary>        
        /// <param name="getFrameFunc">Metoda wywoływana na którą jest rejestracja</param>
        public void RemoveSubscription(ACCNewFrameEventHandler getFrameFunc)
        {
            subscriptionManager.RemoveSubscription(getFrameFunc);
        }

        public void RemoveBsisOuSubscription(List<long> ouIds)
        {
            subscriptionManager.RemoveBsisOuSubscription(ouIds);
        }

        public void AddBsisOuSubscription(List<long> ouIds)
        {
            subscriptionManager.AddBsisOuSubscription(ouIds);
        }

        /// <summary>
        /// Funkcja wysyłająca  dane
        /// </summary>
        /// <param name="frameData">Dane do wysłania</param>
        /// <param name="receiverIDList">Lista odbiorców ramki</param>
        /// <param name="priority">Priorytet ramki</param>        
        public void Send(XFrame.XFrameData frameData, List<int> receiverIDList, byte priority)
        {
            // A missing connection is reported through ExceptionOccured rather than thrown. If the
            // flag is still set while the socket is down, this also closes the connection.
            if (!Connected)
            {
                OnInnerExceptionOccured(new InvalidOperationException("Nie można wysłać ramki. Brak połączenia z serwerem XACS!"));
                return;
            }

            // Bad arguments, unlike a missing connection, throw to the caller.
            if (frameData.CommandNumber == 0)
                throw new ArgumentException("Nie określono numeru komendy ramki!", "frameData");

            if ((receiverIDList == null || receiverIDList.Count == 0))
                throw new ArgumentException("Lista odbiorców ramki jest pusta!", "receiverIDList");

            // Until the command-2 reply arrives, clientID holds its default or the value from an
            // earlier connection.
            XFrame frame = XFrameFactory.GetFrame(frameData, receiverIDList, priority, clientID);

            // The sender thread takes frames from this list, so adding must hold the same lock.
            lock (framesToSendList)
            {
                framesToSendList.Add(new XFrameSender.XExtFrame(frame, GetExtHeaders(frame)));
            }

            // If the sender is busy, the AutoResetEvent stays signalled, so this frame is still
            // picked up on its next wait.
            senderThreadBlocker.Set();
        }

        /// <summary>
        /// Funkcja wysyłająca na serwer XACS dane
        /// </summary>
        /// <param name="frameData">Dane do wysłania</param>
        /// <param name="receiverIDList">Lista odbiorców</param>
        public void Send(XFrame.XFrameData frameData, List<int> receiverIDList)
        {
            // 128 is the default priority for data frames. System requests use 200.
            Send(frameData, receiverIDList, 128);
        }

        /// <summary>
        /// Funkcja wysyłająca na serwer XACS dane
        /// </summary>
        /// <param name="frameData">Dane do wysłania</param>
        /// <param name="priority">Priorytet wiadomości wysyłanej na serwer</param>
        public void Send(XFrame.XFrameData frameData, byte priority)
        {
            // Sends to the client's own groups. An empty group list makes Send throw an
            // ArgumentException.
            Send(frameData, clientGrups, priority);
        }

        /// <summary>
        /// Funkcja wysyłająca na serwer XACS dane
        /// </summary>
        /// <param name="frameData">Dane do wysłania</param>
        public void Send(XFrame.XFrameData frameData)
        {
            Send(frameData, clientGrups, 128);
        }

        public void SendIDAsk()
        {
            XSystemFrame.XSystemData data = new XSystemFrame.XSystemData();
            data.CommandNumber = 1;
            data.MainClient.ClientType = this.clientType;
            data.MainClient.ClientUsername = this.clientUsername;

            data.MainClient.SenderAdditionalInfo = this.additionalInfo;

            data.MainClient.ClientGroups.AddRange(clientGrups);

            data.MainClient.MapWebServiceAddress = mapWcfPath;

            // OUId and UsernameId are only filled when a value was given.
            if (clientOuId != null)
                data.MainClient.OUId = clientOuId.Value;

            if (clientUserId != null)
                data.MainClient.UsernameId = clientUserId.Value;

            Send(data, 200);
        }

        public void SendUserListAsk()
        {
            XSystemFrame.XSystemData data = new XSystemFrame.XSystemData();
            data.CommandNumber = 3;

            Send(data);
        }

        public void SendServerListAsk()
        {
            XSystemFrame.XSystemData data = new XSystemFrame.XSystemData();
            data.CommandNumber = 7;

            Send(data);
        }

        /// <summary>
        /// Command 5. The reply, command 6, sets the time offset.
        /// </summary>
        public void SendTimeAsk()
        {
            XSystemFrame.XSystemData data = new XSystemFrame.XSystemData();
            data.CommandNumber = 5;

            Send(data, 200);
        }

        private void ProcessSystemFrame(XFrame frame)
        {
            // This is only called for CLS_SYSTEM frames, so the cast holds.
            XSystemFrame systemFrame = (XSystemFrame)frame;

            switch (frame.CommandNumber)
            {
                case 2:
                    {
                        // Command 2 is the server's reply to the registration request.
                        this.clientID = systemFrame.FrameData.MainClient.ClientID;
                        this.dbaPort = systemFrame.FrameData.DBPort;
                        this.dbaAddress = systemFrame.FrameData.DBAddress;
                        this.dbaPath = systemFrame.FrameData.DBPath;

                        // The time request is queued before ConnectionEstablished is raised. Time
                        // may therefore still be unsynchronised inside that event's handlers.
                        SendTimeAsk();

                        OnConnectionEstablished();
                    }
                    break;
                case 6:
                    {
                        // Measured on receipt, so the offset also includes the delivery delay.
                        // Example: arriving at 12:00:05 with server time 12:00:00 gives an offset
                        // of 5 s.
                        timeOffset = DateTime.Now - systemFrame.FrameData.CurrentDateTime;
                        timeSynchronized = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on both checker threads. System frames update client state here before handlers and
        /// the subscription manager see them.
        /// </summary>
        private void OnNewFrameReceived(object sender, FrameHeadersEventArgs eventArgs)
        {
            if (eventArgs.Frame != null && eventArgs.Frame.FrameData != null)
            {
                if (ProcessExtHeaders(eventArgs.Frame, eventArgs.HeaderList))
                {
                    if (eventArgs.Frame.CommandClass == XCommandClass.CLS_SYSTEM)
                        ProcessSystemFrame(eventArgs.Frame);

                    // System frames are passed on to subscribers as well, not just processed
                    // internally.
                    if (NewFrameReceived != null)
                        NewFrameReceived(this, new FrameDataEventArgs(eventArgs.Frame.FrameData));
                }
            }
            else
                OnInnerExceptionOccured(new BadFrameException("Błąd dekodowania ramki!"));
        }

        /// <summary>
        /// Zdarzenie powiadamiające o pozytywnym nawiązaniu połączenia z serwerem
        /// </summary>
        private void OnConnectionEstablished()
        {
            if (ConnectionEstablished != null)
                ConnectionEstablished(this, new EventArgs());
        }

        /// <summary>
        /// Zdarzenie wywoływane w przypadku jeżeli nie nadejdzie ramka od serwera jest określony czas
        /// </summary>
        private void OnFrameGuardianPingTimeout(int pingTime)
        {
            // The resulting PingServerException is not a BadFrameException, so it closes the
            // connection.
            OnInnerExceptionOccured(
                    new PingServerException(string.Format("Przekroczono czas oczekiwania na odpowiedź serwera XACS. Nie uzyskano odpowiedzi w ciągu {0}s, aplikacja zostanie zamknięta.", pingTime))
                );
        }

        /// <summary>
        /// Zdarzenie wywoływane gdy nastapi błąd podczas komunikacji z serwerem XACS
        /// </summary>
        private void OnInnerExceptionOccured(Exception e)
        {

            // Handlers are notified on the reporting thread before the connection is closed.
            if (ExceptionOccured != null)
                ExceptionOccured(this, new ExceptionEventArgs(e));

            lock (closingObject)
            {
                // Decode errors never close the connection. Any other error closes it once,
                // because Close clears the flag that later callers check under this lock.
                if (!(e is BadFrameException) && connected)
                    Close();
            }
        }

        private void OnExceptionOccured(object sender, ExceptionEventArgs eventArgs)
        {
            OnInnerExceptionOccured(eventArgs.Exception);
        }

        /// <summary>
        /// Zdarzenie powiadamiające o pierwszej pozytywnej inicjalizacji połączenia z serwerem
        /// </summary>
        private void OnSocketConnectionEstablished()
        {
            if (SocketConnectionEstablished != null)
                SocketConnectionEstablished(this, new EventArgs());
        }

        /// <summary>
        /// Funkcja pobierająca dodatkowe headery dołączane do wychodzącej ramki
        /// </summary>
        private List<XExtHeader> GetExtHeaders(XFrame frame)
        {
            return null;
        }

        /// <summary>
        /// Funkcja przetwarzająca dodatkowe headery między ramkami
        /// </summary>
        private bool ProcessExtHeaders(XFrame frame, List<XExtHeader> headerList)
        {
            return true;
        }
    }
}
