/*
 * Builds a ThinkGeo EllipseShape circle of the given radius around the MLP coordinate. Coordinates
 * count as decimal degrees for EPSG 4326 and as meters otherwise; unlike the arc and elliptical
 * converters, this one does no reprojection.
 */
using Obvetor.Geo.Mlp;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpCircularAreaConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpCircularArea = mlpShape as MlpCircularArea;
            var geographyUnit = GetGeographyUnit(mlpCircularArea);
            var distanceUnit = mlpCircularArea.DistanceUnit.ToDistanceUnit();

            var ellipseShape = new EllipseShape(new PointShape(mlpCircularArea.Coord.ToVertex()),
                                                mlpCircularArea.Radius,
                                                geographyUnit,
                                                distanceUnit);

            return ellipseShape;
        }
    }
}
