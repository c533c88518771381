/*
 * Formats info elements and content with an InfoAppearance, using the visible info kinds, the
 * visibility of empty values and the decimal digit count.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obvetor.MapaSTv3.Core.Info.Formatter
{
    public interface IInfoFormatter
    {
        List<InfoKind> InfoKindsVisible { get; }
        
        bool EmptyValuesVisible { get; set; }
        int DecimalDigitsCount { get; set; }

        string FormatElement(InfoElementKind elementKind, string value, InfoAppearance style);
        string FormatContent(string value, InfoAppearance style);
    }
}
