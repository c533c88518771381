/*
 * Declares reserve availability states and reserve kinds; ReserveKind jumps from Other = 3 to GS =
 * 6.
 */
namespace Obvetor.ObraTix.Model.Entities.Reserves
{
    public enum BSISReserveStatusKind : short
    {
        UNAVAIBLE = 0,
        AVAIBLE = 1,
        IN_ACTION = 2
    }

    public enum ReserveKind : short
    {
        Group = 0,
        COO = 1,
        WOO = 2,
        Other = 3,
        GS = 6,
    }
}
