/*
 * Converts coordinates between doubles and text in decimal-degree, degrees-minutes-seconds or
 * degrees-minutes form. The static methods for each form do the actual work. An instance keeps a
 * chosen format and order and routes each call to the matching static method, and the static
 * ToString and FromString overloads just build a throwaway instance. Decimal text goes through the
 * invariant culture, while DMS and DM text is built and parsed with the current culture's decimal
 * separator and negative sign. A pair of coordinates is joined with a semicolon in the order the
 * instance holds.
 */
using System;
using System.Globalization;
using Obvetor.Geo.Common.Helpers;

namespace Obvetor.Geo.Common
{
    public class CoordinatesConverter
    {
        /// <summary>
        /// Both fields are read on every call, so changing CoordinatesFormat or CoordinatesOrder
        /// after construction affects later conversions.
        /// </summary>
        private CoordinatesFormat coordinatesFormat;
        private CoordinatesOrder coordinatesOrder;

        /// <summary>
        /// The parameterless chain gives degrees-minutes-seconds and longitude first.
        /// </summary>
        public CoordinatesConverter() : this(CoordinatesFormat.DegreesMinutesSeconds)
        {
        }

        public CoordinatesConverter(CoordinatesFormat coordinatesFormat) : this(coordinatesFormat, CoordinatesOrder.LongitudeFirst)
        {
        }

        public CoordinatesConverter(CoordinatesFormat coordinatesFormat, CoordinatesOrder coordinatesOrder)
        {
            this.coordinatesFormat = coordinatesFormat;
            this.coordinatesOrder = coordinatesOrder;
        }
        
        /// <summary>
        /// Retrieves <see cref="CoordinatesConverter"/> object with default settings.
        /// </summary>
        public static CoordinatesConverter DefaultConverter
        {
            // Returns the one shared static instance, not a copy, so setting its format or order
            // changes it for every caller of DefaultConverter.
            get
            {
                return defaultConverter;
            }
        }

        /// <summary>
        /// The setter accepts any value; an unsupported format fails only later, with
        /// NotSupportedException, when ToString or FromString is called.
        /// </summary>
        public CoordinatesFormat CoordinatesFormat
        {
            get
            {
                return this.coordinatesFormat;
            }
            set
            {
                this.coordinatesFormat = value;
            }
        }

        /// <summary>
        /// Only LatitudeFirst changes the output; every other value behaves as longitude first.
        /// </summary>
        public CoordinatesOrder CoordinatesOrder
        {
            get
            {
                return this.coordinatesOrder;
            }
            set
            {
                this.coordinatesOrder = value;
            }
        }

