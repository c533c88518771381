namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    /// <summary>
    /// Names are used as the host part of a link, so renaming a member changes the links it
    /// accepts.
    /// </summary>
    public enum HyperlinkAction
    {
        Dial = 0,
        DialMobile = 1,
        Email = 2,
        WWW = 3,
        KOG = 4,
        BSIS = 5,
        INCIDENT = 6,
        EWID = 7,
        FileDB = 8
    };
}
