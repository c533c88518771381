/*
 * Moves a latitude/longitude pair between the Windows clipboard and a dictionary keyed by
 * Coordinate, using the text form "latitude;longitude". Copy writes this format with invariant
 * culture, and Paste reads it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace Obvetor.ObraTix.GUIFramework
{
    public static class GeoCoordinates
    {
        /// <summary>
        /// Pobiera i weryfikuje współżędne geograficzne z schowka.
        /// </summary>
        /// <returns>Zwraca współżędne geograficzne z schowka.</returns>
        public static Dictionary<Coordinate, double> Paste()
        {
            Dictionary<Coordinate, double> dictCoordinates = null;
            string coordinates = Clipboard.GetText().Trim();

            // Empty text or text without exactly one semicolon gives null. Null is also returned
            // when either part fails to parse.
            if (!string.IsNullOrEmpty(coordinates) && coordinates.Split(';').Length == 2)
            {
                dictCoordinates = new Dictionary<Coordinate, double>();

                double lat;

                // Commas are turned into dots before invariant parsing, so "52,23; 21,01" yields
                // 52.23 and 21.01, since NumberStyles.Number allows the surrounding spaces. A part
                // such as "1,234.5" becomes "1.234.5" and fails.
                if (double.TryParse(coordinates.Split(';')[0].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out lat))
                {
                    dictCoordinates.Add(Coordinate.Latitude, lat);
                }
                else
                {
                    return null;
                }

                double lon;
                if (double.TryParse(coordinates.Split(';')[1].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out lon))
                {
                    dictCoordinates.Add(Coordinate.Longitude, lon);
                }
                else
                {
                    return null;
                }
            }
            return dictCoordinates;
        }

        /// <summary>
        /// Kopiuje współżędne geograficzne do schowka.
        /// </summary>
        /// <param name="coordinates"></param>
        public static void Copy(Dictionary<Coordinate, double> coordinates)
        {
            // Nothing is copied unless the dictionary holds exactly two entries.
            if (coordinates.Count == 2)
            {
                Clipboard.SetText(string.Format("{0};{1}", coordinates[Coordinate.Latitude].ToString(CultureInfo.InvariantCulture), coordinates[Coordinate.Longitude].ToString(CultureInfo.InvariantCulture)));
            }
        }
    }
}
