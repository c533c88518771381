/*
 * Base class for the MLP-to-ThinkGeo shape converters. Callers use Convert, which runs the
 * subclass's ConvertCore and then copies the MLP shape's Id onto the result, so ConvertCore must
 * return a non-null shape. Subclasses share helpers that pick the geography unit from the SRID and
 * convert angles.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Projection;
using Obvetor.Geo.Mlp;
using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Mlp.Converters
{
    public abstract class MlpShapeConverter
    {
        #region Methods

        protected abstract BaseShape ConvertCore(MlpShape mlpShape);

        public BaseShape Convert(MlpShape mlpShape)
        {
            BaseShape baseShape = ConvertCore(mlpShape);
            baseShape.Id = mlpShape.Id;

            return baseShape;
        }

        protected GeographyUnit GetGeographyUnit(MlpShape mlpShape)
        {
            if (mlpShape.Srid == SridRepository.EPSG_4326.Id)
                return GeographyUnit.DecimalDegree;

            return GeographyUnit.Meter;
        }

        /// <summary>
        /// Only degrees and radians are handled, so a differing source means the target is the
        /// other unit: 180 degrees returns π, and π radians returns 180.
        /// </summary>
        protected double ConvertAngle(double angle, MlpAngularUnit sourceAngularUnit, MlpAngularUnit targetAngularUnit)
        {
            if (sourceAngularUnit == targetAngularUnit)
                return angle;

            switch (sourceAngularUnit)
            {
                case MlpAngularUnit.Degrees:
                    return MathHelper.DegToRad(angle);

                case MlpAngularUnit.Radians:
                    return MathHelper.RadToDeg(angle);

                default:
                    throw new NotSupportedException(string.Format("Angular unit {0} is not supported.", sourceAngularUnit));
            }
        }

        #endregion Methods
    }
}