        /// <summary>
        /// Converts coordinate to string in "DecimalDegress" format.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static String ToStringDec(Double coordinate)
        {
            // Passes the invariant culture, unlike the DMS and DM methods, which use the current
            // culture.
            return ConvertHelper.ToString(coordinate, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts coordinate that in string in "DecimalDegress" format to double.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static Double FromStringDec(String coordinate)
        {
            // Uses the invariant culture, the same one ToStringDec passes.
            return ConvertHelper.ToDouble(coordinate, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts coordinate to string in "DegreesMinutesSeconds" format.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static String ToStringDms(Double coordinate)
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            try
            {
                // Convert.ToDecimal throws for NaN, infinities and values beyond decimal range,
                // and the catch below turns that into the zero text.
                Decimal decimalDegress = Convert.ToDecimal(coordinate);

                // Zero skips the arithmetic and returns fixed text with the culture's separator,
                // such as 00° 00' 00.00" where the separator is a period.
                if (decimalDegress == 0.0m)
                {
                    return String.Format("00° 00' 00{0}00\"", currentCulture.NumberFormat.NumberDecimalSeparator);
                }
                else
                {
                    // From here all work is in seconds. For example, 55.755 becomes 200718, which
                    // gives 55 degrees (198000) with 2718 left, then 45 minutes (2700), then 18
                    // seconds, printed as 55° 45' 18.00".
                    decimalDegress *= 3600;
                    Int32 degress = 0;
                    Int32 minutes = 0;
                    Decimal seconds = 0.0m;
                    // The sign is written once, before the degrees, and the parts are worked from
                    // the absolute value, so -12.5 gives -12° 30' 00.00".
                    String sign = decimalDegress < 0 ? currentCulture.NumberFormat.NegativeSign : String.Empty;
                    decimalDegress = Math.Abs(decimalDegress);
                    degress = (Int32)Math.Floor(decimalDegress / 3600);
                    decimalDegress -= degress * 3600;
                    minutes = (Int32)Math.Floor(decimalDegress / 60);
                    decimalDegress -= minutes * 60;
                    // Seconds are kept to four decimals. Rounding can reach 60, as 59.99996 does,
                    // and the clamp below keeps the seconds field under 60.
                    seconds = Math.Round(decimalDegress, 4);
                    if (seconds >= 60.0m)
                    {
                        seconds = 59.9999m;
                    }
                    // The count of digits after the separator in the seconds' own text picks the
                    // printed precision. Four digits print four decimals, three print three, and
                    // any other count prints two, so 18.125 prints as 18.125 and 18.5 as 18.50.
                    String str = Convert.ToDouble(seconds).ToString();
                    Int32 index = str.IndexOf(currentCulture.NumberFormat.NumberDecimalSeparator);
                    String str2 = str.Substring(index + 1, str.Length - index - 1);
                    if (str2.Length == 4)
                    {
                        return String.Format(currentCulture, "{3}{0:00}° {1:00}' {2:00.0000}\"", degress, minutes, seconds, sign);
                    }
                    else if (str2.Length == 3)
                    {
                        return String.Format(currentCulture, "{3}{0:00}° {1:00}' {2:00.000}\"", degress, minutes, seconds, sign);
                    }
                    else
                    {
                        return String.Format(currentCulture, "{3}{0:00}° {1:00}' {2:00.00}\"", degress, minutes, seconds, sign);
                    }
                }
            }
            catch
            {
                // Any exception in the conversion or formatting returns the same zero text as a
                // zero input.
                return String.Format("00° 00' 00{0}00\"", currentCulture.NumberFormat.NumberDecimalSeparator);
            }
        }

        /// <summary>
        /// Converts coordinate that in string in "DegreesMinutesSeconds" format to double.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static Double FromStringDms(String coordinate)
        {
            // Null or empty input gives 0 rather than an error.
            if (String.IsNullOrEmpty(coordinate))
            {
                return 0;
            }
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            String[] separator = { "°", "'", "\"" };
            // Empty pieces next to the symbols are dropped, so 55° 45' 18" splits into "55", " 45"
            // and " 18". Any count other than three returns 0.
            String[] baseParams = coordinate.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            if (baseParams.Length == 3)
            {
                // Only the seconds piece accepts either a period or a comma, by mapping both to
                // the current separator. Degrees and minutes must use the current culture's own
                // number format.
                baseParams[2] = baseParams[2].Replace(".", currentCulture.NumberFormat.NumberDecimalSeparator);
                baseParams[2] = baseParams[2].Replace(",", currentCulture.NumberFormat.NumberDecimalSeparator);
                // A piece that is only whitespace counts as 0. Text that Decimal.Parse rejects
                // throws FormatException, which is not caught here. Degrees and minutes are scaled
                // to seconds: 55, 45 and 18 give 198000 + 2700 + 18 = 200718, and 200718 / 3600 =
                // 55.755.
                Decimal degress = String.IsNullOrEmpty(baseParams[0].Trim()) ? 0 : Decimal.Parse(baseParams[0], currentCulture) * 3600;
                Decimal minutes = String.IsNullOrEmpty(baseParams[1].Trim()) ? 0 : Decimal.Parse(baseParams[1], currentCulture) * 60;
                // The sign is taken from the degrees text, not its parsed value, so -0° 30' 0"
                // still gives -0.5 even though -0 parses as 0.
                Decimal seconds = String.IsNullOrEmpty(baseParams[2].Trim()) ? 0 : Decimal.Parse(baseParams[2], currentCulture);
                // A leading minus on the degrees applies to the whole value, so "-12° 30' 0\"" gives
                // -12.5.
                return Convert.ToDouble((baseParams[0].Trim().StartsWith(currentCulture.NumberFormat.NegativeSign, StringComparison.Ordinal) ? degress - minutes - seconds : degress + minutes + seconds) / 3600);
            }
            return 0;
        }

        /// <summary>
        /// Converts coordinate to string in "DegreesMinutes" format.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static String ToStringDm(Double coordinate)
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            try
            {
                // As in ToStringDms, NaN or out-of-range values throw here and fall through to the
                // zero text in the catch.
                Decimal decimalDegress = Convert.ToDecimal(coordinate);
                if (decimalDegress == 0.0m)
                {
                    // Zero returns fixed text such as 00° 00.00' where the separator is a period.
                    return String.Format("00° 00{0}00'", currentCulture.NumberFormat.NumberDecimalSeparator);
                }
                else
                {
                    // Same scheme as ToStringDms, in minutes: 12.5 becomes 750, which is 12°
                    // 30.00', and -12.5 gives -12° 30.00'.
                    decimalDegress *= 60;
                    Int32 degress = 0;
                    Decimal minutes = 0;
                    String sign = decimalDegress < 0 ? currentCulture.NumberFormat.NegativeSign : String.Empty;
                    decimalDegress = Math.Abs(decimalDegress);
                    degress = (Int32)Math.Floor(decimalDegress / 60);
                    decimalDegress -= degress * 60;
                    // Minutes keep four decimals and are clamped to 59.9999 when rounding reaches
                    // 60. Precision then follows the digit count as in ToStringDms, so 55.755
                    // (3345.3 minutes) prints as 55° 45.30'.
                    minutes = Math.Round(decimalDegress, 4);
                    if (minutes >= 60.0m)
                    {
                        minutes = 59.9999m;
                    }
                    String str = Convert.ToDouble(minutes).ToString();
                    Int32 index = str.IndexOf(currentCulture.NumberFormat.NumberDecimalSeparator);
                    String str2 = str.Substring(index + 1, str.Length - index - 1);
                    if (str2.Length == 4)
                    {
                        return String.Format(currentCulture, "{2}{0:00}° {1:00.0000}'", degress, minutes, sign);
                    }
                    else if (str2.Length == 3)
                    {
                        return String.Format(currentCulture, "{2}{0:00}° {1:00.000}'", degress, minutes, sign);
                    }
                    else
                    {
                        return String.Format(currentCulture, "{2}{0:00}° {1:00.00}'", degress, minutes, sign);
                    }
                }
            }
            catch
            {
                return String.Format("00° 00{0}00'", currentCulture.NumberFormat.NumberDecimalSeparator);
            }
        }

        /// <summary>
        /// Converts coordinate that in string in "DegreesMinutes" format to double.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public static Double FromStringDm(String coordinate)
        {
            if (String.IsNullOrEmpty(coordinate))
            {
                return 0;
            }
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            String[] separator = { "°", "'" };
            String[] baseParams = coordinate.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            // Exactly two pieces, degrees and minutes, are needed; any other count returns 0. Only
            // the minutes piece accepts either separator.
            if (baseParams.Length == 2)
            {
                baseParams[1] = baseParams[1].Replace(".", currentCulture.NumberFormat.NumberDecimalSeparator);
                baseParams[1] = baseParams[1].Replace(",", currentCulture.NumberFormat.NumberDecimalSeparator);
                // Degrees are converted to minutes: 12° 30' gives (720 + 30) / 60 = 12.5, and a
                // leading minus applies to the whole value, so -12° 30' gives -12.5.
                Decimal degress = String.IsNullOrEmpty(baseParams[0].Trim()) ? 0 : Decimal.Parse(baseParams[0], currentCulture) * 60;
                Decimal minutes = String.IsNullOrEmpty(baseParams[1].Trim()) ? 0 : Decimal.Parse(baseParams[1], currentCulture);
                // As in FromStringDms, the sign check reads the degrees text, so -0° 30' gives
                // -0.5.
                return Convert.ToDouble((baseParams[0].Trim().StartsWith(currentCulture.NumberFormat.NegativeSign, StringComparison.Ordinal) ? degress - minutes : degress + minutes) / 60);
            }
            return 0;
        }

        /// <summary>
        /// Converts coordinate to string with specified format.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <param name="coordinatesFormat"></param>
        /// <returns></returns>
        public static String ToString(Double coordinate, CoordinatesFormat coordinatesFormat)
        {
            // Each static overload builds a new converter, so DefaultConverter's settings are
            // neither used nor changed. Overloads without an order use LongitudeFirst.
            CoordinatesConverter converter = new CoordinatesConverter(coordinatesFormat);
            return converter.ToString(coordinate);
        }

        /// <summary>
        /// Converts coordinates to string with specified format and order.
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="coordinatesFormat"></param>
        /// <param name="coordinatesOrder"></param>
        /// <returns></returns>
        public static String ToString(Double longitude, Double latitude, CoordinatesFormat coordinatesFormat, CoordinatesOrder coordinatesOrder)
        {
            CoordinatesConverter converter = new CoordinatesConverter(coordinatesFormat, coordinatesOrder);
            return converter.ToString(longitude, latitude);
        }

        /// <summary>
        /// Converts a point to strings with specified format.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="coordinatesFormat"></param>
        public static void ToString(GeoPoint point, out String longitude, out String latitude, CoordinatesFormat coordinatesFormat)
        {
            CoordinatesConverter converter = new CoordinatesConverter(coordinatesFormat);
            // X is written as longitude and Y as latitude.
            longitude = converter.ToString(point.X);
            latitude = converter.ToString(point.Y);
        }

        /// <summary>
        /// Converts a point to string with specified format and order.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="coordinatesFormat"></param>
        /// <param name="coordinatesOrder"></param>
        /// <returns></returns>
        public static String ToString(GeoPoint point, CoordinatesFormat coordinatesFormat, CoordinatesOrder coordinatesOrder)
        {
            CoordinatesConverter converter = new CoordinatesConverter(coordinatesFormat, coordinatesOrder);
            return converter.ToString(point.X, point.Y);
        }

        /// <summary>
        /// Converts string with specified format to double.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <param name="coordinatesFormat"></param>
        /// <returns></returns>
        public static Double FromString(String coordinate, CoordinatesFormat coordinatesFormat)
        {
            CoordinatesConverter converter = new CoordinatesConverter(coordinatesFormat);
            return converter.FromString(coordinate);
        }

        /// <summary>
        /// Converts coordinate to string.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public String ToString(Double coordinate)
        {
            // Default and DegreesMinutesSeconds both produce DMS text and DecimalDegree produces
            // decimal text. Any other format value throws NotSupportedException.
            switch (this.coordinatesFormat)
            {
                case CoordinatesFormat.Default:
                case CoordinatesFormat.DegreesMinutesSeconds:
                    return ToStringDms(coordinate);
                case CoordinatesFormat.DecimalDegree:
                    return ToStringDec(coordinate);
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Converts coordinates to string.
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public String ToString(Double longitude, Double latitude)
        {
            String longX = this.ToString(longitude);
            String latY = this.ToString(latitude);
            // LatitudeFirst gives latitude;longitude, and every other order value gives
            // longitude;latitude. The two parts are joined with a semicolon and no space.
            return String.Format(this.coordinatesOrder == CoordinatesOrder.LatitudeFirst ? "{1};{0}" : "{0};{1}", longX, latY);
        }

        /// <summary>
        /// Converts a point to string.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public String ToString(GeoPoint point)
        {
            // Uses the same X-as-longitude, Y-as-latitude mapping as the static overloads.
            return this.ToString(point.X, point.Y);
        }

        /// <summary>
        /// Converts a point to strings.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        public void ToString(GeoPoint point, out String longitude, out String latitude)
        {
            // Each coordinate is converted on its own, so no semicolon is added.
            longitude = this.ToString(point.X);
            latitude = this.ToString(point.Y);
        }
        
        /// <summary>
        /// Converts string to double.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <returns></returns>
        public Double FromString(String coordinate)
        {
            // Mirrors ToString: Default and DegreesMinutesSeconds parse DMS text, DecimalDegree
            // parses decimal text, and any other value throws.
            switch (this.coordinatesFormat)
            {
                case CoordinatesFormat.Default:
                case CoordinatesFormat.DegreesMinutesSeconds:
                    return FromStringDms(coordinate);
                case CoordinatesFormat.DecimalDegree:
                    return FromStringDec(coordinate);
                default:
                    throw new NotSupportedException();
            }
        }

        #region Private Members

        /// <summary>
        /// Default converter object.
        /// </summary>
        private static CoordinatesConverter defaultConverter = new CoordinatesConverter();

        #endregion
    }
}
