/*
 * Wraps a TextStyleEx core label style and exposes its settings as properties. Most properties
 * read and write the core directly. Font, halo pen, mask, text brush and advanced settings are
 * held as wrapper objects and converted back into the core whenever they are replaced. The
 * custom-style and column-name lists are mirrored into the core's lists by ListChanged handlers
 * that Initialize hooks up, and OnStyleCoreChanged rebuilds every wrapper and list from the core.
 * XML writing and reading always cover the column names and the multiline flag, and cover the
 * other settings only in Full mode. While a sample image is drawn, a placeholder column is added
 * and removed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing.Styles.Base;
using Obvetor.MapaSTv3.Core.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// A wrapper whose state lives in two places: the TextStyleEx core, and wrapper fields and
    /// lists that must be kept in step with that core.
    /// </summary>
    public class TextStyleWrp : StyleWrp
    {
        #region Private Fields

        /// <summary>
        /// These five wrappers are set straight from the core in OnStyleCoreChanged. Through the
        /// public setters, each change is converted and written back into the core by the matching
        /// On...Changed method.
        /// </summary>
        private GeoFontWrp font;
        private GeoPenWrp haloPen;
        private AreaStyleWrp mask;
        private GeoSolidBrushWrp textSolidBrush;
        private TextStyleAdvancedWrp advanced;
        /// <summary>
        /// Each item wraps a TextStyleEx. Adds, removes, inserts, replaces and clears on this list
        /// are copied to StyleCore.CustomTextStyles by CustomTextStyles_ListChanged.
        /// </summary>
        private GeoList<TextStyleWrp> customTextStyles = new GeoList<TextStyleWrp>();
        /// <summary>
        /// Mirrored into StyleCore.TextColumnsNames by TextColumnsNames_ListChanged, the same way
        /// as the custom styles.
        /// </summary>
        private GeoList<string> textColumnsNames = new GeoList<string>();

        /// <summary>
        /// True only while OnStyleCoreChanged refills the lists from the core. Without it, the
        /// refill's Clear would be copied to the core list, which would then be empty when AddRange
        /// reads from it.
        /// </summary>
        private bool suppressCustomStylesEvents = false;
        private bool suppressTextColumnsNamesEvents = false;
        /// <summary>
        /// Set only when OnSampleImageRefreshing adds the placeholder column, so
        /// OnSampleImageRefreshed removes a column it added itself and not one the user chose.
        /// </summary>
        private bool sampleTextColumnAdded = false;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Gives the style a fresh Guid and an empty TextStyleEx core.
        /// </summary>
        public TextStyleWrp() : this(Guid.NewGuid(), new TextStyleEx())
        {
        }

        /// <summary>
        /// No wrapper field or list is filled here; they take their values from the core in
        /// OnStyleCoreChanged.
        /// </summary>
        public TextStyleWrp(Guid id, TextStyleEx style)
            : base(id, style)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Get the base wrapped style object.
        /// </summary>
        private TextStyleEx StyleCore
        {
            // The as-cast yields null when the base core is not a TextStyleEx. OnStyleCoreChanged
            // checks for that before rebuilding.
            get { return base.StyleCore as TextStyleEx; }
        }

        /// <summary>
        /// Gets or sets the font used for the text.
        /// </summary>
        public GeoFontWrp Font
        {
            get { return font; }
            set
            {
                // The core is updated only when the new value differs by !=. Assigning the same
                // object again does nothing, even if it was edited in place.
                if (font != value)
                {
                    font = value;
                    OnFontChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether allow line carriage.
        /// </summary>
        public bool AllowLineCarriage
        {
            // Pass-through properties such as this one store straight into the core, so no change
            // method runs and nothing else needs updating.
            get { return StyleCore.AllowLineCarriage; }
            set { StyleCore.AllowLineCarriage = value; }
        }

        /// <summary>
        /// Gets or sets whether select the best placement.
        /// </summary>
        public bool BestPlacement
        {
            get { return StyleCore.BestPlacement; }
            set { StyleCore.BestPlacement = value; }
        }

        /// <summary>
        /// Gets or sets a string that specifies how the date and time values will be formatted.
        /// </summary>
        public string DateFormat
        {
            get { return StyleCore.DateFormat; }
            set { StyleCore.DateFormat = value; }
        }

        /// <summary>
        /// Gets or sets the rule to follow when duplicate labels are detected.
        /// </summary>
        public LabelDuplicateRuleEx DuplicateRule
        {
            // Converts between LabelDuplicateRuleEx and the library's LabelDuplicateRule by cast,
            // so the two enums must share underlying values.
            get { return (LabelDuplicateRuleEx)StyleCore.DuplicateRule; }
            set { StyleCore.DuplicateRule = (LabelDuplicateRule)value; }
        }

        /// <summary>
        /// Gets or sets whether fitting the line into the view.
        /// </summary>
        public bool FittingLineInScreen
        {
            get { return StyleCore.FittingLineInScreen; }
            set { StyleCore.FittingLineInScreen = value; }
        }

        /// <summary>
        /// Gets or sets whether fitting polygon.
        /// </summary>
        public bool FittingPolygon
        {
            get { return StyleCore.FittingPolygon; }
            set { StyleCore.FittingPolygon = value; }
        }

        /// <summary>
        /// Gets or sets the factor ratio of fitting polygon.
        /// </summary>
        public double FittingPolygonFactor
        {
            get { return StyleCore.FittingPolygonFactor; }
            set { StyleCore.FittingPolygonFactor = value; }
        }

        /// <summary>
        /// Gets or sets whether force horizontal label for line
        /// </summary>
        public bool ForceHorizontalLabelForLine
        {
            get { return StyleCore.ForceHorizontalLabelForLine; }
            set { StyleCore.ForceHorizontalLabelForLine = value; }
        }

        /// <summary>
        /// Gets or sets whether forcing line carriage.
        /// </summary>
        public bool ForceLineCarriage
        {
            get { return StyleCore.ForceLineCarriage; }
            set { StyleCore.ForceLineCarriage = value; }
        }

        /// <summary>
        /// Gets or sets the minimum distance between two labels.
        /// </summary>
        public int GridSize
        {
            get { return StyleCore.GridSize; }
            set { StyleCore.GridSize = value; }
        }

        /// <summary>
        /// Gets or sets the pen that used the halo the shape of the text.
        /// </summary>
        public GeoPenWrp HaloPen
        {
            get { return haloPen; }
            set
            {
                // Same pattern as Font: the halo pen is converted into the core only when the
                // reference changes.
                if (haloPen != value)
                {
                    haloPen = value;
                    OnHaloPenChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether label all polygon parts.
        /// </summary>
        public bool LabelAllPolygonParts
        {
            get { return StyleCore.LabelAllPolygonParts; }
            set { StyleCore.LabelAllPolygonParts = value; }
        }

        /// <summary>
        /// Gets or sets whether label all line parts.
        /// </summary>
        public bool LabelAllLineParts
        {
            get { return StyleCore.LabelAllLineParts; }
            set { StyleCore.LabelAllLineParts = value; }
        }

        /// <summary>
        /// Gets the dictionary of Id and the position of labels.
        /// </summary>
        public Dictionary<string, WorldLabelingCandidate> LabelPositions
        {
            // Returns the core's own dictionary, so callers that change it change the core's label
            // positions.
            get { return StyleCore.LabelPositions; }
        }

        /// <summary>
        /// Gets the style of mask.
        /// </summary>
        public AreaStyleWrp Mask
        {
            get { return mask; }
            set
            {
                // Assigning null here passes a null-converted mask to the core through
                // OnMaskChanged.
                if (mask != value)
                {
                    mask = value;
                    OnMaskChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the extent of the mask.
        /// </summary>
        public int MaskMargin
        {
            get { return StyleCore.MaskMargin; }
            set { StyleCore.MaskMargin = value; }
        }

        /// <summary>
        /// Gets or sets a string that specifies how the numeric values will be formatted.
        /// </summary>
        public string NumericFormat
        {
            get { return StyleCore.NumericFormat; }
            set { StyleCore.NumericFormat = value; }
        }

        /// <summary>
        /// Gets or sets the rule to follow when overlapping labels are detected.
        /// </summary>
        public LabelOverlappingRuleEx OverlappingRule
        {
            // Cast between the wrapper and library overlapping-rule enums, relying on matching
            // numeric values as DuplicateRule does.
            get { return (LabelOverlappingRuleEx)StyleCore.OverlappingRule; }
            set { StyleCore.OverlappingRule = (LabelOverlappingRule)value; }
        }

        /// <summary>
        /// Gets or sets the relative position of point when draw a point text.
        /// </summary>
        public PointPlacement PointPlacement
        {
            get { return StyleCore.PointPlacement; }
            set { StyleCore.PointPlacement = value; }
        }

        /// <summary>
        /// Gets or sets the count of pixels to rotate by the text
        /// </summary>
        public double RotationAngle
        {
            get { return StyleCore.RotationAngle; }
            set { StyleCore.RotationAngle = value; }
        }

        /// <summary>
        /// Gets or sets the point type for the spline.
        /// </summary>
        public SplineType SplineType
        {
            get { return StyleCore.SplineType; }
            set { StyleCore.SplineType = value; }
        }

        /// <summary>
        /// Gets or sets whether suppress partial labels.
        /// </summary>
        public bool SuppressPartialLabels
        {
            get { return StyleCore.SuppressPartialLabels; }
            set { StyleCore.SuppressPartialLabels = value; }
        }

        /// <summary>
        /// Gets or sets the text of a collection of column names in the feature's column collection.
        /// </summary>
        public GeoList<string> TextColumnsNames
        {
            // There is no setter. Callers edit this list, and each edit is copied to the core list
            // by TextColumnsNames_ListChanged.
            get { return textColumnsNames; }
        }

        /// <summary>
        /// Gets or sets the text whether contains multi-line
        /// </summary>
        public bool MultilineText
        {
            get { return StyleCore.MultilineText; }
            set { StyleCore.MultilineText = value; }
        }

        /// <summary>
        /// Gets or sets a formatting string applied to all columns.
        /// </summary>
        public string TextFormat
        {
            get { return StyleCore.TextFormat; }
            set { StyleCore.TextFormat = value; }
        }

        /// <summary>
        /// Gets or sets the ratio of text length to the screen.
        /// </summary>
        public double TextLineSegmentRatio
        {
            get { return StyleCore.TextLineSegmentRatio; }
            set { StyleCore.TextLineSegmentRatio = value; }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the text.
        /// </summary>
        public GeoSolidBrushWrp TextSolidBrush
        {
            get { return textSolidBrush; }
            set
            {
                // The new brush reaches the core only through OnTextSolidBrushChanged, which runs
                // only when the reference changes.
                if (textSolidBrush != value)
                {
                    textSolidBrush = value;
                    OnTextSolidBrushChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the drawing x-offset from the feature's origin.
        /// </summary>
        public float XOffsetInPixel
        {
            get { return StyleCore.XOffsetInPixel; }
            set { StyleCore.XOffsetInPixel = value; }
        }

        /// <summary>
        /// Gets or sets the drawing y-offset from the feature's origin.
        /// </summary>
        public float YOffsetInPixel
        {
            get { return StyleCore.YOffsetInPixel; }
            set { StyleCore.YOffsetInPixel = value; }
        }

        public TextStyleAdvancedWrp Advanced
        {
            // Read-only and rebuilt in OnStyleCoreChanged. Of its settings, ReadXmlCore copies
            // only TextCustomBrush back into the core.
            get { return advanced; }
        }

        /// <summary>
        /// Gets or sets the custom text style.
        /// </summary>
        public GeoList<TextStyleWrp> CustomTextStyles
        {
            // Read-only. Edits to the list are mirrored into the core by
            // CustomTextStyles_ListChanged.
            get { return customTextStyles; }
        }

        /// <summary>
        /// Gets or sets the level to draw the current style.
        /// </summary>
        public DrawingLevel DrawingLevel
        {
            get { return StyleCore.DrawingLevel; }
            set { StyleCore.DrawingLevel = value; }
        }
        #endregion

        #region Public Methods

        public static TextStyleWrp CreateStyle(Guid id, TextStyleEx style)
        {
            // A null core gives a null result instead of a wrapper, so the overloads below check
            // the result before using it.
            if (style == null)
                return null;

            return new TextStyleWrp(id, style);
        }

        public static TextStyleWrp CreateStyle(Guid id, string name, TextStyleEx style)
        {
            // The name is applied only if a wrapper was created, so a null style gives null here
            // as well.
            TextStyleWrp textStyle = CreateStyle(id, style);
            if (textStyle != null)
                textStyle.Name = name;

            return textStyle;
        }

        public static TextStyleWrp CreateStyle(Guid id, string name, GeoColor textBrushColor, string fontFamilyName, float fontSize, DrawingFontStyles drawingFontStyle, GeoColor haloPenColor, float haloPenWidth, float xOffset, float yOffset)
        {
            // Forwards with Transparent mask brush and pen colors, so the mask branch of the full
            // overload is skipped. The mask width 1, BrushFirst order and margin 0 are then
            // unused.
            return CreateStyle(id, name, textBrushColor, fontFamilyName, fontSize, drawingFontStyle, haloPenColor, haloPenWidth, xOffset, yOffset, GeoColor.StandardColors.Transparent, GeoColor.StandardColors.Transparent, 1F, PenBrushDrawingOrder.BrushFirst, 0);
        }

        public static TextStyleWrp CreateStyle(Guid id, string name, GeoColor textBrushColor, string fontFamilyName, float fontSize, DrawingFontStyles drawingFontStyle, GeoColor haloPenColor, float haloPenWidth, float xOffset, float yOffset, GeoColor maskBrushColor, GeoColor maskPenColor, float maskPenWidth, PenBrushDrawingOrder maskDrawingOrder, int maskMargin)
        {
            // Builds a new core from the font family, size and style, and a solid brush of the
            // text color. The halo, offsets and optional mask are set on that core before it is
            // wrapped.
            TextStyleEx style = new TextStyleEx(null, new GeoFont(fontFamilyName, fontSize, drawingFontStyle), new GeoSolidBrush(textBrushColor));
            style.HaloPen = new GeoPen(haloPenColor, haloPenWidth);
            style.XOffsetInPixel = xOffset;
            style.YOffsetInPixel = yOffset;
            // A mask is set only when neither color is Transparent. For example, with a red brush
            // and a Transparent pen, neither Mask nor MaskMargin is set and the core keeps its
            // defaults.
            if (maskBrushColor != GeoColor.StandardColors.Transparent && maskPenColor != GeoColor.StandardColors.Transparent)
            {
                style.Mask = new AreaStyle(new GeoPen(maskPenColor, maskPenWidth), new GeoSolidBrush(maskBrushColor), maskDrawingOrder);
                style.MaskMargin = maskMargin;
            }

            // Goes through the named overload, so the wrapper gets both the id and the name.
            return CreateStyle(id, name, style);
        }
        #endregion

        #region Public Operators

        public static explicit operator TextStyleEx(TextStyleWrp style)
        {
            // Returns the wrapped core object itself, so changes made through the result are seen
            // by this wrapper.
            return style.StyleCore;
        }
        #endregion

        #region StyleWrp Members

        public override void UpdateStyle(IEnumerable<StyleModification> modifiedStyles, IEnumerable<StyleWrp> defaultStyles)
        {
            // The column names are copied into a separate list before the base update and put back
            // afterwards, so the style keeps the columns it had whatever the base update does to
            // them. The Clear and AddRange raise list events that copy the restored names into the
            // core.
            List<string> prevTextColumnNames = TextColumnsNames.ToList();
            base.UpdateStyle(modifiedStyles, defaultStyles);

            TextColumnsNames.Clear();
            TextColumnsNames.AddRange(prevTextColumnNames);
        }

        protected override void Initialize()
        {
            // The lists are mirrored into the core only once these handlers are attached. Changes
            // made before Initialize runs are not mirrored.
            customTextStyles.ListChanged += new GeoListChangedEventHandler<TextStyleWrp>(CustomTextStyles_ListChanged);

            textColumnsNames.ListChanged += new GeoListChangedEventHandler<string>(TextColumnsNames_ListChanged);
        }

        /// <summary>
        /// Writes style to XML.
        /// </summary>
        protected override void WriteXmlCore(XElement xmlElement, SerializationMode mode)
        {
            // Outside Full mode only the column names and the multiline flag are written after
            // the base data; the rest of the settings are written only in Full mode.
            base.WriteXmlCore(xmlElement, mode);

            // Column names and the multiline flag are written in every mode. ReadXmlCore reads
            // them in every mode too.
            XElement textColumnNamesElement = new XElement("textColumnsNames");
            XmlSerializationHelper.WriteXml(textColumnNamesElement, textColumnsNames);
            xmlElement.Add(textColumnNamesElement);

            xmlElement.Add(new XElement("multilineText", ConvertHelper.ToString(MultilineText)));

            if (mode == SerializationMode.Full)
            {
                XElement textSolidBrushElement = new XElement("textSolidBrush");
                // The text brush, font, halo pen and advanced wrappers are written without a null
                // check, unlike Mask below.
                TextSolidBrush.WriteXml(textSolidBrushElement);
                xmlElement.Add(textSolidBrushElement);

                xmlElement.Add(new XElement("textLineSegmentRatio", ConvertHelper.ToString(TextLineSegmentRatio)));

                XElement fontElement = new XElement("font");
                Font.WriteXml(fontElement);
                xmlElement.Add(fontElement);

                XElement haloPenElement = new XElement("haloPen");
                HaloPen.WriteXml(haloPenElement);
                xmlElement.Add(haloPenElement);

                // The mask element is always added, and it stays empty when there is no mask.
                // ReadXmlCore uses HasElements to tell whether a mask was saved.
                XElement maskElement = new XElement("mask");
                if (Mask != null)
                    Mask.WriteXml(maskElement, mode);
                xmlElement.Add(maskElement);

                // MaskMargin and GridSize are written as plain integers, matching the int.Parse
                // calls in ReadXmlCore.
                xmlElement.Add(new XElement("maskMargin", MaskMargin));
                xmlElement.Add(new XElement("textFormat", TextFormat));
                xmlElement.Add(new XElement("numericFormat", NumericFormat));
                xmlElement.Add(new XElement("dateFormat", DateFormat));
                xmlElement.Add(new XElement("overlappingRule", ConvertHelper.ToString(OverlappingRule)));
                xmlElement.Add(new XElement("duplicateRule", ConvertHelper.ToString(DuplicateRule)));
                xmlElement.Add(new XElement("labelAllPolygonParts", ConvertHelper.ToString(LabelAllPolygonParts)));
                xmlElement.Add(new XElement("bestPlacement", ConvertHelper.ToString(BestPlacement)));
                xmlElement.Add(new XElement("fittingLineInScreen", ConvertHelper.ToString(FittingLineInScreen)));
                xmlElement.Add(new XElement("fittingPolygon", ConvertHelper.ToString(FittingPolygon)));
                xmlElement.Add(new XElement("fittingPolygonFactor", ConvertHelper.ToString(FittingPolygonFactor)));
                xmlElement.Add(new XElement("allowLineCarriage", ConvertHelper.ToString(AllowLineCarriage)));
                xmlElement.Add(new XElement("forceLineCarriage", ConvertHelper.ToString(ForceLineCarriage)));
                xmlElement.Add(new XElement("forceHorizontalLabelForLine", ConvertHelper.ToString(ForceHorizontalLabelForLine)));
                xmlElement.Add(new XElement("suppressPartialLabels", ConvertHelper.ToString(SuppressPartialLabels)));
                xmlElement.Add(new XElement("pointPlacement", ConvertHelper.ToString(PointPlacement)));
                xmlElement.Add(new XElement("drawingLevel", ConvertHelper.ToString(DrawingLevel)));
                xmlElement.Add(new XElement("gridSize", GridSize));
                xmlElement.Add(new XElement("splineType", ConvertHelper.ToString(SplineType)));
                xmlElement.Add(new XElement("rotationAngle", ConvertHelper.ToString(RotationAngle)));
                xmlElement.Add(new XElement("xOffsetInPixel", ConvertHelper.ToString(XOffsetInPixel)));
                xmlElement.Add(new XElement("yOffsetInPixel", ConvertHelper.ToString(YOffsetInPixel)));

                XElement advancedElement = new XElement("advanced");
                Advanced.WriteXml(advancedElement);
                xmlElement.Add(advancedElement);

                // Each custom style is written recursively into its own style element in the same
                // mode, so a nested style writes its own custom styles as well.
                XElement customTextStylesElement = new XElement("customTextStyles");
                foreach (TextStyleWrp item in CustomTextStyles)
                {
                    XElement itemSyleElement = new XElement("style");
                    item.WriteXml(itemSyleElement, mode);
                    customTextStylesElement.Add(itemSyleElement);
                }
                xmlElement.Add(customTextStylesElement);
            }
        }

        /// <summary>
        /// Reads style from XML.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement, SerializationMode mode)
        {
            // The base reads first. Its data comes before this class's elements when written.
            base.ReadXmlCore(xmlElement, mode);

            // When a textColumnsNames element exists, it replaces the current names. Otherwise one
            // name is read from a textColumnName element and appended to the names already held.
            XElement textColumnNamesElement = xmlElement.Element("textColumnsNames");
            if (textColumnNamesElement != null)
            {
                TextColumnsNames.Clear();
                XmlSerializationHelper.ReadXml(textColumnNamesElement, textColumnsNames);
            }
            else
            {
                TextColumnsNames.Add( xmlElement.Element("textColumnName").Value);
            }

            // Null or empty names from either source are dropped. For example, the names "" and
            // "NAME" leave only "NAME".
            TextColumnsNames.RemoveAll(n => string.IsNullOrEmpty(n));

            XElement multilineTextElement = xmlElement.Element("multilineText");
            // A missing multilineText element leaves the current value unchanged.
            if (multilineTextElement != null)
                MultilineText = ConvertHelper.ToBool(multilineTextElement.Value);

            if (mode == SerializationMode.Full)
            {
                // ReadXml fills the existing brush wrapper in place, so the setter never runs. The
                // change method is called by hand to push the new values into the core.
                TextSolidBrush.ReadXml(xmlElement.Element("textSolidBrush"));
                OnTextSolidBrushChanged(EventArgs.Empty);

                // This setter stores straight into the core, so no extra call is needed, unlike
                // the wrapper objects around it.
                TextLineSegmentRatio = ConvertHelper.ToDouble(xmlElement.Element("textLineSegmentRatio").Value);

                // Same in-place read as the brush, followed by an explicit push of the font into
                // the core.
                Font.ReadXml(xmlElement.Element("font"));
                OnFontChanged(EventArgs.Empty);

                // In-place read of the halo pen, then an explicit conversion into the core.
                HaloPen.ReadXml(xmlElement.Element("haloPen"));
                OnHaloPenChanged(EventArgs.Empty);

                //Mask
                XElement maskElement = xmlElement.Element("mask");
                // An empty mask element means none was saved, and the current mask is kept.
                // Otherwise a new wrapper replaces it.
                if (maskElement.HasElements)
                {
                    // The setter converts this still-empty wrapper into the core before it is
                    // read, which is why OnMaskChanged runs again after ReadXml.
                    Mask = new AreaStyleWrp();
                    Mask.ReadXml(maskElement);
                    // Pushes the mask values just read into the core, replacing the empty
                    // conversion made by the setter.
                    OnMaskChanged(EventArgs.Empty);
                }

                // In Full mode every element below is required; a missing one makes Element
                // return null and the read throws.
                MaskMargin = int.Parse(xmlElement.Element("maskMargin").Value);
                // These pass-through setters write each value straight into the core as it is
                // parsed.
                TextFormat = xmlElement.Element("textFormat").Value;
                NumericFormat = xmlElement.Element("numericFormat").Value;
                DateFormat = xmlElement.Element("dateFormat").Value;
                OverlappingRule = ConvertHelper.ToEnum<LabelOverlappingRuleEx>(xmlElement.Element("overlappingRule").Value);
                DuplicateRule = ConvertHelper.ToEnum<LabelDuplicateRuleEx>(xmlElement.Element("duplicateRule").Value);
                LabelAllPolygonParts = ConvertHelper.ToBool(xmlElement.Element("labelAllPolygonParts").Value);
                BestPlacement = ConvertHelper.ToBool(xmlElement.Element("bestPlacement").Value);
                FittingLineInScreen = ConvertHelper.ToBool(xmlElement.Element("fittingLineInScreen").Value);
                FittingPolygon = ConvertHelper.ToBool(xmlElement.Element("fittingPolygon").Value);
                FittingPolygonFactor = ConvertHelper.ToDouble(xmlElement.Element("fittingPolygonFactor").Value);
                AllowLineCarriage = ConvertHelper.ToBool(xmlElement.Element("allowLineCarriage").Value);
                ForceLineCarriage = ConvertHelper.ToBool(xmlElement.Element("forceLineCarriage").Value);
                ForceHorizontalLabelForLine = ConvertHelper.ToBool(xmlElement.Element("forceHorizontalLabelForLine").Value);
                SuppressPartialLabels = ConvertHelper.ToBool(xmlElement.Element("suppressPartialLabels").Value);
                PointPlacement = ConvertHelper.ToEnum<PointPlacement>(xmlElement.Element("pointPlacement").Value);
                DrawingLevel = ConvertHelper.ToEnum<DrawingLevel>(xmlElement.Element("drawingLevel").Value);
                GridSize = int.Parse(xmlElement.Element("gridSize").Value);
                SplineType = ConvertHelper.ToEnum<SplineType>(xmlElement.Element("splineType").Value);
                RotationAngle = ConvertHelper.ToDouble(xmlElement.Element("rotationAngle").Value);
                XOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("xOffsetInPixel").Value);
                YOffsetInPixel = ConvertHelper.ToSingle(xmlElement.Element("yOffsetInPixel").Value);
                // Advanced is read in place. Only TextCustomBrush is copied into the core, and
                // only when it is not null.
                Advanced.ReadXml(xmlElement.Element("advanced"));
                if (Advanced.TextCustomBrush != null)
                    StyleCore.Advanced.TextCustomBrush = (GeoBrush)Advanced.TextCustomBrush;

                // Custom Text Styles
                customTextStyles.Clear();
                // The Clear just above raises a Clear event, and the handler also empties the
                // core's custom styles. Each style read here is then added to both lists.
                XElement customTextStylesElement = xmlElement.Element("customTextStyles");
                // An empty customTextStyles element leaves both lists empty after the Clear.
                if (customTextStylesElement.HasElements)
                {
                    foreach (XElement itemSyleElement in customTextStylesElement.Elements())
                    {
                        // Each saved style becomes a new wrapper with a fresh Guid. Adding it to
                        // the list copies its core into StyleCore.CustomTextStyles.
                        TextStyleWrp customTextStyle = new TextStyleWrp();
                        customTextStyle.ReadXml(itemSyleElement);
                        customTextStyles.Add(customTextStyle);
                    }
                }
            }
        }

        protected override StyleWrp GetPredefinedStyle(string name)
        {
            // Looks the style up by name among the text styles in the global map-style
            // configuration.
            return CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetByName(name, true);
        }

        protected override StyleWrp GetPredefinedStyle(Guid id)
        {
            // Same lookup as by name, but keyed by the style's Guid.
            return CoreFramework.GlobalConfig.MapStylesEntry.TextStyles.GetById(id, true);
        }

        protected override void OnStyleCoreChanged(EventArgs args)
        {
            // The base runs first. The wrappers are rebuilt only when the new core is a
            // TextStyleEx.
            base.OnStyleCoreChanged(args);

            if (StyleCore != null)
            {
                // The fields are assigned directly, bypassing the setters, so the change methods
                // do not write these converted copies back into the core they came from.
                font = GeoFontWrp.FromGeoFont(StyleCore.Font);
                haloPen = GeoPenWrp.FromGeoPen(StyleCore.HaloPen);
                // The mask wrapper gets a new Guid on every rebuild, so its id is not kept across
                // core changes.
                mask = AreaStyleWrp.CreateStyle(Guid.NewGuid(), StyleCore.Mask);
                textSolidBrush = GeoSolidBrushWrp.FromGeoSolidBrush(StyleCore.TextSolidBrush);
                advanced = TextStyleAdvancedWrp.FromTextStyleAdvanced(StyleCore.Advanced);

                suppressCustomStylesEvents = true;
                // Select is lazy. The core items are converted while AddRange enumerates them,
                // after the Clear, which the suppression flag keeps from reaching the core.
                var customTextStyleItems = StyleCore.CustomTextStyles.Select(item => CreateStyle(Guid.NewGuid(), item as TextStyleEx));
                customTextStyles.Clear();
                customTextStyles.AddRange(customTextStyleItems);
                suppressCustomStylesEvents = false;

                // The same suppression applies to the column names. Without it, Clear would empty
                // StyleCore.TextColumnsNames before AddRange copied from it.
                suppressTextColumnsNamesEvents = true;
                textColumnsNames.Clear();
                textColumnsNames.AddRange(StyleCore.TextColumnsNames);
                suppressTextColumnsNamesEvents = false;
            }
        }

        protected virtual void OnFontChanged(EventArgs args)
        {
            // Each change method converts its wrapper with an explicit cast and stores the result
            // in the core. These methods run from the setters and from ReadXmlCore.
            StyleCore.Font = (GeoFont)font;
        }

        protected virtual void OnHaloPenChanged(EventArgs args)
        {
            StyleCore.HaloPen = (GeoPen)haloPen;
        }

        protected virtual void OnMaskChanged(EventArgs args)
        {
            StyleCore.Mask = (AreaStyle)mask;
        }

        protected virtual void OnTextSolidBrushChanged(EventArgs args)
        {
            StyleCore.TextSolidBrush = (GeoSolidBrush)textSolidBrush;
        }

        protected override void OnSampleImageRefreshing(EventArgs args)
        {
            // The base refresh runs first. The placeholder is then added only when the user has
            // named no column.
            base.OnSampleImageRefreshing(args);

            //for drawing sample "Tekst", need fake a text column, if not, the ForceHorizontalLabelForLine will not work.
            if (!TextColumnsNames.Any())
            {
                // Adding through the wrapper list copies the placeholder into the core's column
                // names, so the core draws the sample with a text column.
                TextColumnsNames.Add(DEFAULT_SAMPLE_TEXT);
                sampleTextColumnAdded = true;
            }
        }

        /// <summary>
        /// The placeholder is removed before the base finishes the refresh, so it does not remain
        /// in the user's column list. A column the user really named "Tekst" is kept.
        /// </summary>
        protected override void OnSampleImageRefreshed(EventArgs args)
        {

            //sample drawed, remvoe the fake text column named "Tekst", because user didn't assign it.
            if (sampleTextColumnAdded && TextColumnsNames.Contains(DEFAULT_SAMPLE_TEXT))
                TextColumnsNames.Remove(DEFAULT_SAMPLE_TEXT);
            // The flag is reset on every refresh, whether or not a placeholder was removed.
            sampleTextColumnAdded = false;

            base.OnSampleImageRefreshed(args);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Mirrors changes of the wrapper list into the core list.
        /// </summary>
        private void CustomTextStyles_ListChanged(object sender, GeoListChangedEventArgs<TextStyleWrp> args)
        {
            // Events raised while OnStyleCoreChanged refills the list are ignored, because those
            // items already come from the core.
            if (suppressCustomStylesEvents)
                return;

            switch (args.Action)
            {
                // Each added wrapper is converted to its core by casting first to Style and then
                // to TextStyleEx, and that core is added to the core list.
                case GeoListAction.Add:
                    foreach (StyleWrp item in args.Items)
                        StyleCore.CustomTextStyles.Add((TextStyleEx)(Style)item);
                    break;
                case GeoListAction.Clear:
                    StyleCore.CustomTextStyles.Clear();
                    break;
                // Insert and Replace use only the first item in the event and the event's index in
                // the core list.
                case GeoListAction.Insert:
                    StyleCore.CustomTextStyles.Insert(args.Index, (TextStyleEx)args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (StyleWrp item in args.Items)
                        StyleCore.CustomTextStyles.Remove((TextStyleEx)(Style)item);
                    break;
                case GeoListAction.Replace:
                    StyleCore.CustomTextStyles[args.Index] = (TextStyleEx)args.Items.First();
                    break;
                default:
                    break;
            }

        }

        private void TextColumnsNames_ListChanged(object sender, GeoListChangedEventArgs<string> args)
        {
            // Skipped during the rebuild in OnStyleCoreChanged, for the same reason as the
            // custom-style handler.
            if (suppressTextColumnsNamesEvents)
                return;

            switch (args.Action)
            {
                case GeoListAction.Add:
                    // Names are copied to the core one by one, in event order, so the core list
                    // keeps the wrapper list's order.
                    foreach (string item in args.Items)
                        StyleCore.TextColumnsNames.Add(item);
                    break;
                case GeoListAction.Clear:
                    StyleCore.TextColumnsNames.Clear();
                    break;
                case GeoListAction.Insert:
                    // Only the first item is used, at the event's index, matching the core list
                    // position of the wrapper list.
                    StyleCore.TextColumnsNames.Insert(args.Index, args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (string item in args.Items)
                        StyleCore.TextColumnsNames.Remove(item);
                    break;
                case GeoListAction.Replace:
                    StyleCore.TextColumnsNames[args.Index] = args.Items.First();
                    break;
                default:
                    break;
            }
        }

        #endregion


        /// <summary>
        /// The placeholder column name used while drawing the sample image. It is compared by value
        /// through Contains and Remove.
        /// </summary>
        public static string DEFAULT_SAMPLE_TEXT = "Tekst";
    }
}
