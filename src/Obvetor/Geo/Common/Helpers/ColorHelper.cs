using System;
using System.Drawing;

namespace Obvetor.Geo.Common.Helpers
{
    public static class ColorHelper
    {
        /// <summary>
        /// Replaces a boxed colour with the named (known) colour of the same ARGB value, if there
        /// is one; returns whether it did.
        /// </summary>
        public static Boolean TryConvertToKnownColor(ref Object color)
        {
            if (!(color is Color))
            {
                return false;
            }
            Color value = (Color)color;
            if (value.IsKnownColor)
            {
                return true;
            }
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                Color candidate = Color.FromKnownColor(knownColor);
                if (!candidate.IsSystemColor && candidate.ToArgb() == value.ToArgb())
                {
                    color = candidate;
                    return true;
                }
            }
            return false;
        }
    }
}
