using System;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// Registry of the built-in text styles (labels of roads and districts), keyed by fixed Guids
    /// so that saved maps can find a predefined style by id.
    /// </summary>
    public class TextStyleList : StylesList<TextStyleWrp>
    {
        private readonly Guid PROVINCIAL_ROAD = new Guid("6A0C3E1B-5D2F-4C8E-9B71-2F4E8D0A9C13");
        private readonly Guid LOCAL_ROAD = new Guid("B3D95F27-1E64-4A0B-8C52-7E1F3A6D2B48");
        private readonly Guid DISTRICT = new Guid("4E7A2C91-9F03-4B6D-A815-C2D7E94B0F65");

        public TextStyleWrp ProvincialRoad { get { return this[PROVINCIAL_ROAD]; } }
        public TextStyleWrp LocalRoad { get { return this[LOCAL_ROAD]; } }
        public TextStyleWrp District { get { return this[DISTRICT]; } }

        /// <summary>
        /// Black labels with a white halo; district names are larger and bold.
        /// </summary>
        protected override IEnumerable<StyleWrp> GetBuiltinStyles()
        {
            return new StyleWrp[]
            {
                TextStyleWrp.CreateStyle(PROVINCIAL_ROAD, "Droga wojewódzka", GeoColor.StandardColors.Black, "Arial", 9, DrawingFontStyles.Bold, GeoColor.StandardColors.White, 2, 0, 0),
                TextStyleWrp.CreateStyle(LOCAL_ROAD, "Droga lokalna", GeoColor.StandardColors.Black, "Arial", 8, DrawingFontStyles.Regular, GeoColor.StandardColors.White, 2, 0, 0),
                TextStyleWrp.CreateStyle(DISTRICT, "Powiat", GeoColor.StandardColors.Black, "Arial", 10, DrawingFontStyles.Bold, GeoColor.StandardColors.White, 2, 0, 0),
            };
        }

        /// <summary>
        /// Because LocalRoad is read from the list, it must be one of the built-in styles.
        /// </summary>
        protected override TextStyleWrp GetDefaultStyle()
        {
            return LocalRoad;
        }
    }
}
