namespace Obvetor.Shared.ACC
{
    /// <summary>
    /// Command class of a frame, carried in byte 12 of the header (FrameHeader.CmdClassPos).
    /// The CmdClass* and XMap names are the same classes under the names the adapter code reads.
    /// </summary>
    public enum CmdClass : byte
    {
        ccPing = 0,
        ccHandShaking = 1,
        ccCommand = 2,
        ccText = 3,
        ccJedn = 4,
        ccBSiS = 5,
        ccRW = 6,
        ccGuard = 7,
        ccLog = 8,
        ccXWD = 9,
        ccSMAP = 10,
        ccDBLog = 11,
        ccELTE = 12,
        ccCatalog = 13,
        ccAdm = 14,
        ccTeleadresy = 15,
        ccUser = 16,
        ccTrans = 17,
        ccMessenger = 18,
        ccDTG = 19,
        ccDTS = 20,
        ccAVLU = 21,
        ccISIWCPR = 22,
        ccSMS = 23,
        ccPLICBD = 24,
        ccFileDB = 25,
        ccERemiza = 26,
        ccTAPI = 27,
        ccDWA = 28,
        ccDSP = 29,
        ccMap = 30,
        ccActe = 31,
        ccPrzekazanie = 32,

        CmdClassJednostka = ccJedn,
        CmdClassBSiS = ccBSiS,
        CmdClassWyjRep = ccRW,
        CmdClassELT = ccELTE,
        CmdClassCatalog = ccCatalog,
        CmdClassDTG = ccDTG,
        CmdClassDTS = ccDTS,
        CmdClassAvlu = ccAVLU,
        XMap = ccMap
    }

    /// <summary>
    /// How a frame is to be sent; new frames are asynchronous.
    /// </summary>
    public enum SendType
    {
        Async,
        Sync
    }

    /// <summary>
    /// Address kind of a client; the value goes out as a two-byte address (Int16).
    /// </summary>
    public enum RodzajAdresu : short
    {
        XAF
    }

    /// <summary>
    /// Application type a client announces in its handshake (read back as Int16).
    /// </summary>
    public enum ApplicationType : short
    {
        Unknown,
        AVLClient,
        DispatcherStation,
        GPSDevice
    }

    public delegate void ReceiveNewFrame(CFrame frame, FrameListEventArgs e);

    public delegate void ReceiveDBInfo();

    public delegate void NewFrameIn(FrameListEventArgs e);

    public delegate void NewFrameOut(FrameListEventArgs e);

    public delegate void ErrorEventHandler(object sender, System.Exception exception);

    /// <summary>
    /// A frame that could not be decoded; Text holds the payload that failed.
    /// </summary>
    public class BadFrameException : System.Exception
    {
        private string _text;

        public string Text { get { return _text; } }

        public BadFrameException(string message) : base(message) { }

        public BadFrameException(string message, System.Exception innerException) : base(message, innerException) { }

        public BadFrameException(string text, string message, System.Exception innerException)
            : base(message, innerException)
        {
            _text = text;
        }
    }
}
