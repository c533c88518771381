// Stand-in for the map library's layers: the base Layer (name, visibility, transparency, open and
// draw), feature layers that draw their source's features with the zoom level that fits the
// canvas, in-memory layers, raster layers that hold an image source, and the adornment layers
// (scale bar, legend). Query and edit tools hand the work to the layer's feature source.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public enum AdornmentLocation { UpperLeft = 1, UpperCenter = 2, UpperRight = 3, CenterLeft = 4, Center = 5, CenterRight = 6, LowerLeft = 7, LowerCenter = 8, LowerRight = 9 }
    public enum UnitSystem { Imperial = 0, Metric = 1, NauticalMile = 2 }

    [Serializable]
    public abstract class Layer
    {
        protected Layer() { Name = string.Empty; IsVisible = true; }

        public string Name { get; set; }
        public float Transparency { get; set; }
        public bool IsVisible { get; set; }
        public bool IsOpen { get; private set; }
        public virtual bool HasBoundingBox { get { return false; } }
        public DrawingExceptionMode DrawingExceptionMode { get; set; }
        public double RequestDrawingInterval { get; set; }

        public void Open() { OpenCore(); IsOpen = true; }
        public void Close() { CloseCore(); IsOpen = false; }
        protected virtual void OpenCore() { }
        protected virtual void CloseCore() { }

        public RectangleShape GetBoundingBox() { return GetBoundingBoxCore(); }
        protected virtual RectangleShape GetBoundingBoxCore() { return new RectangleShape(); }

        /// <summary>Draws the layer when it is visible; a drawing error is drawn as text or
        /// thrown, as DrawingExceptionMode says.</summary>
        public void Draw(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (!IsVisible || canvas == null) return;
            try
            {
                DrawCore(canvas, labelsInAllLayers);
            }
            catch (Exception ex)
            {
                if (DrawingExceptionMode == DrawingExceptionMode.ThrowException) throw;
                DrawException(canvas, ex);
            }
        }

        protected abstract void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers);

        protected virtual void DrawException(GeoCanvas canvas, Exception exception)
        {
            DrawTextFromUpperLeft(canvas, exception.Message, new GeoFont("Arial", 9), new GeoSolidBrush(GeoColor.StandardColors.Red), 5, 5);
        }

        /// <summary>A text whose upper left corner is at a screen point (the canvas centres texts on their point).</summary>
        internal static void DrawTextFromUpperLeft(GeoCanvas canvas, string text, GeoFont font, GeoBrush fillBrush, float left, float top)
        {
            var size = canvas.MeasureText(text, font);
            canvas.DrawTextWithScreenCoordinate(text, font, fillBrush, left + size.Width / 2, top + size.Height / 2, DrawingLevel.LabelLevel);
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so the clone shares its reference fields, such as
        /// a feature layer's FeatureSource and ZoomLevelSet, with the original. The library's
        /// CloneDeep gives a deep copy.
        /// </summary>
        public Layer CloneDeep() { return (Layer)MemberwiseClone(); }
    }

    /// <summary>Spatial and attribute queries on a feature layer's source.</summary>
    public class QueryTools
    {
        private readonly FeatureLayer layer;
        public QueryTools(FeatureLayer layer) { this.layer = layer; }

        public Collection<Feature> GetAllFeatures(ReturningColumnsType returningColumnType) { return layer.FeatureSource.GetAllFeatures(returningColumnType); }
        public Collection<Feature> GetFeaturesInsideBoundingBox(RectangleShape boundingBox, ReturningColumnsType returningColumnType) { return layer.FeatureSource.GetFeaturesInsideBoundingBox(boundingBox, returningColumnType); }
        public Collection<Feature> GetFeaturesByColumnValue(string columnName, string columnValue) { return layer.FeatureSource.GetFeaturesByColumnValue(columnName, columnValue); }
        public Feature GetFeatureById(string id, ReturningColumnsType returningColumnType) { return layer.FeatureSource.GetFeatureById(id, returningColumnType); }
        public Collection<Feature> GetFeaturesIntersecting(BaseShape targetShape, ReturningColumnsType returningColumnType) { return layer.FeatureSource.SpatialQuery(targetShape, QueryType.Intersects, returningColumnType); }
        public Collection<Feature> GetFeaturesNearestTo(BaseShape targetShape, GeographyUnit unitOfData, int numberOfItemsToFind, ReturningColumnsType returningColumnType) { return layer.FeatureSource.GetFeaturesNearestTo(targetShape, unitOfData, numberOfItemsToFind, returningColumnType); }
        public Collection<Feature> GetFeaturesWithinDistanceOf(BaseShape targetShape, GeographyUnit unitOfData, DistanceUnit distanceUnit, double distance, ReturningColumnsType returningColumnType) { return layer.FeatureSource.GetFeaturesWithinDistanceOf(targetShape, unitOfData, distanceUnit, distance, returningColumnType); }
        public Collection<FeatureSourceColumn> GetColumns() { return layer.FeatureSource.GetColumns(); }
        public int GetCount() { return layer.FeatureSource.GetCount(); }
    }

    /// <summary>Edits of a feature layer's source, in its transactions.</summary>
    public class EditTools
    {
        private readonly FeatureLayer layer;
        public EditTools(FeatureLayer layer) { this.layer = layer; }

        public bool IsEditable { get { return layer.FeatureSource.IsEditable; } }
        public bool IsInTransaction { get { return layer.FeatureSource.IsInTransaction; } }
        public void BeginTransaction() { layer.FeatureSource.BeginTransaction(); }
        public string Add(Feature feature) { return layer.FeatureSource.AddFeature(feature); }
        public void Update(Feature feature) { layer.FeatureSource.UpdateFeature(feature); }
        public void Delete(string id) { layer.FeatureSource.DeleteFeature(id); }
        public TransactionResult CommitTransaction() { return layer.FeatureSource.CommitTransaction(); }
        public void RollbackTransaction() { layer.FeatureSource.RollbackTransaction(); }
    }

    [Serializable]
    public abstract class FeatureLayer : Layer
    {
        private FeatureSource featureSource;

        protected FeatureLayer()
        {
            ZoomLevelSet = new ZoomLevelSet();
            DrawingQuality = DrawingQuality.Default;
            QueryTools = new QueryTools(this);
            EditTools = new EditTools(this);
        }

        public FeatureSource FeatureSource { get { return featureSource; } set { featureSource = value; } }
        public ZoomLevelSet ZoomLevelSet { get; set; }
        public DrawingQuality DrawingQuality { get; set; }
        public double DrawingMarginPercentage { get; set; }
        public QueryTools QueryTools { get; private set; }
        public EditTools EditTools { get; private set; }
        public override bool HasBoundingBox { get { return true; } }

        protected override void OpenCore() { if (featureSource != null && !featureSource.IsOpen) featureSource.Open(); }
        protected override void CloseCore() { if (featureSource != null && featureSource.IsOpen) featureSource.Close(); }
        protected override RectangleShape GetBoundingBoxCore() { return featureSource == null ? new RectangleShape() : featureSource.GetBoundingBox(); }

        /// <summary>Draws the features inside the canvas's extent with the styles of the zoom level
        /// that fits the canvas's scale.</summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (featureSource == null || ZoomLevelSet == null || canvas.CurrentWorldExtent == null) return;
            var zoomLevel = ZoomLevelSet.GetZoomLevelForDrawing(canvas.CurrentWorldExtent, canvas.Width, canvas.MapUnit);
            if (zoomLevel == null || !zoomLevel.IsActive) return;
            var styles = zoomLevel.GetStyles().ToList();
            if (styles.Count == 0) return;
            var features = featureSource.GetFeaturesInsideBoundingBox(canvas.CurrentWorldExtent, ReturningColumnsType.AllColumns);
            var labelsInThisLayer = new Collection<SimpleCandidate>();
            foreach (var style in styles) style.Draw(features, canvas, labelsInThisLayer, labelsInAllLayers);
        }
    }

    public partial class InMemoryFeatureSource
    {
        /// <summary>The source's own column list (the layer edits it).</summary>
        internal Collection<FeatureSourceColumn> Columns { get { return columns; } }
    }

    [Serializable]
    public class InMemoryFeatureLayer : FeatureLayer
    {
        public InMemoryFeatureLayer() : this(new FeatureSourceColumn[0], new Feature[0]) { }
        public InMemoryFeatureLayer(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<Feature> features)
        {
            FeatureSource = new InMemoryFeatureSource(featureSourceColumns, features);
        }
        public InMemoryFeatureLayer(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<BaseShape> shapes)
        {
            FeatureSource = new InMemoryFeatureSource(featureSourceColumns, shapes);
        }

        private InMemoryFeatureSource Source { get { return (InMemoryFeatureSource)FeatureSource; } }
        public GeoCollection<Feature> InternalFeatures { get { return Source.InternalFeatures; } }
        public Collection<FeatureSourceColumn> Columns { get { return Source.Columns; } }
    }

    /// <summary>A layer that draws on the screen, not on the map's world coordinates.</summary>
    [Serializable]
    public abstract class AdornmentLayer : Layer
    {
        protected AdornmentLayer()
        {
            Location = AdornmentLocation.LowerLeft;
            BackgroundMask = new AreaStyle(new GeoPen(GeoColor.StandardColors.Transparent), new GeoSolidBrush(GeoColor.StandardColors.Transparent));
        }

        public AdornmentLocation Location { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float XOffsetInPixel { get; set; }
        public float YOffsetInPixel { get; set; }
        public AreaStyle BackgroundMask { get; set; }

        /// <summary>The upper left screen point of the adornment on a canvas.</summary>
        protected ScreenPointF GetDrawingLocation(GeoCanvas canvas, float adornmentWidth, float adornmentHeight)
        {
            int location = (int)Location - 1;
            float x = (location % 3) * (canvas.Width - adornmentWidth) / 2;
            float y = (location / 3) * (canvas.Height - adornmentHeight) / 2;
            return new ScreenPointF(x + XOffsetInPixel, y + YOffsetInPixel);
        }

        protected void DrawBackground(GeoCanvas canvas, ScreenPointF upperLeft, float width, float height)
        {
            if (BackgroundMask == null) return;
            var ring = new[]
            {
                upperLeft, new ScreenPointF(upperLeft.X + width, upperLeft.Y),
                new ScreenPointF(upperLeft.X + width, upperLeft.Y + height), new ScreenPointF(upperLeft.X, upperLeft.Y + height)
            };
            canvas.DrawArea(new[] { ring }, BackgroundMask.OutlinePen, BackgroundMask.FillSolidBrush, DrawingLevel.LevelOne, 0, 0, BackgroundMask.PenBrushDrawingOrder);
        }
    }

    /// <summary>A scale bar: a bar of a round length in the unit family's units.</summary>
    [Serializable]
    public class ScaleBarAdornmentLayer : AdornmentLayer
    {
        public ScaleBarAdornmentLayer()
        {
            UnitFamily = UnitSystem.Metric;
            Thickness = 6;
            MaxWidth = 200;
            Width = 200;
            Height = 30;
            TextStyle = new TextStyle(string.Empty, new GeoFont("Arial", 8), new GeoSolidBrush(GeoColor.StandardColors.Black));
            DisplayUnitString = new Dictionary<string, string> { { "Meter", "m" }, { "Kilometer", "km" }, { "Feet", "ft" }, { "Mile", "mi" } };
        }

        public UnitSystem UnitFamily { get; set; }
        public Dictionary<string, string> DisplayUnitString { get; private set; }
        public TextStyle TextStyle { get; set; }
        public int Thickness { get; set; }
        public int MaxWidth { get; set; }
        public bool HasMask { get; set; }

        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            var extent = canvas.CurrentWorldExtent;
            if (extent == null || canvas.Width <= 0 || extent.Width <= 0) return;
            // UnitFamily and canvas.MapUnit are never read here: the extent's width is taken as
            // metres and the label is always in metres or kilometres. The library's scale bar
            // converts by the map unit and can show other unit families, such as feet and miles
            // for Imperial. Worked case: a 2,000 wide extent on a 400 pixel canvas gives 5 per
            // pixel, so the longest bar is 1,000; its power of ten is 1,000, so the bar is 200
            // pixels and reads "1 km".
            double metersPerPixel = extent.Width / canvas.Width;
            double maxLength = metersPerPixel * MaxWidth;
            double length = Math.Pow(10, Math.Floor(Math.Log10(maxLength)));
            if (length * 5 <= maxLength) length *= 5; else if (length * 2 <= maxLength) length *= 2;
            float barWidth = (float)(length / metersPerPixel);
            var upperLeft = GetDrawingLocation(canvas, Width, Height);
            if (HasMask) DrawBackground(canvas, upperLeft, Width, Height);
            var bar = new[]
            {
                new ScreenPointF(upperLeft.X + 5, upperLeft.Y + Height - Thickness - 5), new ScreenPointF(upperLeft.X + 5 + barWidth, upperLeft.Y + Height - Thickness - 5),
                new ScreenPointF(upperLeft.X + 5 + barWidth, upperLeft.Y + Height - 5), new ScreenPointF(upperLeft.X + 5, upperLeft.Y + Height - 5)
            };
            canvas.DrawArea(new[] { bar }, new GeoPen(GeoColor.StandardColors.Black), new GeoSolidBrush(GeoColor.StandardColors.Black), DrawingLevel.LevelTwo, 0, 0, PenBrushDrawingOrder.BrushFirst);
            string text = length >= 1000 ? (length / 1000).ToString(TextStyle.NumericFormat ?? "0.##") + " " + DisplayUnitString["Kilometer"]
                : length.ToString(TextStyle.NumericFormat ?? "0.##") + " " + DisplayUnitString["Meter"];
            DrawTextFromUpperLeft(canvas, text, TextStyle.Font, TextStyle.TextSolidBrush, upperLeft.X + 5, upperLeft.Y + 2);
        }
    }

    /// <summary>One row of a legend: an image drawn with a style and a text.</summary>
    [Serializable]
    public class LegendItem
    {
        public LegendItem()
        {
            Width = 180; Height = 20;
            TextStyle = new TextStyle(string.Empty, new GeoFont("Arial", 8), new GeoSolidBrush(GeoColor.StandardColors.Black));
        }

        public float Width { get; set; }
        public float Height { get; set; }
        public float ImageWidth { get; set; } = 16;
        public float ImageHeight { get; set; } = 16;
        public float ImageLeftPadding { get; set; }
        public float ImageTopPadding { get; set; }
        public float TextLeftPadding { get; set; }
        public float TextTopPadding { get; set; }
        public Style ImageStyle { get; set; }
        public TextStyle TextStyle { get; set; }
        public string Text { get; set; }
    }

    /// <summary>A legend: its items one under another.</summary>
    [Serializable]
    public class LegendAdornmentLayer : AdornmentLayer
    {
        public LegendAdornmentLayer() { Width = 200; Height = 300; Location = AdornmentLocation.UpperLeft; }

        public Collection<LegendItem> LegendItems { get; private set; } = new Collection<LegendItem>();
        public LegendItem Title { get; set; }

        /// <summary>
        /// This stub draws only each item's text and the background. It never draws an item's
        /// ImageStyle image or the Title, unlike the library's legend, which draws both.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            var upperLeft = GetDrawingLocation(canvas, Width, Height);
            DrawBackground(canvas, upperLeft, Width, Height);
            float y = upperLeft.Y;
            foreach (var item in LegendItems)
            {
                string text = item.Text;
                if (text == null && item.TextStyle != null) text = item.TextStyle.TextColumnName;
                if (item.TextStyle != null && !string.IsNullOrEmpty(text))
                    DrawTextFromUpperLeft(canvas, text, item.TextStyle.Font, item.TextStyle.TextSolidBrush,
                        upperLeft.X + item.ImageLeftPadding + item.ImageWidth + item.TextLeftPadding, y + item.TextTopPadding);
                y += item.Height;
            }
        }
    }

    /// <summary>A layer that draws the image of its raster source over the canvas's extent.</summary>
    [Serializable]
    public abstract class RasterLayer : Layer
    {
        protected RasterLayer() { UpperThreshold = double.MaxValue; }

        public RasterSource ImageSource { get; set; }
        public double LowerThreshold { get; set; }
        public double UpperThreshold { get; set; }
        public float RedTranslation { get; set; }
        public float GreenTranslation { get; set; }
        public float BlueTranslation { get; set; }
        public bool IsGrayscale { get; set; }
        public bool IsNegative { get; set; }
        public Collection<GeoColor> KeyColors { get; private set; } = new Collection<GeoColor>();
        public override bool HasBoundingBox { get { return true; } }

        protected override void OpenCore() { if (ImageSource != null && !ImageSource.IsOpen) ImageSource.Open(); }
        protected override void CloseCore() { if (ImageSource != null && ImageSource.IsOpen) ImageSource.Close(); }
        protected override RectangleShape GetBoundingBoxCore() { return ImageSource == null ? new RectangleShape() : ImageSource.GetBoundingBox(); }

        /// <summary>
        /// Only the scale thresholds are applied here. KeyColors, IsGrayscale, IsNegative and the
        /// colour translations are set but never used when drawing in this stub, unlike the
        /// library's raster layers, which apply them to the image.
        /// </summary>
        protected override void DrawCore(GeoCanvas canvas, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (ImageSource == null || canvas.CurrentWorldExtent == null) return;
            double scale = canvas.GetCurrentScale();
            if (scale < LowerThreshold || scale > UpperThreshold) return;
            var image = ImageSource.GetImage(canvas.CurrentWorldExtent, (int)canvas.Width, (int)canvas.Height);
            if (image != null) canvas.DrawScreenImageWithoutScaling(image, canvas.Width / 2, canvas.Height / 2, DrawingLevel.LowLevel, 0, 0, 0);
        }
    }
}
