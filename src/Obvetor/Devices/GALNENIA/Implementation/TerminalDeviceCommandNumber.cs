namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Command numbers of the PSP 2.5 terminal device frames (XTerminalDeviceFrame), as the
    /// terminals send and read them: 2 asks for a position, 7 sends a navigation target and 3 is
    /// the terminal's response. (The code names them from XACC.Devices.PSP.ConstantsPSP25; a
    /// top-level XACC namespace would hide the XACC class from every file importing
    /// Obvetor.XACCv3, so they stand in the terminals' namespace.)
    /// </summary>
    public static class TerminalDeviceCommandNumber
    {
        public const int Response = 3;
    }
}
