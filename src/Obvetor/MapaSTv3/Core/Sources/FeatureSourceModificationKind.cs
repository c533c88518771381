/*
 * Kind of change to a feature source: add, remove or update, numbered 1 to 3.
 */
using System.Windows.Forms;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public enum FeatureSourceModificationKind
    {
        Add = 1,
        Remove = 2,
        Update = 3
    }
}
