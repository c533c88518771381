/*
 * A subtype of LayerConversionException whose three constructors pass their arguments unchanged to
 * the base, so any handler that catches LayerConversionException also catches this exception.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Conversion
{
    public class ShapeConflictLayerConversionException : LayerConversionException
    {
        public ShapeConflictLayerConversionException()
        {
        }

        public ShapeConflictLayerConversionException(string message)
            : base(message)
        {
        }

        public ShapeConflictLayerConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
