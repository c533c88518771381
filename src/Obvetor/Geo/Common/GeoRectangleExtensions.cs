/*
 * Converts a GeoRectangle for ThinkGeo and System.Drawing: to a RectangleShape built from its
 * upper-left and lower-right corners, to a whole-number Rectangle, and to WKB or WKT produced
 * through that RectangleShape.
 */
using System;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.Geo.Common
{
    public static class GeoRectangleExtensions
    {
        public static RectangleShape ToRectangleShape(this GeoRectangle item)
        {
            return new RectangleShape(item.XMin, item.YMax, item.XMax, item.YMin);
        }

        /// <summary>
        /// Rounds the minima down and the maxima up so the integer rectangle covers the whole
        /// extent; XMin 1.2 and XMax 3.1 give left 1 and width 3. YMin becomes the top edge.
        /// </summary>
        public static System.Drawing.Rectangle ToRectangle(this GeoRectangle item)
        {
            int left = (int)Math.Floor(item.XMin);
            int top = (int)Math.Floor(item.YMin);
            int right = (int)Math.Ceiling(item.XMax);
            int bottom = (int)Math.Ceiling(item.YMax);
            return new System.Drawing.Rectangle(left, top, right - left, bottom - top);
        }

        public static Byte[] GetWellKnownBinary(this GeoRectangle item)
        {
            return item.ToRectangleShape().GetWellKnownBinary();
        }

        public static String GetWellKnownText(this GeoRectangle item)
        {
            return item.ToRectangleShape().GetWellKnownText();
        }
    }
}
