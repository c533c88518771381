/*
 * Defines a fixed catalogue of point symbol styles for map features, each keyed by a hard-coded
 * Guid. GetBuiltinStyles builds the whole set: plain circles in eleven colors at two opacities,
 * two outlined shapes, and bitmap symbols taken from embedded resources. The named properties and
 * GetDefaultStyle build nothing themselves. They fetch entries by Guid through the inherited
 * indexer, so they work only if the base class has registered the built-in array under those same
 * ids. The private Guid fields are the only link between the array entries and these lookups.
 */
using System;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Properties;
using System.Drawing.Imaging;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class PointStyleList : StylesList<PointStyleWrp>
    {
        /// <summary>
        /// Every built-in style's identity is the literal Guid held in one of these fields.
        /// Changing a value gives that style a new id, and any lookup made with the old value will
        /// no longer find it. Keep each literal unique, because the properties and the default
        /// style find entries by this key alone.
        /// </summary>
        private readonly Guid EMPTY = new Guid("867f6364-b44c-42c9-8eb6-f035b6efdfeb");
        /// <summary>
        /// The circle ids come in pairs per color. The _255 id is built with alpha 255, which is
        /// fully opaque and labelled "P:0%". The _100 id is built with alpha 100, which gives about
        /// 39% opacity: 1 − 100/255 ≈ 0.61, shown as "P:61%" in its label.
        /// </summary>
        private readonly Guid CIRCLE_8_BLACK_255 = new Guid("fef2fdb7-43e0-4b89-a08a-ea333d187ac8");
        private readonly Guid CIRCLE_8_BLACK_100 = new Guid("0e340a01-2378-4925-b8ca-a12d4e2c138e");
        private readonly Guid CIRCLE_8_GRAY_255 = new Guid("b6a462cc-ecc7-49aa-ba4a-57326ed84053");
        private readonly Guid CIRCLE_8_GRAY_100 = new Guid("63fbf95a-f0f1-4153-87b4-14a1a88f3193");
        private readonly Guid CIRCLE_8_BLUE_255 = new Guid("1a72cdba-88b6-440c-918c-86e0ab77a6e4");
        private readonly Guid CIRCLE_8_BLUE_100 = new Guid("c8793f0c-9666-47ff-a8db-e51cb23809fc");
        private readonly Guid CIRCLE_8_GREEN_255 = new Guid("1f0f90f4-faf2-45cd-87ec-1c04f5ebcc59");
        private readonly Guid CIRCLE_8_GREEN_100 = new Guid("1f7b68d2-a4c0-4cee-9569-bcc4c5c5a640");
        private readonly Guid CIRCLE_8_RED_255 = new Guid("a52e8425-3688-4a49-ae47-7308fad77201");
        private readonly Guid CIRCLE_8_RED_100 = new Guid("2b0a3c66-659a-42e3-b16a-5ff4713c0035");
        private readonly Guid CIRCLE_8_PURPLE_255 = new Guid("70283a69-977b-48c8-9ff5-2acc4e06f97c");
        private readonly Guid CIRCLE_8_PURPLE_100 = new Guid("4c2f50ac-e3c8-4187-9395-677e5560de3d");
        private readonly Guid CIRCLE_8_BROWN_255 = new Guid("a52cbaac-86be-417e-9c2f-e6b790b7d50d");
        private readonly Guid CIRCLE_8_BROWN_100 = new Guid("ba080724-d99d-4a5c-8efc-c93b1bf2a162");
        private readonly Guid CIRCLE_8_CYAN_255 = new Guid("1844c9bc-ed29-4425-aaee-960f2b85cab3");
        private readonly Guid CIRCLE_8_CYAN_100 = new Guid("7c5a8998-7585-4241-929c-c852545cbe7f");
        private readonly Guid CIRCLE_8_MAGNETA_255 = new Guid("f0f4aef2-7e5e-4829-88ab-f561ba1b2f57");
        private readonly Guid CIRCLE_8_MAGNETA_100 = new Guid("2500db71-ae0a-4ddb-ad45-90be55eb8a6f");
        private readonly Guid CIRCLE_8_ORANGE_255 = new Guid("b31926b8-7aad-4a25-b333-cf63b0a33a95");
        private readonly Guid CIRCLE_8_ORANGE_100 = new Guid("8c1069e0-6d14-416c-8773-448cf927cc0d");
        private readonly Guid CIRCLE_8_YELLOW_255 = new Guid("e2007afb-6108-42f0-82cc-c6e5c5fd49de");
        private readonly Guid CIRCLE_8_YELLOW_100 = new Guid("3f542a12-a339-4932-bf3c-8212bcc65053");
        /// <summary>
        /// Unlike the plain circles, this id and the next are built through the overload that also
        /// takes an outline color and an outline width of 2.
        /// </summary>
        private readonly Guid CIRCLE_5_ORANGE = new Guid("e7aec215-1c9d-48fd-b960-3cdd1e0729d8");
        private readonly Guid DIAMOND_7_PURPLE = new Guid("22929392-4cb6-4fa4-b740-23248c4d7140");
        /// <summary>
        /// Image ids below use bitmaps rather than drawn symbols. The "16" in these names matches
        /// the _16 resource bitmaps each one is built from.
        /// </summary>
        private readonly Guid IMAGE_16_ARROW_UP_GREEN = new Guid("90a82f60-5439-4d40-b695-90cb1deca52e");
        private readonly Guid IMAGE_16_ARROW_UP_RED = new Guid("6d75a9f6-eb69-43a4-b884-d0572e6b608e");
        private readonly Guid IMAGE_16_ARROW_UP_BLUE = new Guid("6339e17b-fb55-443b-835e-455ca886e4c0");
        private readonly Guid IMAGE_16_ARROW_UP_GRAY = new Guid("61df161d-2627-4a84-a098-e1de41c6979e");
        private readonly Guid IMAGE_16_ARROW_UP_YELLOW = new Guid("5ee06115-e21d-4d53-8e83-fb0c0e42432e");
        private readonly Guid IMAGE_16_ROADBLOCK = new Guid("b6c5399f-48b6-41d5-a194-4e3e52636b45");
        /// <summary>
        /// The numbered ids map one-to-one onto the Pin_1 … Pin_10 resource bitmaps in
        /// GetBuiltinStyles. Only IMAGE_PIN_1 and IMAGE_PIN_7 have a named property here.
        /// </summary>
        private readonly Guid IMAGE_PIN_1 = new Guid("dc0a2490-32f4-44d3-ae3e-d44daf44aa44");
        private readonly Guid IMAGE_PIN_2 = new Guid("5706bfce-379d-426a-bfd6-c26e5d9192b0");
        private readonly Guid IMAGE_PIN_3 = new Guid("2f47353a-14e5-4ed8-8949-433c329e13aa");
        private readonly Guid IMAGE_PIN_4 = new Guid("7ec88f1a-8d2e-446d-8245-4160120aa4ed");
        private readonly Guid IMAGE_PIN_5 = new Guid("cd0fe58c-383a-48c6-bde7-252528318cae");
        private readonly Guid IMAGE_PIN_6 = new Guid("84a0fc34-0f1c-497e-a14c-1a883cfbb3c3");
        private readonly Guid IMAGE_PIN_7 = new Guid("b39f1c6c-e23c-4efc-ae3f-2f3e198e65d9");
        private readonly Guid IMAGE_PIN_8 = new Guid("b5ac1cd5-4d36-485c-8f30-c2ca59a9af2e");
        private readonly Guid IMAGE_PIN_9 = new Guid("f1bd3333-e420-4846-976b-11a85c74c016");
        private readonly Guid IMAGE_PIN_10 = new Guid("be28bbf1-e0bc-4930-919a-60529c022e92");
        /// <summary>
        /// These two ids are built from the MarkerStart and MarkerStop resource bitmaps.
        /// </summary>
        private readonly Guid MARKER_START = new Guid("1ad028f5-5a53-4ef5-84b4-b301511aaabd");
        private readonly Guid MARKER_STOP = new Guid("adbe772d-3caf-4b37-b460-506fe91d1515");

        /// <summary>
        /// The body is empty, so construction is left entirely to StylesList&lt;PointStyleWrp&gt;.
        /// </summary>
        public PointStyleList()
        { }

        /// <summary>
        /// Returns the same entry as GetDefaultStyle, since both index by CIRCLE_8_BLACK_255.
        /// </summary>
        public PointStyleWrp Circle8Black255
        {
            get { return this[CIRCLE_8_BLACK_255]; }
        }

        /// <summary>
        /// Each circle property below returns only the opaque (_255) variant. The semi-transparent
        /// variants have no named accessor in this class.
        /// </summary>
        public PointStyleWrp Circle8Green255
        {
            get { return this[CIRCLE_8_GREEN_255]; }
        }

        public PointStyleWrp Circle8Red255
        {
            get { return this[CIRCLE_8_RED_255]; }
        }

        public PointStyleWrp Circle8Blue255
        {
            get { return this[CIRCLE_8_BLUE_255]; }
        }

        public PointStyleWrp Circle8Gray255
        {
            get { return this[CIRCLE_8_GRAY_255]; }
        }

        public PointStyleWrp Circle8Yellow255
        {
            get { return this[CIRCLE_8_YELLOW_255]; }
        }

        /// <summary>
        /// The arrow properties each return the entry whose id was paired in GetBuiltinStyles with
        /// the matching ArrowForward*_16 resource.
        /// </summary>
        public PointStyleWrp Image16ArrowUpGreen
        {
            get { return this[IMAGE_16_ARROW_UP_GREEN]; }
        }
        public PointStyleWrp Image16ArrowUpRed
        {
            get { return this[IMAGE_16_ARROW_UP_RED]; }
        }
        public PointStyleWrp Image16ArrowUpBlue
        {
            get { return this[IMAGE_16_ARROW_UP_BLUE]; }
        }
        public PointStyleWrp Image16ArrowUpGray
        {
            get { return this[IMAGE_16_ARROW_UP_GRAY]; }
        }
        public PointStyleWrp Image16ArrowUpYellow
        {
            get { return this[IMAGE_16_ARROW_UP_YELLOW]; }
        }
        public PointStyleWrp Image16Roadblock
        {
            get { return this[IMAGE_16_ROADBLOCK]; }
        }
        /// <summary>
        /// This property indexes by IMAGE_PIN_1, which GetBuiltinStyles pairs with the Pin_1
        /// resource bitmap. The property name is the only place the color appears.
        /// </summary>
        public PointStyleWrp ImagePinGreen
        {
            get { return this[IMAGE_PIN_1]; }
        }
        /// <summary>
        /// This property indexes by IMAGE_PIN_7 (the Pin_7 bitmap), not by a seventh named pin
        /// property. Moving it to another pin means changing this id.
        /// </summary>
        public PointStyleWrp ImagePinOrange
        {
            get { return this[IMAGE_PIN_7]; }
        }
        /// <summary>
        /// MarkerStart and MarkerStop return the entries built from the MarkerStart and MarkerStop
        /// resource bitmaps.
        /// </summary>
        public PointStyleWrp MarkerStart
        {
            get { return this[MARKER_START]; }
        }
        public PointStyleWrp MarkerStop
        {
            get { return this[MARKER_STOP]; }
        }


        /// <summary>
        /// Builds a new array on every call, so each call also converts every resource bitmap again
        /// through ToGeoImage with ImageFormat.Png. Any style a property or GetDefaultStyle returns
        /// must have its id present in this array.
        /// </summary>
        protected override IEnumerable<StyleWrp> GetBuiltinStyles()
        {
            // The circle overload takes id, label, symbol type, size and fill color. The label
            // text follows the pattern "[R:size, P:transparency]": for example, "[R:8, P:61%]"
            // pairs size 8 with alpha 100. If you change a size or alpha, update the label by
            // hand, because nothing derives it from the values. The first entry, EMPTY, is a
            // size-3 circle filled with Transparent. CIRCLE_5_ORANGE uses fill (255,255,128,0)
            // with a darker outline (255,192,64,0) of width 2. DIAMOND_7_PURPLE pairs a Purple
            // fill with a (255,64,0,64) outline of width 2. The image overload takes only id,
            // label and image, so no size or color is set here for those entries.
            return new PointStyleWrp[]{
                PointStyleWrp.CreateStyle(EMPTY, "Pusty", PointSymbolType.Circle, 3, GeoColor.StandardColors.Transparent),
                PointStyleWrp.CreateStyle(CIRCLE_8_BLACK_255, "Czarny [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Black)),
                PointStyleWrp.CreateStyle(CIRCLE_8_BLACK_100, "Czarny [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Black)),
                PointStyleWrp.CreateStyle(CIRCLE_8_GRAY_255, "Szary [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Gray)),
                PointStyleWrp.CreateStyle(CIRCLE_8_GRAY_100, "Szary [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Gray)),
                PointStyleWrp.CreateStyle(CIRCLE_8_BLUE_255, "Niebieski [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Blue)),
                PointStyleWrp.CreateStyle(CIRCLE_8_BLUE_100, "Niebieski [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Blue)),
                PointStyleWrp.CreateStyle(CIRCLE_8_GREEN_255, "Zielony [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Green)),
                PointStyleWrp.CreateStyle(CIRCLE_8_GREEN_100, "Zielony [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Green)),
                PointStyleWrp.CreateStyle(CIRCLE_8_PURPLE_255, "Fioletowy [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Purple)),
                PointStyleWrp.CreateStyle(CIRCLE_8_PURPLE_100, "Fioletowy [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Purple)),
                PointStyleWrp.CreateStyle(CIRCLE_8_RED_255, "Czerwony [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Red)),
                PointStyleWrp.CreateStyle(CIRCLE_8_RED_100, "Czerwony [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Red)),
                PointStyleWrp.CreateStyle(CIRCLE_8_BROWN_255, "Brązowy [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Brown)),
                PointStyleWrp.CreateStyle(CIRCLE_8_BROWN_100, "Brązowy [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Brown)),
                PointStyleWrp.CreateStyle(CIRCLE_8_CYAN_255, "Cyan [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Cyan)),
                PointStyleWrp.CreateStyle(CIRCLE_8_CYAN_100, "Cyan [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Cyan)),
                PointStyleWrp.CreateStyle(CIRCLE_8_MAGNETA_255, "Magenta [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Magenta)),
                PointStyleWrp.CreateStyle(CIRCLE_8_MAGNETA_100, "Magenta [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Magenta)),
                PointStyleWrp.CreateStyle(CIRCLE_8_ORANGE_255, "Pomarańczowy [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Orange)),
                PointStyleWrp.CreateStyle(CIRCLE_8_ORANGE_100, "Pomarańczowy [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Orange)),
                PointStyleWrp.CreateStyle(CIRCLE_8_YELLOW_255, "Żółty [R:8, P:0%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(255, GeoColor.StandardColors.Yellow)),
                PointStyleWrp.CreateStyle(CIRCLE_8_YELLOW_100, "Żółty [R:8, P:61%]", PointSymbolType.Circle, 8, GeoColor.FromArgb(100, GeoColor.StandardColors.Yellow)),
                PointStyleWrp.CreateStyle(CIRCLE_5_ORANGE, "Miejscowość", PointSymbolType.Circle, 5, GeoColor.FromArgb(255, 255, 128, 0), GeoColor.FromArgb(255, 192, 64, 00), 2),
                PointStyleWrp.CreateStyle(DIAMOND_7_PURPLE, "Warstwa dynamiczna", PointSymbolType.Diamond, 7, GeoColor.StandardColors.Purple, GeoColor.FromArgb(255, 64, 0, 64), 2),
                PointStyleWrp.CreateStyle(IMAGE_16_ARROW_UP_GREEN, "Strzałka zielona", Resources.ArrowForwardGreen_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_16_ARROW_UP_RED, "Strzałka czerwona", Resources.ArrowForwardRed_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_16_ARROW_UP_BLUE, "Strzałka niebieska", Resources.ArrowForwardBlue_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_16_ARROW_UP_GRAY, "Strzałka szara", Resources.ArrowForwardGray_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_16_ARROW_UP_YELLOW, "Strzałka żółta", Resources.ArrowForwardYellow_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_16_ROADBLOCK, "Blokada", Resources.Roadblock_16.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_1, "Znacznik 1", Resources.Pin_1.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_2, "Znacznik 2", Resources.Pin_2.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_3, "Znacznik 3", Resources.Pin_3.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_4, "Znacznik 4", Resources.Pin_4.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_5, "Znacznik 5", Resources.Pin_5.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_6, "Znacznik 6", Resources.Pin_6.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_7, "Znacznik 7", Resources.Pin_7.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_8, "Znacznik 8", Resources.Pin_8.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_9, "Znacznik 9", Resources.Pin_9.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(IMAGE_PIN_10, "Znacznik 10", Resources.Pin_10.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(MARKER_START, "Znacznik startu", Resources.MarkerStart.ToGeoImage(ImageFormat.Png)),
                PointStyleWrp.CreateStyle(MARKER_STOP, "Znacznik końca", Resources.MarkerStop.ToGeoImage(ImageFormat.Png))
            };
        }
        /// <summary>
        /// Overrides the base hook for the fallback style. The chosen style is the opaque black
        /// size-8 circle, the same entry Circle8Black255 returns.
        /// </summary>
        protected override PointStyleWrp GetDefaultStyle()
        {
            // The default is found by id, not built here. If CIRCLE_8_BLACK_255 were removed from
            // GetBuiltinStyles or its Guid edited, this lookup would no longer reach that entry.
            return this[CIRCLE_8_BLACK_255];
        }
    }
}
