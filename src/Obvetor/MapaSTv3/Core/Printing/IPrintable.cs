/*
 * A printable source that is opened, drawn onto a GeoCanvas together with a label list covering
 * all layers, and then closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Printing
{
    public interface IPrintable
    {
        void Open();
        void Close();

        void Print(GeoCanvas canvas, IList<SimpleCandidate> labelInAllLayers);

        bool IsOpen { get; }
        bool IsPrintable { get; }
    }
}
