/*
 * Inclusive range check whose bounds may come in either order: 5 lies between 1 and 9, and between
 * 9 and 1.
 */
namespace System
{
    public static class IComparableExtensions
    {
        public static bool IsBetween<T>(this IComparable<T> value, T from, T to)
        {
            return value.CompareTo(from) >= 0 && value.CompareTo(to) <= 0 ||
                    value.CompareTo(to) >= 0 && value.CompareTo(from) <= 0;
        }
    }
}
