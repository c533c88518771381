using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Info.Formatter
{
    // Obiekt formatowalny, dostarczajacy w wyniku formatowania ciąg znaków reprezentujący dane informacyjne.
    public interface IInfoFormattable
    {
        /// <summary>
        /// The formatter decides the markup, so one object can render in several formats.
        /// </summary>
        string GetFormattedText(IInfoFormatter formatter);
    }
}
