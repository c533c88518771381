using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Obvetor.MapaSTv3.Core.Properties
{
    /// <summary>
    /// Resource manager of the map core's images. The image files are not shipped: every image
    /// is a blank 16x16 placeholder.
    /// </summary>
    internal class BlankResourceManager : ResourceManager
    {
        public BlankResourceManager(string baseName, System.Reflection.Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            return new Bitmap(16, 16);
        }
    }
}
