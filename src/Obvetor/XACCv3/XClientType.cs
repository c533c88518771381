namespace Obvetor.XACCv3
{
    /// <summary>
    /// Kind of a client of the XACS server. The Server* and Provider* names stand for the same
    /// kinds as the *Server names and SWD, Zestawienia and Mapa.
    /// </summary>
    public enum XClientType : int
    {
        None = 0,
        Unknown = 1,
        MENU = 2,
        SWD = 3,
        ProviderACC = SWD,
        Zestawienia = 4,
        ProviderData = Zestawienia,
        Mapa = 5,
        ProviderMap = Mapa,
        BSIS = 6,
        KAS = 7,
        KWPSP = 8,
        AVL_Client = 9,
        DispatcherStation = 10,
        GPSDevice = 11,
        DeskClient = 12,
        SSPServer = 13,
        SemafornaAplikacija = 14,
        Win = 15,
        XClientSWDSTv3 = 16,
        AvluServer = 17,
        ServerAVL = AvluServer,
        SmsServer = 18,
        ServerSMS = SmsServer,
        KickerServer = 19,
        ServerKicker = KickerServer,
        KwapiServer = 20,
        ServerKWAPI = KwapiServer,
        TapiServer = 21,
        ServerTAPI = TapiServer
    }
}
