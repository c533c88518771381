namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Command class of an XACS frame: the frame kind that clients subscribe to and that the
    /// server routes by. Several names stand for one class (the names the callers use); the value
    /// travels as an Int32 in the frame header. The organisation-unit class value is also sent as
    /// a command number, so it stays apart from the entity commands (1 to 4).
    /// </summary>
    public enum XCommandClass : int
    {
        None = 0,

        System = 1,
        CLS_SYSTEM = System,
        CommandSystem = System,
        SystemFrame = System,

        CcClientFrame = 2,

        CcMap = 3,
        Map = CcMap,
        XMapFrameData = CcMap,

        CcAVLU = 4,
        AVLU = CcAVLU,
        RecordWrapperFrameData = CcAVLU,
        AvlMessage = CcAVLU,
        DataQueryOptions = CcAVLU,
        // The Android terminals subscribe to AVLU frames under these names.
        VirtualComPortData = CcAVLU,
        XCC_DEVICE_LINK = CcAVLU,

        CcTerminalDevice = 5,
        XTerminalDeviceFrame = CcTerminalDevice,
        XEvent = CcTerminalDevice,
        FB_KOM = CcTerminalDevice,
        Trans = CcTerminalDevice,

        CcFile = 6,
        CcKWAPI = 7,
        CcERemiza = 8,
        CcEWID = 9,
        CcISIWCPR = 10,
        CcKickUpdates = 11,
        CcSelnoVex = 12,

        BSIS = 13,
        XBSISFrameData = BSIS,

        Dictionary = 14,
        XDictionaryCommandClass = Dictionary,
        XDictionaryFrame = Dictionary,
        XDictionaryFrameData = Dictionary,

        Incidents = 15,
        XIncidentFrame = Incidents,

        Dispatch = 16,
        XDispatchFrame = Dispatch,

        Sms = 17,
        Message = 18,
        FileDB = 19,

        ORGANIZATION_UNIT = 20,
        Jednostka = ORGANIZATION_UNIT,
        Entity = ORGANIZATION_UNIT,
        XOrganizationUnitFrameData = ORGANIZATION_UNIT,
        CfdOrganizationUnit = ORGANIZATION_UNIT,

        KOG = 23
    }
}
