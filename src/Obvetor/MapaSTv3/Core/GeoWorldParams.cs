/*
 * Holds a map view's parameters in one mutable object: the world extent, its geography unit, the
 * screen width and height, and the scale.
 */
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core
{
    public class GeoWorldParams 
    {
        private ThinkGeo.MapSuite.Core.RectangleShape worldExtent;
        private GeographyUnitEx geographyUnit;
        private int screenWidth;
        private int screenHeight;
        private double scale;

        /// <summary>
        /// Defaults to a null extent, meters, and zero width, height and scale. No setter validates
        /// its value, so a zero may still be present when callers divide by it.
        /// </summary>
        public GeoWorldParams() : this(null, GeographyUnitEx.Meter, 0, 0, 0) { }
        public GeoWorldParams(ThinkGeo.MapSuite.Core.RectangleShape worldExtent, GeographyUnitEx geographyUnit, int screenWidth, int screenHeight, double scale)
        {
            this.worldExtent = worldExtent;
            this.geographyUnit = geographyUnit;
            this.screenWidth = screenWidth;
            this.screenHeight = screenHeight;
            this.scale = scale;
        }

        public ThinkGeo.MapSuite.Core.RectangleShape WorldExtent
        {
            get { return worldExtent; }
            set { worldExtent = value; }
        }

        public GeographyUnitEx GeographyUnit
        {
            get { return geographyUnit; }
            set { geographyUnit = value; }
        }

        public int ScreenWidth
        {
            get { return screenWidth; }
            set { screenWidth = value; }
        }

        public int ScreenHeight
        {
            get { return screenHeight; }
            set { screenHeight = value; }
        }

        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }
    }
}
