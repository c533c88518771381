using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Linq;

namespace Obvetor.Geo.Common.Helpers
{
    /// <summary>
    /// Culture-independent conversions between values and the text they are stored as (XML, world
    /// files, settings). Numbers are written and read with the invariant culture.
    /// </summary>
    public static class ConvertHelper
    {
        public static String ToString(Double value)
        {
            return ToString(value, CultureInfo.InvariantCulture);
        }

        public static String ToString(Double value, IFormatProvider provider)
        {
            return value.ToString("R", provider);
        }

        public static String ToString(Double value, String format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static String ToString(Double value, String format, IFormatProvider provider)
        {
            return value.ToString(format, provider);
        }

        public static String ToString(Single value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static String ToString(Int32 value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static String ToString(Int64 value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static String ToString(Boolean value)
        {
            return ToString(value, false);
        }

        /// <summary>
        /// "True"/"False", or "true"/"false" when lowerCase is set; ToBool reads both.
        /// </summary>
        public static String ToString(this Boolean value, Boolean lowerCase)
        {
            String text = value.ToString(CultureInfo.InvariantCulture);
            return lowerCase ? text.ToLowerInvariant() : text;
        }

        public static String ToString(Enum value)
        {
            return ToString(value, false);
        }

        /// <summary>
        /// The value's name, lower-cased when lowerCase is set; ToEnum reads both.
        /// </summary>
        public static String ToString(this Enum value, Boolean lowerCase)
        {
            String text = value.ToString();
            return lowerCase ? text.ToLowerInvariant() : text;
        }

        /// <summary>
        /// "0x" followed by the bytes in upper-case hex; ToByteArray reads it back.
        /// </summary>
        public static String ToString(Byte[] value)
        {
            return String.Concat("0x", BitConverter.ToString(value).Replace("-", String.Empty));
        }

        /// <summary>
        /// Reads the whole stream as text in the given encoding.
        /// </summary>
        public static String ToString(Stream stream, Encoding encoding)
        {
            using (var reader = new StreamReader(stream, encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Copies the rest of the stream into a new memory stream, positioned at its start.
        /// </summary>
        public static MemoryStream ToMemoryStream(this Stream stream)
        {
            var result = new MemoryStream();
            stream.CopyTo(result);
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Reads invariant text (as written by ToString); text typed in the current culture, such
        /// as "1,5" in Polish, is read in that culture.
        /// </summary>
        public static Double ToDouble(this String value)
        {
            Double result;
            if (Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return ToDouble(value, CultureInfo.CurrentCulture);
        }

        public static Double ToDouble(String value, IFormatProvider provider)
        {
            return Double.Parse(value, NumberStyles.Float, provider);
        }

        /// <summary>
        /// Reads a number written with either a decimal point or a decimal comma.
        /// </summary>
        public static Double ToDoubleWithDecimalPointCorrection(String value)
        {
            return ToDouble(value.Replace(',', '.'));
        }

        public static Single ToSingle(this String value)
        {
            return Single.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static Int32 ToInteger(String value)
        {
            return Int32.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads "true"/"false" (any case) and the XML schema's "1"/"0".
        /// </summary>
        public static Boolean ToBool(this String value)
        {
            string text = value.Trim();
            if (text == "1" || text == "0")
                return text == "1";
            return Boolean.Parse(text);
        }

        /// <summary>
        /// Reads an enum value by name (any case) or by number.
        /// </summary>
        public static T ToEnum<T>(this String value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value.Trim(), true);
        }

        /// <summary>
        /// Reads hex text, with or without a leading "0x", into bytes.
        /// </summary>
        public static Byte[] ToByteArray(String value)
        {
            String hex = value.Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                hex = hex.Substring(2);
            }
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("Hex text must have an even number of digits.");
            }
            return Enumerable.Range(0, hex.Length / 2)
                .Select(index => Byte.Parse(hex.Substring(index * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                .ToArray();
        }

        /// <summary>
        /// A time given in hours as whole minutes, e.g. 0.5 gives "30 min".
        /// </summary>
        public static String ToMinutes(Double hours)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0} min", (Int64)Math.Round(hours * 60.0));
        }
    }
}
