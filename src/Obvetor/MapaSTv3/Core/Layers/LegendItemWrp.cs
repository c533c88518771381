/*
 * Gives a Map Suite legend item a wrapper whose size and padding properties pass straight through
 * to it. Its image and text styles are held as wrappers, and the setters keep them in step with
 * the item's own styles. The implicit conversion hands out the wrapped item.
 */
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    /// <summary>
    /// Wraps one Map Suite legend item: its size and paddings, the style that draws its image and
    /// the text style of its label.
    /// </summary>
    public class LegendItemWrp
    {
        private readonly LegendItem legendItemCore;
        private StyleWrp imageStyle;
        private TextStyleWrp textStyle;

        public LegendItemWrp() : this(new LegendItem()) { }

        internal LegendItemWrp(LegendItem legendItem)
        {
            legendItemCore = legendItem;
            // The item's text style is wrapped only when it is a TextStyleEx, under a new Guid.
            textStyle = TextStyleWrp.CreateStyle(System.Guid.NewGuid(), legendItem.TextStyle as Obvetor.MapaSTv3.Core.Drawing.Styles.Base.TextStyleEx);
            // When no wrapper comes back, a new text style wrapper is made and set into the item,
            // so the item and the wrapper share one text style from the start.
            if (textStyle == null)
            {
                textStyle = new TextStyleWrp();
                legendItemCore.TextStyle = (TextStyle)(StyleWrp)textStyle;
            }
            // Without an image style on the item, the wrapper's ImageStyle stays null.
            if (legendItem.ImageStyle != null)
                imageStyle = StylesFactory.FromStyle(System.Guid.NewGuid(), legendItem.ImageStyle);
        }

        /// <summary>
        /// These size and padding properties keep no copy of their own; reads and writes go to the
        /// item.
        /// </summary>
        public float Width
        {
            get { return legendItemCore.Width; }
            set { legendItemCore.Width = value; }
        }

        public float Height
        {
            get { return legendItemCore.Height; }
            set { legendItemCore.Height = value; }
        }

        public float ImageLeftPadding
        {
            get { return legendItemCore.ImageLeftPadding; }
            set { legendItemCore.ImageLeftPadding = value; }
        }

        public float ImageTopPadding
        {
            get { return legendItemCore.ImageTopPadding; }
            set { legendItemCore.ImageTopPadding = value; }
        }

        public float TextLeftPadding
        {
            get { return legendItemCore.TextLeftPadding; }
            set { legendItemCore.TextLeftPadding = value; }
        }

        public float TextTopPadding
        {
            get { return legendItemCore.TextTopPadding; }
            set { legendItemCore.TextTopPadding = value; }
        }

        public StyleWrp ImageStyle
        {
            get { return imageStyle; }
            set
            {
                imageStyle = value;
                // Setting null clears the item's image style too; any other value is converted to
                // the Map Suite style it wraps.
                legendItemCore.ImageStyle = value == null ? null : (Style)value;
            }
        }

        public TextStyleWrp TextStyle
        {
            get { return textStyle; }
            set
            {
                textStyle = value;
                // The text style wrapper reaches a Map Suite TextStyle by way of its StyleWrp
                // conversion; null clears the item's text style.
                legendItemCore.TextStyle = value == null ? null : (TextStyle)(StyleWrp)value;
            }
        }

        public static LegendItemWrp CreateLegendItem(LegendItem legendItem)
        {
            if (legendItem == null) return null;
            return new LegendItemWrp(legendItem);
        }

        /// <summary>Hands out the wrapped item itself (the legend layer draws it).</summary>
        public static implicit operator LegendItem(LegendItemWrp legendItem)
        {
            return legendItem == null ? null : legendItem.legendItemCore;
        }
    }
}
