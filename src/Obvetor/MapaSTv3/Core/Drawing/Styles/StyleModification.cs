/*
 * Immutable pair of a style wrapper and the kind of change made to it, set once in the constructor
 * and exposed through read-only properties.
 */
namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class StyleModification
    {
        private StyleWrp style;
        private StyleModificationKind modificationKind;
        
        public StyleModification(StyleWrp style, StyleModificationKind modificationKind)
        {
            this.style = style;
            this.modificationKind = modificationKind;
        }

        public StyleWrp Style
        {
            get { return this.style; }
        }

        public StyleModificationKind ModificationKind
        {
            get { return this.modificationKind; }
        }
    }
}
