/*
 * Maps each MLP shape type to one shared converter instance. All mappings are registered once in
 * the static constructor and handed out by the shape's runtime type.
 */
using Obvetor.Geo.Mlp;
using Obvetor.MapaSTv3.Core.Mlp.Converters;
using System;
using System.Collections.Generic;

namespace Obvetor.MapaSTv3.Core.Mlp
{
    public static class MlpShapeConverterFactory
    {
        #region Fields

        /// <summary>
        /// Holds a single converter per type. The converters shown keep no fields, so sharing one
        /// instance carries no state between calls.
        /// </summary>
        private static Dictionary<Type, MlpShapeConverter> mappedConverters;

        #endregion Fields

        #region Constructors

        static MlpShapeConverterFactory()
        {
            mappedConverters = new Dictionary<Type, MlpShapeConverter>();
            // A new MLP shape type needs its converter registered here; Add throws on a duplicate
            // type key.
            mappedConverters.Add(typeof(MlpPoint), new MlpPointConverter());
            mappedConverters.Add(typeof(MlpLineString), new MlpLineStringConverter());
            mappedConverters.Add(typeof(MlpBox), new MlpBoxConverter());
            mappedConverters.Add(typeof(MlpLinearRing), new MlpLinearRingConverter());
            mappedConverters.Add(typeof(MlpPolygon), new MlpPolygonConverter());
            mappedConverters.Add(typeof(MlpCircularArcArea), new MlpCircularArcAreaConverter());
            mappedConverters.Add(typeof(MlpCircularArea), new MlpCircularAreaConverter());
            mappedConverters.Add(typeof(MlpEllipticalArea), new MlpEllipticalAreaConverter());
            mappedConverters.Add(typeof(MlpMultiLineString), new MlpMultiLineStringConverter());
            mappedConverters.Add(typeof(MlpMultiPoint), new MlpMultiPointConverter());
            mappedConverters.Add(typeof(MlpMultiPolygon), new MlpMultiPolygonConverter());
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The lookup matches the exact runtime type, so a subclass of a mapped type, or any
        /// unmapped type, gets null. A null shape throws at GetType.
        /// </summary>
        public static MlpShapeConverter GetShapeConverter(MlpShape shape)
        {
            Type mlpShapeType = shape.GetType();
            if (mappedConverters.ContainsKey(mlpShapeType))
                return mappedConverters[mlpShapeType];
            else
                return null;
        }

        #endregion Methods
    }
}
