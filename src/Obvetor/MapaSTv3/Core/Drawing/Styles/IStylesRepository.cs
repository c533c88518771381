/*
 * Supplies the available styles split by kind: point, line, area and text, each as its own
 * sequence.
 */
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public interface IStylesRepository
    {
        IEnumerable<PointStyleWrp> GetPointStyles();
        IEnumerable<LineStyleWrp> GetLineStyles();
        IEnumerable<AreaStyleWrp> GetAreaStyles();
        IEnumerable<TextStyleWrp> GetTextStyles();
    }
}
