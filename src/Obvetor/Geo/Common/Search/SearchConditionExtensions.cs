using System.Globalization;

namespace Obvetor.Geo.Common.Search
{
    public static class SearchConditionExtensions
    {
        /// <summary>
        /// A value fits a condition when it is not empty; the ordering conditions compare numbers,
        /// so they also need a number (either decimal separator).
        /// </summary>
        public static bool IsValidCondition(this SearchCondition searchCondition, string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            if (searchCondition.IsOneOf(SearchCondition.Greater, SearchCondition.GreaterOrEqual, SearchCondition.Less, SearchCondition.LessOrEqual))
            {
                double number;
                return double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            }

            return true;
        }
    }
}
