using System.Collections.Generic;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    /// <summary>
    /// The map's zoom levels ("Poziom 1" to "Poziom 20", from the widest scale to the closest);
    /// each layer and the map get their own copy of them as a zoom level set.
    /// </summary>
    public class ZoomLevelList : List<ZoomLevelWrp>
    {
        public ZoomLevelList()
        {
            var zoomLevelSet = new ZoomLevelSetWrp();
            int number = 1;
            foreach (ZoomLevelWrp zoomLevel in zoomLevelSet.CustomZoomLevels)
            {
                zoomLevel.Name = "Poziom " + number++;
                Add(zoomLevel);
            }
        }

        /// <summary>A new zoom level set with copies of these levels (names and scales).</summary>
        public ZoomLevelSetWrp ToZoomLevelSet()
        {
            var zoomLevelSet = new ZoomLevelSetWrp();
            zoomLevelSet.CustomZoomLevels.Clear();
            zoomLevelSet.CustomZoomLevels.AddRange(this.Select(item => item.CloneDeep()).ToList());
            return zoomLevelSet;
        }
    }
}
