/*
 * Comparison kinds for date filters, and the AND/OR logic that joins conditions.
 */
namespace Obvetor.ObraTix.Filters
{
    public enum EnumFilterDate
    {
        GREATER = 1,
        LOWER = 2,
        GREATER_AND_EQUALS = 3,
        LOWER_AND_EQUALS = 4,
        EQUALS = 5
    }

    public enum EnumFilterLogic
    {
        OR = 1,
        AND = 2
    }
}
