using System.Drawing;

namespace Obvetor.ObraTix.PrintingFramework.Properties
{
    /// <summary>
    /// The images of the printed reports. The image files are not part of the sources: each is a
    /// blank placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The tick drawn in a checked report check box (16 x 16, blank).</summary>
        internal static Bitmap CheckBox { get { return new Bitmap(16, 16); } }
    }
}
