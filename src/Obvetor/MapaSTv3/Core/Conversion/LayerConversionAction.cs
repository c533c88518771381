/*
 * Defines an exception for layer conversion failures, built on ApplicationException, and a class
 * that holds a name. The exception's three constructors pass their arguments straight to the base.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Conversion
{
    public class LayerConversionException : ApplicationException
    {
        public LayerConversionException()
        {
        }

        public LayerConversionException(string message)
            : base(message)
        {
        }

        public LayerConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class LayerConversionAction
    {
        string name;

        public LayerConversionAction(string name)
        {
            // The name is stored as given, even if null, and the getter below returns it
            // unchanged.
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }
}
