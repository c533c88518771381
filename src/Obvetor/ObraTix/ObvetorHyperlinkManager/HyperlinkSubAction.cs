/*
 * Sub-actions parsed from a link's subaction query value; None is used when a link has none.
 */
namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    public enum HyperlinkSubAction
    {
        None = 0,
        Show,
        Edit,
        View,
        Make,
        ViewRecordings,
        MakeSMS
    }
}
