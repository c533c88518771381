/*
 * Holds the coordinate converters shared by the map: one shape converter built for the EPSG:2180
 * and EPSG:4326 pair, and two text converters that differ only in format. Both text converters put
 * latitude first. The display converter uses decimal degrees, and the export converter uses
 * degrees, minutes and seconds. Each instance is created once per manager and returned by
 * getter-only properties, so every caller gets the same objects.
 */
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.MapaSTv3.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Projection;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Controls.Map
{
    public class MapProjectionManager {

        private ShapeSridConverter shapeConverter = new ShapeSridConverter(SridRepository.EPSG_2180, SridRepository.EPSG_4326);
        private CoordinatesConverter displayCoordsConverter = new CoordinatesConverter();
        private CoordinatesConverter exportCoordsConverter = new CoordinatesConverter();

        public MapProjectionManager() {
            displayCoordsConverter.CoordinatesFormat = CoordinatesFormat.DecimalDegree;
            displayCoordsConverter.CoordinatesOrder = CoordinatesOrder.LatitudeFirst;

            exportCoordsConverter.CoordinatesFormat = CoordinatesFormat.DegreesMinutesSeconds;
            exportCoordsConverter.CoordinatesOrder = CoordinatesOrder.LatitudeFirst;
        }

        public ShapeSridConverter ShapeConverter {
            get { return shapeConverter; }
        }

        public CoordinatesConverter DisplayCoordsConverter {
            get { return displayCoordsConverter; }
        }

        public CoordinatesConverter ExportCoordsConverter {
            get { return exportCoordsConverter; }
        }
    }
}
