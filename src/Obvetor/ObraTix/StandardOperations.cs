using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Obvetor.ObraTix
{
    /// <summary>
    /// Shared helpers of the data layer and the GUI: text encryption with the framework AES key,
    /// coordinate texts (DMS "52° 13' 45.12\"" and DM "52° 13.7520'"), durations, sizes, MIME types
    /// and the links found in a message text.
    /// </summary>
    public static class StandardOperations
    {
        private static readonly Regex linkRegex = new Regex(@"\b[a-zA-Z][a-zA-Z0-9+.\-]*://[^\s<>""]+", RegexOptions.Compiled);

        #region Encryption

        /// <summary>
        /// AES-encrypts the UTF-8 text and returns it as Base64.
        /// </summary>
        public static string EncryptText(string text, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform enc = aes.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Reverse of EncryptText.
        /// </summary>
        public static string DecryptText(string text, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform dec = aes.CreateDecryptor(key, iv))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }

        #endregion

        #region Coordinates

        private static string Separator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>
        /// Degrees, minutes and seconds: 52.229187 -> 52° 13' 45.07".
        /// </summary>
        public static string CoordinatesDoubleToString(double value)
        {
            double abs = Math.Abs(value);
            int deg = (int)abs;
            double minutes = (abs - deg) * 60.0;
            int min = (int)minutes;
            double sec = Math.Round((minutes - min) * 60.0, 2);
            if (sec >= 60.0)
            {
                sec = 0;
                min++;
            }
            if (min >= 60)
            {
                min = 0;
                deg++;
            }
            return string.Format(CultureInfo.CurrentCulture, "{0}{1}° {2:00}' {3:00.00}\"", value < 0 ? "-" : string.Empty, deg, min, sec);
        }

        /// <summary>
        /// Degrees and decimal minutes: 52.229187 -> 52° 13.7512'.
        /// </summary>
        public static string CoordinatesDoubleToDmString(double value)
        {
            double abs = Math.Abs(value);
            int deg = (int)abs;
            double min = Math.Round((abs - deg) * 60.0, 4);
            if (min >= 60.0)
            {
                min = 0;
                deg++;
            }
            return string.Format(CultureInfo.CurrentCulture, "{0}{1}° {2:00.0000}'", value < 0 ? "-" : string.Empty, deg, min);
        }

        /// <summary>
        /// Reads a DMS text (see CoordinatesDoubleToString); missing parts count as 0.
        /// </summary>
        public static double CoordinatesStringToDouble(string text)
        {
            double[] parts = ReadCoordinateParts(text);
            double value = parts[0] + parts[1] / 60.0 + parts[2] / 3600.0;
            return IsNegative(text) ? -value : value;
        }

        /// <summary>
        /// Reads a DM text (see CoordinatesDoubleToDmString); missing parts count as 0.
        /// </summary>
        public static double CoordinatesDmStringToDouble(string text)
        {
            double[] parts = ReadCoordinateParts(text);
            double value = parts[0] + parts[1] / 60.0;
            return IsNegative(text) ? -value : value;
        }

        private static bool IsNegative(string text)
        {
            return text != null && text.TrimStart().StartsWith("-");
        }

        private static double[] ReadCoordinateParts(string text)
        {
            double[] parts = new double[3];
            if (string.IsNullOrEmpty(text))
                return parts;
            MatchCollection numbers = Regex.Matches(text.Replace(Separator, ".").Replace(',', '.'), @"\d+(\.\d+)?");
            for (int i = 0; i < numbers.Count && i < parts.Length; i++)
                parts[i] = double.Parse(numbers[i].Value, CultureInfo.InvariantCulture);
            return parts;
        }

        #endregion

        #region Texts

        /// <summary>
        /// Duration in seconds as H:MM:SS, e.g. 3725 -> 1:02:05.
        /// </summary>
        public static string SecondsCountToString(long seconds)
        {
            TimeSpan span = TimeSpan.FromSeconds(Math.Abs(seconds));
            return string.Format("{0}{1}:{2:00}:{3:00}", seconds < 0 ? "-" : string.Empty, (long)span.TotalHours, span.Minutes, span.Seconds);
        }

        /// <summary>
        /// Size in bytes as text with a binary unit, e.g. 1536 -> "1,5 KB" (current culture).
        /// </summary>
        public static string BytesLengthToText(long length)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double size = length;
            int unit = 0;
            while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit == 0 ? string.Format("{0} {1}", length, units[0]) : string.Format(CultureInfo.CurrentCulture, "{0:0.#} {1}", size, units[unit]);
        }

        /// <summary>
        /// A number written in base 62 (digits 0-9, then A-Z, then a-z), e.g. "1A" -> 72.
        /// </summary>
        public static long FromBase62(string text)
        {
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            long value = 0;
            foreach (char c in text)
            {
                int digit = digits.IndexOf(c);
                if (digit < 0)
                    throw new FormatException("Not a base 62 digit: " + c);
                value = value * 62 + digit;
            }
            return value;
        }

        /// <summary>
        /// MIME type of a file extension (".pdf", "pdf"); application/octet-stream when unknown.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return "application/octet-stream";
            return System.Web.MimeMapping.GetMimeMapping("file" + (extension.StartsWith(".") ? extension : "." + extension));
        }

        /// <summary>
        /// The links (scheme://...) written in a text, each under its own text as the name.
        /// </summary>
        public static Dictionary<string, string> GetLinksFromText(string text)
        {
            Dictionary<string, string> links = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(text))
                return links;
            foreach (Match m in linkRegex.Matches(text))
            {
                string link = m.Value.TrimEnd('.', ',', ';', ')', '!', '?');
                if (!links.ContainsKey(link))
                    links.Add(link, link);
            }
            return links;
        }

        #endregion
    }
}
