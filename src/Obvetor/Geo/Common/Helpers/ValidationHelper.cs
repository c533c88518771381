using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Obvetor.Geo.Common.Helpers
{
    /// <summary>
    /// Checks and cleans user-typed names and numbers: file names, database table names, digits.
    /// </summary>
    public static class ValidationHelper
    {
        private static readonly Regex DbTableNameRegex = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");
        private static readonly Regex NumberRegex = new Regex(@"^[-+]?\d+([.,]\d+)?$");

        /// <summary>
        /// Keeps only the digits, e.g. "Layer_2 copy 3" gives "23".
        /// </summary>
        public static String FilterToDigits(String value)
        {
            return new String(value.Where(Char.IsDigit).ToArray());
        }

        /// <summary>
        /// Keeps the digits, a leading sign and the decimal separators.
        /// </summary>
        public static String FilterToNumber(String value)
        {
            var chars = value.Where((item, index) => Char.IsDigit(item) || item == '.' || item == ','
                || ((item == '-' || item == '+') && index == 0));
            return new String(chars.ToArray());
        }

        public static String FilterToFileName(String value)
        {
            var invalid = Path.GetInvalidFileNameChars();
            return new String(value.Where(item => !invalid.Contains(item)).ToArray());
        }

        /// <summary>
        /// Letters, digits and underscores, not starting with a digit; other characters are
        /// dropped and spaces become underscores.
        /// </summary>
        public static String FilterToDbTableName(String value)
        {
            var chars = value.Replace(' ', '_').Where(item => (item < 128 && Char.IsLetterOrDigit(item)) || item == '_').ToArray();
            var result = new String(chars);
            return result.Length > 0 && Char.IsDigit(result[0]) ? "_" + result : result;
        }

        public static Boolean ValidateFileName(String value)
        {
            return !String.IsNullOrEmpty(value) && value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        public static Boolean ValidateDbTableName(String value)
        {
            return !String.IsNullOrEmpty(value) && DbTableNameRegex.IsMatch(value);
        }

        public static Boolean ValidateNumber(String value)
        {
            return !String.IsNullOrEmpty(value) && NumberRegex.IsMatch(value.Trim());
        }
    }
}
