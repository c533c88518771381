using System.Drawing;

namespace Obvetor.Geo.Gui.Properties
{
    /// <summary>
    /// The images of the Geo.Gui controls. The image files are not part of the sources: each is a
    /// blank placeholder of the size its name gives.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ColorWheel_14 { get { return Blank(14); } }
        internal static Bitmap PageColor_16 { get { return Blank(16); } }
        internal static Bitmap PageColor_32 { get { return Blank(32); } }
        internal static Bitmap PageMargins_16 { get { return Blank(16); } }
        internal static Bitmap PageMargins_32 { get { return Blank(32); } }
        internal static Bitmap PageMarginsCustom_32 { get { return Blank(32); } }
        internal static Bitmap PageMarginsModerate_32 { get { return Blank(32); } }
        internal static Bitmap PageMarginsNarrow_32 { get { return Blank(32); } }
        internal static Bitmap PageMarginsNormal_32 { get { return Blank(32); } }
        internal static Bitmap PageMarginsWide_32 { get { return Blank(32); } }
        internal static Bitmap PageOrientation_16 { get { return Blank(16); } }
        internal static Bitmap PageOrientation_32 { get { return Blank(32); } }
        internal static Bitmap PageOrientationHorizontal_32 { get { return Blank(32); } }
        internal static Bitmap PageOrientationVertical_32 { get { return Blank(32); } }

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
