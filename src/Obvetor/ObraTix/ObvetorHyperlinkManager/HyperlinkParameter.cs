namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    /// <summary>
    /// Names of the hyperlink parameters the handlers read: the link's display name, and a sub-action
    /// that replaces the one of the link.
    /// </summary>
    public enum HyperlinkParameter
    {
        linkName,
        overrideSubAction
    }
}
