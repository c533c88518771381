/*
 * Holds the built-in catalogue of line styles, each with a fixed Guid, a display name and pens
 * built through LineStyleWrp.CreateStyle. GetBuiltinStyles builds the whole set in one array and
 * then adjusts the railway entry's center pen after creation. The typed properties and
 * GetDefaultStyle fetch entries through the base list's Guid indexer, so they only find entries
 * whose Guid matches one passed to CreateStyle here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class LineStyleList : StylesList<LineStyleWrp>
    {
        /// <summary>
        /// Each Guid is a fixed literal, so every instance of the list gets the same ids for the
        /// same built-in entries, and lookups by id match across instances.
        /// </summary>
        private readonly Guid SIMPLE_5_BLUE_255 = new Guid("29512260-0CF6-4765-B036-509CFF9E86EF");
        private readonly Guid SIMPLE_5_BLUE_100 = new Guid("7FDA7DAA-EE9F-4B31-A4D5-6FCDA5F92A3F");
        private readonly Guid SIMPLE_5_GREEN_255 = new Guid("2DA344C5-977D-4499-9252-3DD2FFA3C59B");
        private readonly Guid SIMPLE_5_GREEN_100 = new Guid("F8B79772-90EE-442B-A527-045BB7991535");
        private readonly Guid SIMPLE_5_PURPLE_255 = new Guid("2C976B69-B303-4219-8A9E-5B862FDCDB20");
        private readonly Guid SIMPLE_5_PURPLE_100 = new Guid("DCC865DF-68D3-4C1D-9D4E-6EE6E3FF2532");
        private readonly Guid SIMPLE_5_RED_255 = new Guid("AF5E7902-9B14-4B3F-BC4A-BC881511D42D");
        private readonly Guid SIMPLE_5_RED_100 = new Guid("8EC08C25-A76F-4B35-876E-623C91548768");
        private readonly Guid HIGHWAY = new Guid("B79714CB-2728-48F0-9A5D-DFC4D8477A17");
        private readonly Guid EXPRESSWAY_TWO_LANE = new Guid("2B0E2DCF-E617-43C4-9DA6-0269FD859AE6");
        private readonly Guid EXPRESSWAY_ONE_LANE = new Guid("CBDA1E0C-5CDC-4A7A-8D9A-7F68411A2550");
        private readonly Guid COUNTRY_ROAD = new Guid("F568328D-F523-4F67-841F-D4E02FAB0D8C");
        private readonly Guid PROVINCIAL_ROAD = new Guid("DF5F0CA9-6613-4A83-AFD3-41B05723EBDA");
        private readonly Guid MAIN_ROAD = new Guid("16EDFD7C-29A0-438A-9560-7E6EA2617A36");
        private readonly Guid LOCAL_ROAD = new Guid("91DB856C-95A8-4C96-ACD4-C728215CF1CE");
        private readonly Guid RAILWAY = new Guid("8F513809-421D-43AA-AA5E-46D37FE36164");
        private readonly Guid PIPELINE = new Guid("405F371D-806B-4910-A771-E7ACAC49688A");
        private readonly Guid BORDER = new Guid("1B222A6A-976B-4773-B768-87FF67A6F60F");
        private readonly Guid RIVER = new Guid("8DD9FB19-1D49-4F1F-A8D9-D08CFB0CCAE2");

        /// <summary>
        /// Only eight of the nineteen built-in entries have a property; the rest are reachable only
        /// through the base list's lookups.
        /// </summary>
        public LineStyleWrp Simple5Purple100 { get { return this[SIMPLE_5_PURPLE_100]; } }
        public LineStyleWrp Simple5Blue100 { get { return this[SIMPLE_5_BLUE_100]; } }
        public LineStyleWrp Simple5Red100 { get { return this[SIMPLE_5_RED_100]; } }
        public LineStyleWrp ProvincialRoad { get { return this[PROVINCIAL_ROAD]; } }
        public LineStyleWrp MainRoad { get { return this[MAIN_ROAD]; } }
        public LineStyleWrp LocalRoad { get { return this[LOCAL_ROAD]; } }
        public LineStyleWrp Railway { get { return this[RAILWAY]; } }
        public LineStyleWrp River { get { return this[RIVER]; } }

        /// <summary>
        /// Called through the base class override; returns the array itself, so the order of
        /// entries here is the order the caller enumerates.
        /// </summary>
        protected override IEnumerable<StyleWrp> GetBuiltinStyles()
        {
            // The "P:61%" labels match the alpha values: 100 of 255 is about 39% opacity, so about
            // 61% transparent, while alpha 255 gives 0%.
            var styles = new StyleWrp[]
                             {                                 
                                 LineStyleWrp.CreateStyle(SIMPLE_5_BLUE_255, "Niebieski [R:5, P:0%]", GeoColor.FromArgb(255, GeoColor.StandardColors.Blue), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_BLUE_100, "Niebieski [R:5, P:61%]", GeoColor.FromArgb(100, GeoColor.StandardColors.Blue), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_GREEN_255, "Zielony [R:5, P:0%]", GeoColor.FromArgb(255, GeoColor.StandardColors.Green), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_GREEN_100, "Zielony [R:5, P:61%]", GeoColor.FromArgb(100, GeoColor.StandardColors.Green), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_PURPLE_255, "Fioletowy [R:5, P:0%]", GeoColor.FromArgb(255, GeoColor.StandardColors.Purple), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_PURPLE_100, "Fioletowy [R:5, P:61%]", GeoColor.FromArgb(100, GeoColor.StandardColors.Purple), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_RED_255, "Czerwony [R:5, P:0%]", GeoColor.FromArgb(255, GeoColor.StandardColors.Red), 5),
                                 LineStyleWrp.CreateStyle(SIMPLE_5_RED_100, "Czerwony [R:5, P:61%]", GeoColor.FromArgb(100, GeoColor.StandardColors.Red), 5),
                                 LineStyleWrp.CreateStyle(HIGHWAY, "Autostrada", GeoColor.FromArgb(255, 70, 63, 220), 1, GeoColor.StandardColors.Silver, 6, GeoColor.FromArgb(255, 70, 63, 220), 10),
                                 LineStyleWrp.CreateStyle(EXPRESSWAY_TWO_LANE, "Ekspresowa dwujezdniowa", GeoColor.StandardColors.Transparent, 1, GeoColor.StandardColors.White, 4, GeoColor.FromArgb(255, 153, 174, 230), 10),
                                 LineStyleWrp.CreateStyle(EXPRESSWAY_ONE_LANE, "Ekspresowa jednojezdniowa", GeoColor.StandardColors.Transparent, 1, GeoColor.FromArgb(255, 153, 174, 230), 4, GeoColor.StandardColors.Silver, 10),
                                 LineStyleWrp.CreateStyle(COUNTRY_ROAD, "Krajowa", GeoColor.StandardColors.Red, 4, GeoColor.StandardColors.Transparent, 1, GeoColor.StandardColors.Gray, 8),
                                 LineStyleWrp.CreateStyle(PROVINCIAL_ROAD, "Wojewódzka", GeoColor.FromArgb(255, 231, 209, 86), 4, GeoColor.StandardColors.Transparent, 1, GeoColor.StandardColors.Silver, 7),
                                 LineStyleWrp.CreateStyle(MAIN_ROAD, "Główna", GeoColor.StandardColors.Red, 3, GeoColor.StandardColors.Transparent, 1, GeoColor.StandardColors.Silver, 7),
                                 LineStyleWrp.CreateStyle(LOCAL_ROAD, "Lokalna", GeoColor.StandardColors.White, 2, GeoColor.StandardColors.Transparent, 1, GeoColor.StandardColors.Silver, 4),                            
                                 LineStyleWrp.CreateStyle(RAILWAY, "Kolej", GeoColor.StandardColors.Black, 2, GeoColor.StandardColors.White, 2, GeoColor.StandardColors.Black, 3),
                                 LineStyleWrp.CreateStyle(PIPELINE, "Rurociąg", LineStyles.Pipeline1),
                                 LineStyleWrp.CreateStyle(BORDER, "Granica", LineStyles.InternationalBorder1),                           
                                 LineStyleWrp.CreateStyle(RIVER, "Rzeka", GeoColor.StandardColors.LightSkyBlue, 1),
                         };

            // First throws InvalidOperationException if no entry has the RAILWAY id, so that entry
            // must stay in the array above.
            var railway = styles.First(item => (item.Id == RAILWAY)) as LineStyleWrp;
            if (railway != null)
            {
                // Square caps, bevel joins, a dotted dash and triangle dash caps on the black
                // center pen break it into dashes over the white inner pen.
                railway.CenterPen.StartCap = DrawingLineCapEx.Square;
                railway.CenterPen.EndCap = DrawingLineCapEx.Square;
                railway.CenterPen.LineJoin = DrawingLineJoinEx.Bevel;
                railway.CenterPen.DashStyle = LineDashStyleEx.Dot;
                railway.CenterPen.DashCap = GeoDashCapEx.Triangle;
                // The pen is changed after the sample image was made, so the image is regenerated
                // to show the dotted look.
                railway.RefreshSampleImage();          
            }

            return styles;
        }

        /// <summary>
        /// The default is the local road entry, so it must stay in the built-in array or the
        /// indexer lookup has nothing to find.
        /// </summary>
        protected override LineStyleWrp GetDefaultStyle()
        {
            return LocalRoad;
        }
    }
}
