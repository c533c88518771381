using System.Collections.Generic;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// Base of the style repositories: a repository gives no styles of a kind it does not
    /// override.
    /// </summary>
    public abstract class StylesRepository : IStylesRepository
    {
        public virtual IEnumerable<PointStyleWrp> GetPointStyles()
        {
            return Enumerable.Empty<PointStyleWrp>();
        }

        public virtual IEnumerable<LineStyleWrp> GetLineStyles()
        {
            return Enumerable.Empty<LineStyleWrp>();
        }

        public virtual IEnumerable<AreaStyleWrp> GetAreaStyles()
        {
            return Enumerable.Empty<AreaStyleWrp>();
        }

        public virtual IEnumerable<TextStyleWrp> GetTextStyles()
        {
            return Enumerable.Empty<TextStyleWrp>();
        }
    }
}
