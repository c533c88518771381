/*
 * Carries a shape kind and a ThinkGeo shape as event data; both are set once in the constructor,
 * exposed read-only and not checked for null.
 */
using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core
{
    public class ShapeEventArgs : EventArgs
    {
        private ShapeKind shapeKind;
        private BaseShape shape;

        public ShapeEventArgs(ShapeKind shapeKind, BaseShape shape)
        {
            this.shapeKind = shapeKind;
            this.shape = shape;
        }

        public ShapeKind ShapeKind
        {
            get { return this.shapeKind; }
        }   

        public BaseShape Shape
        {
            get { return this.shape; }
        }   
    }
}
