/*
 * Declares the units the area shapes use and the base class for all areas.
 */
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    public enum MlpAngularUnit
    {
        Degrees,

        Radians,
    }

    public enum MlpDistanceUnit
    {

        /// <summary>
        /// Singular and plural names share each value, so Meter equals Meters and either name
        /// parses to the same unit.
        /// </summary>
        Meter = 0,

        Meters = 0,

        Foot = 1,

        Feet = 1,

        Kilometer = 2,

        Kilometers = 2,

        Mile = 3,

        Miles = 3,

        Yard = 5,

        Yards = 5,
    }
    
    public abstract class MlpAreaBase : MlpShape
    {
        public MlpAreaBase()
        {
        }

        public MlpAreaBase(string id)
            : base(id)
        {
        }
    }
}
