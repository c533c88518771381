/*
 * Declares three long-backed dispatch subtypes, coded 0, 1 and 2.
 */
namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public enum DispatchSubTypes : long
    {
        BSIS = 0,
        KATSS = 1,
        OO_GS = 2
    }
}
