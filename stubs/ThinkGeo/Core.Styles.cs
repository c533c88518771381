// Stand-in for the map library's styles (area, line, point, text and compound styles, their
// "advanced" settings) and the zoom levels that hold them. Styles keep what the code sets and
// draw each feature plainly on a GeoCanvas (areas filled and outlined, lines stroked, point shapes
// as symbols or images, texts centred on the shape's centre or beside a point as PointPlacement
// says); no labelling or placement engine is rebuilt.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public enum PointType { Symbol, Bitmap, Character }
    public enum PointSymbolType { Circle, Square, Triangle, Cross, Star, Star2, Diamond, Diamond2 }
    public enum PointPlacement { Center, CenterLeft, CenterRight, LowerCenter, LowerLeft, LowerRight, UpperCenter, UpperLeft, UpperRight }
    public enum SplineType { Default, None, StandardSplining, ForceSplining }
    public enum LabelDuplicateRule { OneDuplicateLabelPerQuadrant, NoDuplicateLabels, UnlimitedDuplicateLabels }
    public enum LabelOverlappingRule { NoOverlapping, AllowOverlapping }
    public enum ApplyUntilZoomLevel
    {
        None = 0, Level01, Level02, Level03, Level04, Level05, Level06, Level07, Level08, Level09, Level10,
        Level11, Level12, Level13, Level14, Level15, Level16, Level17, Level18, Level19, Level20
    }

    [Serializable]
    public abstract partial class Style
    {
        protected Style() { IsActive = true; Name = string.Empty; }

        public string Name { get; set; }
        public bool IsActive { get; set; }
        public Collection<string> RequiredColumnNames { get; private set; } = new Collection<string>();

        public void Draw(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (!IsActive || canvas == null) return;
            DrawCore(features, canvas, labelsInThisLayer, labelsInAllLayers);
        }

        public void Draw(IEnumerable<BaseShape> shapes, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            Draw(shapes.Where(s => s != null).Select(s => new Feature(s)).ToList(), canvas, labelsInThisLayer, labelsInAllLayers);
        }

        protected abstract void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers);

        public Collection<string> GetRequiredColumnNames() { return GetRequiredColumnNamesCore(); }

        protected virtual Collection<string> GetRequiredColumnNamesCore() { return new Collection<string>(RequiredColumnNames.ToList()); }

        public Style CloneDeep() { return CloneDeepCore(); }

        /// <summary>A deep copy through binary serialisation; a style type that is not
        /// [Serializable] gets a member-wise copy.</summary>
        protected virtual Style CloneDeepCore()
        {
            if (!GetType().IsSerializable) return (Style)MemberwiseClone();
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, this);
                stream.Position = 0;
                return (Style)formatter.Deserialize(stream);
            }
        }
    }

    [Serializable]
    public class AreaStyleAdvanced
    {
        public GeoBrush FillCustomBrush { get; set; }
        public AreaStyleAdvanced CloneDeep() { var copy = (AreaStyleAdvanced)MemberwiseClone(); copy.FillCustomBrush = FillCustomBrush == null ? null : FillCustomBrush.CloneDeep(); return copy; }
    }

    [Serializable]
    public class PointStyleAdvanced
    {
        public GeoBrush CustomBrush { get; set; }
        public PointStyleAdvanced CloneDeep() { var copy = (PointStyleAdvanced)MemberwiseClone(); copy.CustomBrush = CustomBrush == null ? null : CustomBrush.CloneDeep(); return copy; }
    }

    [Serializable]
    public class TextStyleAdvanced
    {
        public GeoBrush TextCustomBrush { get; set; }
        public TextStyleAdvanced CloneDeep() { var copy = (TextStyleAdvanced)MemberwiseClone(); copy.TextCustomBrush = TextCustomBrush == null ? null : TextCustomBrush.CloneDeep(); return copy; }
    }

    [Serializable]
    public class AreaStyle : Style
    {
        public AreaStyle() : this(new GeoPen(), new GeoSolidBrush()) { }
        public AreaStyle(GeoSolidBrush fillSolidBrush) : this(new GeoPen(), fillSolidBrush) { }
        public AreaStyle(GeoPen outlinePen) : this(outlinePen, new GeoSolidBrush()) { }
        public AreaStyle(GeoPen outlinePen, GeoSolidBrush fillSolidBrush) : this(outlinePen, fillSolidBrush, PenBrushDrawingOrder.BrushFirst) { }
        public AreaStyle(GeoPen outlinePen, GeoSolidBrush fillSolidBrush, PenBrushDrawingOrder penBrushDrawingOrder)
        {
            OutlinePen = outlinePen; FillSolidBrush = fillSolidBrush; PenBrushDrawingOrder = penBrushDrawingOrder;
        }

        public GeoPen OutlinePen { get; set; }
        public GeoSolidBrush FillSolidBrush { get; set; }
        public PenBrushDrawingOrder PenBrushDrawingOrder { get; set; }
        public float XOffsetInPixel { get; set; }
        public float YOffsetInPixel { get; set; }
        public DrawingLevel DrawingLevel { get; set; }
        public AreaStyleAdvanced Advanced { get; private set; } = new AreaStyleAdvanced();
        public Collection<AreaStyle> CustomAreaStyles { get; private set; } = new Collection<AreaStyle>();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (CustomAreaStyles.Count > 0)
            {
                foreach (var style in CustomAreaStyles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
                return;
            }
            foreach (var feature in features)
            {
                var shape = feature.GetShape();
                if (!(shape is AreaBaseShape)) continue;
                canvas.DrawArea(canvas.ToScreenRings(shape), OutlinePen, Advanced.FillCustomBrush ?? FillSolidBrush, DrawingLevel, XOffsetInPixel, YOffsetInPixel, PenBrushDrawingOrder);
            }
        }
    }

    [Serializable]
    public class LineStyle : Style
    {
        public LineStyle() : this(new GeoPen(), new GeoPen(GeoColor.StandardColors.Transparent, 0), new GeoPen(GeoColor.StandardColors.Transparent, 0)) { }
        public LineStyle(GeoPen outerPen) : this(outerPen, new GeoPen(GeoColor.StandardColors.Transparent, 0), new GeoPen(GeoColor.StandardColors.Transparent, 0)) { }
        public LineStyle(GeoPen outerPen, GeoPen innerPen) : this(outerPen, innerPen, new GeoPen(GeoColor.StandardColors.Transparent, 0)) { }
        public LineStyle(GeoPen outerPen, GeoPen innerPen, GeoPen centerPen)
        {
            OuterPen = outerPen; InnerPen = innerPen; CenterPen = centerPen;
        }

        public GeoPen OuterPen { get; set; }
        public GeoPen InnerPen { get; set; }
        public GeoPen CenterPen { get; set; }
        public float XOffsetInPixel { get; set; }
        public float YOffsetInPixel { get; set; }
        public DrawingLevel DrawingLevel { get; set; }
        public Collection<LineStyle> CustomLineStyles { get; private set; } = new Collection<LineStyle>();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (CustomLineStyles.Count > 0)
            {
                foreach (var style in CustomLineStyles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
                return;
            }
            foreach (var feature in features)
            {
                var shape = feature.GetShape();
                if (!(shape is LineBaseShape)) continue;
                foreach (var line in canvas.ToScreenLines(shape))
                    foreach (var pen in new[] { OuterPen, InnerPen, CenterPen })
                        if (pen != null && pen.Width > 0) canvas.DrawLine(line, pen, DrawingLevel, XOffsetInPixel, YOffsetInPixel);
            }
        }
    }

    [Serializable]
    public abstract class PointBaseStyle : Style
    {
        public PointType PointType { get; set; }
        public PointSymbolType SymbolType { get; set; }
        public GeoSolidBrush SymbolSolidBrush { get; set; } = new GeoSolidBrush();
        public GeoPen SymbolPen { get; set; } = new GeoPen();
        public float SymbolSize { get; set; } = 8;
        public GeoImage Image { get; set; }
        public double ImageScale { get; set; } = 1;
        public GeoFont CharacterFont { get; set; } = new GeoFont();
        public int CharacterIndex { get; set; }
        public GeoSolidBrush CharacterSolidBrush { get; set; } = new GeoSolidBrush();
        public float RotationAngle { get; set; }
        public float XOffsetInPixel { get; set; }
        public float YOffsetInPixel { get; set; }
        public DrawingLevel DrawingLevel { get; set; }
        public PointStyleAdvanced Advanced { get; private set; } = new PointStyleAdvanced();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            foreach (var feature in features)
            {
                var shape = feature.GetShape();
                if (!(shape is PointBaseShape)) continue;
                var center = shape.GetCenterPoint();
                var point = canvas.ToScreen(center.X, center.Y);
                switch (PointType)
                {
                    case PointType.Bitmap:
                        // ImageScale is not applied in this stub, so the image is drawn at its own
                        // size; the library scales it by ImageScale.
                        canvas.DrawScreenImageWithoutScaling(Image, point.X, point.Y, DrawingLevel, XOffsetInPixel, YOffsetInPixel, RotationAngle);
                        break;
                    case PointType.Character:
                        canvas.DrawText(((char)CharacterIndex).ToString(), CharacterFont, CharacterSolidBrush, null, new[] { point }, DrawingLevel, XOffsetInPixel, YOffsetInPixel, RotationAngle);
                        break;
                    default:
                        // Every SymbolType is drawn as an ellipse of SymbolSize in this stub, and
                        // RotationAngle is not used; the library draws the named symbol, such as a
                        // square, triangle or star.
                        canvas.DrawEllipse(point, SymbolSize, SymbolSize, SymbolPen, (GeoBrush)Advanced.CustomBrush ?? SymbolSolidBrush, DrawingLevel, XOffsetInPixel, YOffsetInPixel, PenBrushDrawingOrder.BrushFirst);
                        break;
                }
            }
        }
    }

    [Serializable]
    public class PointStyle : PointBaseStyle
    {
        public PointStyle() { }
        public PointStyle(GeoImage image) { PointType = PointType.Bitmap; Image = image; }
        public PointStyle(GeoFont characterFont, int characterIndex, GeoSolidBrush characterSolidBrush)
        {
            PointType = PointType.Character; CharacterFont = characterFont; CharacterIndex = characterIndex; CharacterSolidBrush = characterSolidBrush;
        }
        public PointStyle(PointSymbolType symbolType, GeoSolidBrush symbolSolidBrush, int symbolSize)
            : this(symbolType, symbolSolidBrush, new GeoPen(), symbolSize) { }
        public PointStyle(PointSymbolType symbolType, GeoSolidBrush symbolSolidBrush, GeoPen symbolPen, int symbolSize)
        {
            PointType = PointType.Symbol; SymbolType = symbolType; SymbolSolidBrush = symbolSolidBrush; SymbolPen = symbolPen; SymbolSize = symbolSize;
        }

        public Collection<PointBaseStyle> CustomPointStyles { get; private set; } = new Collection<PointBaseStyle>();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (CustomPointStyles.Count > 0)
            {
                foreach (var style in CustomPointStyles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
                return;
            }
            base.DrawCore(features, canvas, labelsInThisLayer, labelsInAllLayers);
        }
    }

    [Serializable]
    public class TextStyle : Style
    {
        public TextStyle() : this(string.Empty, new GeoFont(), new GeoSolidBrush(GeoColor.StandardColors.Black)) { }
        public TextStyle(string textColumnName, GeoFont textFont, GeoSolidBrush textSolidBrush)
        {
            TextColumnName = textColumnName; Font = textFont; TextSolidBrush = textSolidBrush;
            HaloPen = new GeoPen(GeoColor.StandardColors.Transparent, 0);
        }

        public string TextColumnName { get; set; }
        public GeoFont Font { get; set; }
        public GeoSolidBrush TextSolidBrush { get; set; }
        public GeoPen HaloPen { get; set; }
        public AreaStyle Mask { get; set; }
        public int MaskMargin { get; set; }
        public string TextFormat { get; set; }
        public string NumericFormat { get; set; }
        public string DateFormat { get; set; }
        public PointPlacement PointPlacement { get; set; }
        public bool BestPlacement { get; set; }
        public SplineType SplineType { get; set; }
        public LabelDuplicateRule DuplicateRule { get; set; }
        public LabelOverlappingRule OverlappingRule { get; set; }
        public bool SuppressPartialLabels { get; set; }
        public bool LabelAllLineParts { get; set; }
        public bool LabelAllPolygonParts { get; set; }
        public bool ForceHorizontalLabelForLine { get; set; }
        public bool ForceLineCarriage { get; set; }
        public bool AllowLineCarriage { get; set; }
        public bool FittingLineInScreen { get; set; }
        public bool FittingPolygon { get; set; }
        public double FittingPolygonFactor { get; set; }
        public double TextLineSegmentRatio { get; set; }
        public int GridSize { get; set; }
        public double RotationAngle { get; set; }
        public float XOffsetInPixel { get; set; }
        public float YOffsetInPixel { get; set; }
        public DrawingLevel DrawingLevel { get; set; } = DrawingLevel.LabelLevel;
        public Dictionary<string, WorldLabelingCandidate> LabelPositions { get; private set; } = new Dictionary<string, WorldLabelingCandidate>();
        public TextStyleAdvanced Advanced { get; private set; } = new TextStyleAdvanced();
        public Collection<TextStyle> CustomTextStyles { get; private set; } = new Collection<TextStyle>();

        protected override Collection<string> GetRequiredColumnNamesCore()
        {
            var names = base.GetRequiredColumnNamesCore();
            if (!string.IsNullOrEmpty(TextColumnName) && !names.Contains(TextColumnName)) names.Add(TextColumnName);
            return names;
        }

        /// <summary>Writes each feature's text column centred on the feature's centre; a point's label
        /// stands beside it as PointPlacement says (Center: on it). No mask is drawn.</summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (CustomTextStyles.Count > 0)
            {
                foreach (var style in CustomTextStyles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
                return;
            }
            foreach (var feature in features)
            {
                string text;
                if (string.IsNullOrEmpty(TextColumnName) || !feature.ColumnValues.TryGetValue(TextColumnName, out text) || string.IsNullOrEmpty(text)) continue;
                // Only TextFormat is applied in this stub. NumericFormat and DateFormat are
                // ignored, while the library uses them to format numeric and date column values.
                if (!string.IsNullOrEmpty(TextFormat)) text = string.Format(TextFormat, text);
                var shape = feature.GetShape();
                if (shape == null) continue;
                var center = shape.GetCenterPoint();
                var point = canvas.ToScreen(center.X, center.Y);
                if (shape is PointBaseShape) point = PlaceBeside(point, canvas.MeasureText(text, Font));
                canvas.DrawText(text, Font, TextSolidBrush, HaloPen, new[] { point }, DrawingLevel, XOffsetInPixel, YOffsetInPixel, (float)RotationAngle);
                var candidate = new SimpleCandidate(text, new[] { point });
                if (labelsInThisLayer != null) labelsInThisLayer.Add(candidate);
                if (labelsInAllLayers != null) labelsInAllLayers.Add(candidate);
            }
        }

        /// <summary>The centre of a label of the given size placed beside a point as PointPlacement says.</summary>
        private ScreenPointF PlaceBeside(ScreenPointF point, DrawingRectangleF size)
        {
            string placement = PointPlacement.ToString();
            float x = placement.EndsWith("Left") ? -1 : placement.EndsWith("Right") ? 1 : 0;
            float y = placement.StartsWith("Upper") ? -1 : placement.StartsWith("Lower") ? 1 : 0;
            return new ScreenPointF(point.X + x * size.Width / 2, point.Y + y * size.Height / 2);
        }
    }

    /// <summary>A label's place in world coordinates.</summary>
    [Serializable]
    public class WorldLabelingCandidate
    {
        public WorldLabelingCandidate() { }
        public WorldLabelingCandidate(string originalText, PointShape centerPointInWorld)
        {
            OriginalText = originalText; CenterPointInWorld = centerPointInWorld;
        }
        public string OriginalText { get; set; }
        public PointShape CenterPointInWorld { get; set; }
    }

    /// <summary>A style made of several styles, each drawn in turn.</summary>
    [Serializable]
    public class CompoundStyle : Style
    {
        public CompoundStyle() { }
        public CompoundStyle(IEnumerable<Style> styles) { foreach (var style in styles) Styles.Add(style); }

        public Collection<Style> Styles { get; private set; } = new Collection<Style>();

        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            foreach (var style in Styles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
        }

        protected override Collection<string> GetRequiredColumnNamesCore()
        {
            var names = base.GetRequiredColumnNamesCore();
            foreach (var style in Styles)
                foreach (var name in style.GetRequiredColumnNames())
                    if (!names.Contains(name)) names.Add(name);
            return names;
        }
    }

    /// <summary>One zoom level: the scale from which it applies and the styles it draws with.</summary>
    [Serializable]
    public class ZoomLevel
    {
        public ZoomLevel() : this(0) { }
        /// <summary>The default styles exist and draw nothing until they are given colours.</summary>
        public ZoomLevel(double scale)
        {
            Scale = scale;
            ApplyUntilZoomLevel = ApplyUntilZoomLevel.None;
            var none = GeoColor.StandardColors.Transparent;
            DefaultAreaStyle = new AreaStyle(new GeoPen(none, 0), new GeoSolidBrush(none));
            DefaultLineStyle = new LineStyle(new GeoPen(none, 0));
            DefaultPointStyle = new PointStyle(PointSymbolType.Circle, new GeoSolidBrush(none), new GeoPen(none, 0), 0);
            DefaultTextStyle = new TextStyle(string.Empty, new GeoFont(), new GeoSolidBrush(none));
        }

        public double Scale { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; } = true;
        public ApplyUntilZoomLevel ApplyUntilZoomLevel { get; set; }
        public AreaStyle DefaultAreaStyle { get; set; }
        public LineStyle DefaultLineStyle { get; set; }
        public PointStyle DefaultPointStyle { get; set; }
        public TextStyle DefaultTextStyle { get; set; }
        public Collection<Style> CustomStyles { get; private set; } = new Collection<Style>();

        public Collection<string> GetRequiredColumnNames()
        {
            var names = new Collection<string>();
            foreach (var style in GetStyles())
                foreach (var name in style.GetRequiredColumnNames())
                    if (!names.Contains(name)) names.Add(name);
            return names;
        }

        /// <summary>The styles that draw: the custom ones, else the default ones that are set.</summary>
        public IEnumerable<Style> GetStyles()
        {
            if (CustomStyles.Count > 0) return CustomStyles.ToList();
            return new Style[] { DefaultAreaStyle, DefaultLineStyle, DefaultPointStyle, DefaultTextStyle }.Where(s => s != null).ToList();
        }
    }

    /// <summary>The twenty zoom levels, from the widest scale to the closest.</summary>
    [Serializable]
    public class ZoomLevelSet
    {
        public ZoomLevelSet()
        {
            double scale = 590591790;
            for (int i = 0; i < 20; i++, scale /= 2)
                CustomZoomLevels.Add(new ZoomLevel(scale));
        }

        public string Name { get; set; }
        public Collection<ZoomLevel> CustomZoomLevels { get; private set; } = new Collection<ZoomLevel>();

        /// <summary>
        /// This stub exposes only ZoomLevel01 and ZoomLevel02 as properties, where the library
        /// offers ZoomLevel01 to ZoomLevel20. Reach the other levels here through CustomZoomLevels
        /// by index: level N is at index N - 1.
        /// </summary>
        public ZoomLevel ZoomLevel01 { get { return CustomZoomLevels[0]; } set { CustomZoomLevels[0] = value; } }
        public ZoomLevel ZoomLevel02 { get { return CustomZoomLevels[1]; } set { CustomZoomLevels[1] = value; } }

        public Collection<ZoomLevel> GetZoomLevels() { return new Collection<ZoomLevel>(CustomZoomLevels.ToList()); }

        /// <summary>The level that draws at a scale: the closest level whose scale is at or above it,
        /// carried on to the level its ApplyUntilZoomLevel names.</summary>
        public ZoomLevel GetZoomLevelForDrawing(RectangleShape worldExtent, double screenWidth, GeographyUnit worldExtentUnit)
        {
            return GetZoomLevelForScale(GetScale(worldExtent, screenWidth, worldExtentUnit));
        }

        /// <summary>The map scale (1:N) of an extent drawn on a screen of the given width at 96 dpi.</summary>
        public static double GetScale(RectangleShape worldExtent, double screenWidth, GeographyUnit worldExtentUnit)
        {
            if (worldExtent == null || screenWidth <= 0) return 0;
            double metersPerUnit = worldExtentUnit == GeographyUnit.DecimalDegree ? 111319.49 : (worldExtentUnit == GeographyUnit.Feet ? 0.3048 : 1);
            return worldExtent.Width * metersPerUnit / screenWidth * 96 / 0.0254;
        }

        public ZoomLevel GetZoomLevel(RectangleShape worldExtent, double screenWidth, GeographyUnit worldExtentUnit)
        {
            return GetZoomLevelForDrawing(worldExtent, screenWidth, worldExtentUnit);
        }

        public ZoomLevel GetZoomLevelForScale(double scale)
        {
            var levels = CustomZoomLevels;
            if (levels.Count == 0) return null;
            int index = 0;
            double best = double.MaxValue;
            for (int i = 0; i < levels.Count; i++)
            {
                double delta = Math.Abs(levels[i].Scale - scale);
                if (delta < best) { best = delta; index = i; }
            }
            // A wider level whose ApplyUntilZoomLevel reaches this one draws in its place.
            for (int i = 0; i < index; i++)
                if ((int)levels[i].ApplyUntilZoomLevel - 1 >= index) return levels[i];
            return levels[index];
        }
    }

    /// <summary>Ready-made line styles.</summary>
    public static class LineStyles
    {
        /// <summary>A pipeline: a gray line with a thin dark centre.</summary>
        public static LineStyle Pipeline1
        {
            get { return new LineStyle(new GeoPen(GeoColor.StandardColors.Gray, 5), new GeoPen(GeoColor.StandardColors.Silver, 3), new GeoPen(GeoColor.StandardColors.Black, 1)); }
        }

        /// <summary>A state border: a dashed dark line over a wide light one.</summary>
        public static LineStyle InternationalBorder1
        {
            get
            {
                var centerPen = new GeoPen(GeoColor.StandardColors.Maroon, 2) { DashStyle = LineDashStyle.DashDot };
                return new LineStyle(new GeoPen(GeoColor.FromArgb(100, GeoColor.StandardColors.Magenta), 6), new GeoPen(GeoColor.StandardColors.Transparent, 0), centerPen);
            }
        }
    }
}
