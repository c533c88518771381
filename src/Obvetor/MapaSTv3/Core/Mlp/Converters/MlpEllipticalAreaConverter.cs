/*
 * Converts an MLP elliptical area into a polygon. The center is reprojected to EPSG 2180, where
 * the ellipse is built and rotated in meters, and the result is converted back to the source SRID.
 */
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Mlp;
using Obvetor.MapaSTv3.Core.Projection;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public class MlpEllipticalAreaConverter : MlpShapeConverter
    {
        protected override BaseShape ConvertCore(MlpShape mlpShape)
        {
            var mlpEllipticalArea = mlpShape as MlpEllipticalArea;
            var geographyUnit = GetGeographyUnit(mlpEllipticalArea);
            var distanceUnit = mlpEllipticalArea.DistanceUnit.ToDistanceUnit();

            var converter = new ShapeSridConverter(SridRepository.GetById(mlpEllipticalArea.Srid), SridRepository.EPSG_2180);

            var centerPoint = new PointShape(mlpEllipticalArea.Coord.ToVertex());

            centerPoint = converter.Convert(centerPoint) as PointShape;

            // SemiMinor and SemiMajor are passed as the ellipse's two radii, in that order.
            BaseShape ellipseShape = new EllipseShape(centerPoint, mlpEllipticalArea.SemiMinor, mlpEllipticalArea.SemiMajor, GeographyUnit.Meter, distanceUnit);

            // A zero buffer replaces the ellipse with its polygon outline before rotation and
            // reprojection.
            ellipseShape = ellipseShape.Buffer(0, GeographyUnit.Meter, distanceUnit);

            // The angle is brought to degrees and subtracted from 360: both 30° and π/6 radians
            // give a rotation of 330.
            float angle = 360f - (float)ConvertAngle(mlpEllipticalArea.Angle, mlpEllipticalArea.AngularUnit, MlpAngularUnit.Degrees);

            if (angle != 0)
                ellipseShape.Rotate(centerPoint, angle);

            return converter.ConvertReverse(ellipseShape);
        }
    }
}
