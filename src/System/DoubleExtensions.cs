using System;

namespace System
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// The value with exactly the given number of decimal places, in the current culture; e.g.
        /// 12.5 with 6 gives "12.500000".
        /// </summary>
        public static String ToString(this Double value, Int32 decimals)
        {
            return value.ToString("F" + decimals);
        }
    }
}
