/*
 * Defines the fixed catalogue of built-in area styles, each keyed by a hard-coded Guid, for maps
 * drawn with ThinkGeo MapSuite. GetBuiltinStyles builds every entry with the
 * AreaStyleWrp.CreateStyle overloads and hands the array to the StylesList base. The named
 * properties and GetDefaultStyle then fetch entries back through the base list's Guid indexer. As
 * a result, a property returns whatever the base list holds for its Guid. Guids without a named
 * property are reachable only through the list itself.
 */
using System;
using System.Collections.Generic;

using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class AreaStyleList : StylesList<AreaStyleWrp>
    {
        /// <summary>
        /// Each Guid is the lookup key for one built-in style. AreaStyleWrp.GetPredefinedStyle
        /// finds built-ins by id through GetById, so changing a value here stops a stored id from
        /// matching its style. These are instance field initializers, which C# runs before the base
        /// constructor, so they are already set even if base construction reaches GetBuiltinStyles.
        /// </summary>
        private readonly Guid SIMPLE_2_BLUE_255 = new Guid("81b90161-bedb-4d2f-9422-6a62db238d95");
        private readonly Guid SIMPLE_2_BLUE_100 = new Guid("d58ae737-bd7c-4be9-9470-bc4d2fd0e6c2");
        /// <summary>
        /// Obszar: Pen: StandardColors.Green, Brush: StandardColors.Green (alfa 100)
        /// </summary>
        public AreaStyleWrp Simple2Green100 { get { return this[SIMPLE_2_GREEN_100]; } }
        private readonly Guid SIMPLE_2_GREEN_255 = new Guid("8bbb5139-92b8-4fa9-9817-4e68ffe2eb58");
        private readonly Guid SIMPLE_2_GREEN_100 = new Guid("a967cdd0-f544-43d2-b381-b217a72900f4");
        private readonly Guid SIMPLE_2_PURPLE_255 = new Guid("f1364aa5-0f76-4cd6-8346-f57ecfc9ef76");
        private readonly Guid SIMPLE_2_PURPLE_100 = new Guid("7f3d62dc-8d1c-4b3a-8eca-4eead372d79b");
        private readonly Guid SIMPLE_2_RED_255 = new Guid("9d0aecf8-518d-44d2-bd4b-c6f83bd17ae5");
        /// <summary>
        /// Obszar: Pen: StandardColors.Red, Brush: StandardColors.Red (alfa 100)
        /// </summary>
        public AreaStyleWrp Simple2Red100 { get { return this[SIMPLE_2_RED_100]; } }
        private readonly Guid SIMPLE_2_RED_100 = new Guid("9f55ff0d-d567-48bd-beff-bd6e02c02e88");
        /// <summary>
        /// Obszar: Pen: StandardColors.Red, Brush: StandardColors.Red (alfa 25)
        /// </summary>
        public AreaStyleWrp Simple2Red25 { get { return this[SIMPLE_2_RED_25]; } }
        private readonly Guid SIMPLE_2_RED_25 = new Guid("620f24f9-eaff-4b11-b177-d9bb0d783c5b");
        private readonly Guid PROVINCE = new Guid("ed72f238-2660-456f-9d3a-66216c41c561");
        private readonly Guid DISTRICT = new Guid("eb778950-c5bc-4890-b821-a6de8d67a8ea");
        private readonly Guid COMMUNE = new Guid("650abce0-a666-48ce-a477-d03fbc0a4988");
        private readonly Guid FOREST = new Guid("2505d6a3-c8a8-4391-b067-2a40d92c80b9");
        /// <summary>
        /// Obszar: Województwo
        /// </summary>
        public AreaStyleWrp Province { get { return this[PROVINCE]; } }
        /// <summary>
        /// Obszar: Las
        /// </summary>
        public AreaStyleWrp Forest { get { return this[FOREST]; } }
        /// <summary>
        /// Obszar: Jezioro
        /// </summary>
        public AreaStyleWrp Lake { get { return this[LAKE]; } }
        /// <summary>
        /// SWAMP_1 through ICE are mapped in GetBuiltinStyles to ThinkGeo's predefined AreaStyles
        /// patterns rather than to colours.
        /// </summary>
        private readonly Guid LAKE = new Guid("7e894c58-357a-4c0d-b925-d958ba2e5ac8");
        private readonly Guid SWAMP_1 = new Guid("f9455443-3306-4935-baaa-7cb487aa9b2c");
        private readonly Guid SWAMP_2 = new Guid("ee7d49a8-dbc6-4d3c-9ee3-02150b7634af");
        private readonly Guid SAND = new Guid("649380d1-2833-4be1-bcf6-70eda1eb67a1");
        private readonly Guid ICE = new Guid("ac74a24b-feac-4ee3-bff0-e526fb01e440");
        private readonly Guid SQUARE = new Guid("fac64fc1-e401-43de-acaa-2e04af74df57");
        /// <summary>
        /// Obszar: Plac
        /// </summary>
        public AreaStyleWrp Square { get { return this[SQUARE]; } }
        /// <summary>
        /// Of the building keys, only BUILDINGS gets a visible outline (black, width 1); the others
        /// use the fill-only overload and so have a transparent outline.
        /// </summary>
        private readonly Guid BUILDINGS = new Guid("a0b5c8fb-e307-42bf-97b3-4b9e1c4d405f");
        private readonly Guid INDUSTRIAL_BUILDINGS = new Guid("8aa656c8-2f31-477c-8450-73e879c81e94");
        private readonly Guid PUBLIC_BUILDINGS = new Guid("fccb7ecf-9242-43ee-9be8-b6da0d9adc7f");
        private readonly Guid HISTORIC_BUILDINGS = new Guid("69615e55-33f5-48ab-898d-a23149c9ef57");

        /// <summary>
        /// Land-use keys: only RAILWAY_STATION gets a black outline, and MILITARY_AREA reuses a
        /// library pattern instead of a colour.
        /// </summary>
        private readonly Guid BUILTUP_AREA = new Guid("167b6158-9a73-4fdf-8e51-041787a0ddad");
        private readonly Guid INDUSTRIAL_AREA = new Guid("674299e0-e52e-470c-9579-acbb3bbb27ae");
        private readonly Guid MILITARY_AREA = new Guid("bed5ffc2-d344-48c7-9c0c-852dcf08730f");
        private readonly Guid RAILWAY_STATION = new Guid("f3435940-06b1-4ada-9671-25f9b1c85812");

        /// <summary>
        /// Builds new wrapper objects on each call, and each Guid field above is used exactly once,
        /// so ids stay unique within the returned array.
        /// </summary>
        protected override IEnumerable<StyleWrp> GetBuiltinStyles()
        {
            // The P figure in each simple colour label is the fill transparency, 1 − alpha/255
            // rounded. Alpha 255 gives 0%, alpha 100 gives 1 − 0.392 = 61%, and alpha 25 gives 1 −
            // 0.098 = 90%; R matches the pen width of 2. Entries given only a fill colour get a
            // transparent one-pixel outline, and the five-argument calls get flat caps with a
            // solid line. The administrative boundaries pass their dash style and caps explicitly,
            // and entries given an AreaStyles member wrap that library style as it is.
            return new[]
            {
                AreaStyleWrp.CreateStyle(SIMPLE_2_BLUE_255, "Niebieski [R:2, P:0%]",
                    GeoColor.FromArgb(255, GeoColor.StandardColors.Blue),
                    GeoColor.StandardColors.Blue, 2),
				AreaStyleWrp.CreateStyle(SIMPLE_2_BLUE_100, "Niebieski [R:2, P:61%]",
                    GeoColor.FromArgb(100, GeoColor.StandardColors.Blue),
                    GeoColor.StandardColors.Blue, 2),

                AreaStyleWrp.CreateStyle(SIMPLE_2_GREEN_255, "Zielony [R:2, P:0%]",
                    GeoColor.FromArgb(255, GeoColor.StandardColors.Green),
                    GeoColor.StandardColors.Green, 2),
				AreaStyleWrp.CreateStyle(SIMPLE_2_GREEN_100, "Zielony [R:2, P:61%]",
                    GeoColor.FromArgb(100, GeoColor.StandardColors.Green),
                    GeoColor.StandardColors.Green, 2),

                AreaStyleWrp.CreateStyle(SIMPLE_2_PURPLE_255, "Fioletowy [R:2, P:0%]",
                    GeoColor.FromArgb(255, GeoColor.StandardColors.Purple),
                    GeoColor.StandardColors.Purple, 2),
				AreaStyleWrp.CreateStyle(SIMPLE_2_PURPLE_100, "Fioletowy [R:2, P:61%]",
                    GeoColor.FromArgb(100, GeoColor.StandardColors.Purple),
                    GeoColor.StandardColors.Purple, 2),

                AreaStyleWrp.CreateStyle(SIMPLE_2_RED_255, "Czerwony [R:2, P:0%]",
                    GeoColor.FromArgb(255, GeoColor.StandardColors.Red),
                    GeoColor.StandardColors.Red, 2),
				AreaStyleWrp.CreateStyle(SIMPLE_2_RED_100, "Czerwony [R:2, P:61%]",
                    GeoColor.FromArgb(100, GeoColor.StandardColors.Red),
                    GeoColor.StandardColors.Red, 2),
				AreaStyleWrp.CreateStyle(SIMPLE_2_RED_25, "Czerwony [R:2, P:90%]",
                    GeoColor.FromArgb(25, GeoColor.StandardColors.Red),
                    GeoColor.StandardColors.Red, 2),

                AreaStyleWrp.CreateStyle(PROVINCE, "Województwo", GeoColor.FromArgb(255, 255, 224, 192),
                    GeoColor.FromArgb(255, 108, 0, 0), 3, DrawingLineCap.NoAnchor, DrawingLineCap.NoAnchor, DrawingLineJoin.Round, LineDashStyle.Dot, GeoDashCap.Round),
                AreaStyleWrp.CreateStyle(DISTRICT, "Powiat", GeoColor.StandardColors.Transparent,
                    GeoColor.StandardColors.Maroon, 2, DrawingLineCap.NoAnchor, DrawingLineCap.NoAnchor,
                    DrawingLineJoin.Round, LineDashStyle.DashDotDot, GeoDashCap.Round),
                AreaStyleWrp.CreateStyle(COMMUNE, "Gmina", GeoColor.StandardColors.Transparent,
                    GeoColor.StandardColors.Black, 1, DrawingLineCap.Triangle, DrawingLineCap.Triangle,
                    DrawingLineJoin.Round, LineDashStyle.DashDot, GeoDashCap.Triangle),
                AreaStyleWrp.CreateStyle(FOREST, "Las", GeoColor.FromArgb(255, 220, 240, 210),
					GeoColor.FromArgb(255, 191, 227, 174), 1),
				AreaStyleWrp.CreateStyle(LAKE, "Jezioro", GeoColor.StandardColors.LightSkyBlue,
					GeoColor.FromArgb(255, 128, 128, 255), 1),

				AreaStyleWrp.CreateStyle(SWAMP_1, "Zalew 1", AreaStyles.Swamp1),
				AreaStyleWrp.CreateStyle(SWAMP_2, "Zalew 2", AreaStyles.Swamp2),
				AreaStyleWrp.CreateStyle(SAND, "Piasek", AreaStyles.Sand1),
				AreaStyleWrp.CreateStyle(ICE, "Lód", AreaStyles.SeaIce1),

				AreaStyleWrp.CreateStyle(SQUARE, "Plac", GeoColor.StandardColors.White,
					GeoColor.StandardColors.Silver, 1),

				AreaStyleWrp.CreateStyle(BUILDINGS, "Zabudowa", GeoColor.FromArgb(255, 128, 64, 0), GeoColor.StandardColors.Black, 1),
                AreaStyleWrp.CreateStyle(INDUSTRIAL_BUILDINGS, "Zabudowa przemysłowa", GeoColor.StandardColors.Gray),
                AreaStyleWrp.CreateStyle(PUBLIC_BUILDINGS, "Zabudowa użyteczności publicznej", GeoColor.FromArgb(255, 128, 64, 0)),
                AreaStyleWrp.CreateStyle(HISTORIC_BUILDINGS, "Zabudowa zabytkowa", GeoColor.FromArgb(255, 192, 0, 0)),

                AreaStyleWrp.CreateStyle(BUILTUP_AREA, "Obszar zabudowany", GeoColor.FromArgb(255, 224, 200, 186)),
                AreaStyleWrp.CreateStyle(INDUSTRIAL_AREA, "Obszar przemysłowy", GeoColor.FromArgb(255, 235, 235, 235)),
                AreaStyleWrp.CreateStyle(MILITARY_AREA, "Obszar wojskowy", AreaStyles.Military1),
                AreaStyleWrp.CreateStyle(RAILWAY_STATION, "Stacja kolejowa", GeoColor.StandardColors.White, GeoColor.StandardColors.Black, 1),
            };
        }

        /// <summary>
        /// The default is fetched through the Province property, i.e. the list entry holding the
        /// PROVINCE Guid: a dotted dark-red outline of width 3 over an opaque fill.
        /// </summary>
        protected override AreaStyleWrp GetDefaultStyle()
        {
            return Province;
        }
    }
}
