/*
 * Assembly-level marker attribute that carries no data beyond being present.
 */
using System;


namespace System.Drawing {
    [AttributeUsage(AttributeTargets.Assembly)]
    sealed class BitmapSuffixInSameAssemblyAttribute : Attribute {
        public BitmapSuffixInSameAssemblyAttribute() { }
    }
}
