/*
 * Models one Layer element of a WMS capabilities document. ReadXmlCore copies the layer's name,
 * title, abstract, keywords, coordinate systems, bounding boxes, child info objects, scale limits,
 * nested layers and attribute flags into private fields, which are exposed through getter-only
 * properties. The inherited Version picks the element names for coordinate systems and the
 * geographic box, so 1.1.1 and 1.3.0 documents fill the same properties. Nested Layer elements
 * become child LayerInfo objects with this layer as parent, and their children are also merged
 * into this layer's Layers list. IsScaleInRange lets callers test a map scale against the layer's
 * limits.
 */
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.WMS.Common;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class LayerInfo : BaseInfo
    {
        #region Fields

        private string name = null;
        private string title = null;
        private string summary = null;
        /// <summary>
        /// The lists start empty and are cleared at the top of ReadXmlCore, so a second read
        /// replaces their content instead of appending to it.
        /// </summary>
        private List<string> keywords = new List<string>();
        private List<string> crs = new List<string>();
        private GeographicBoundingBoxInfo geographicBoundingBox = null;
        private List<BoundingBoxInfo> boundingBoxes = new List<BoundingBoxInfo>();
        private List<DimensionInfo> dimensions = new List<DimensionInfo>();
        private AttributionInfo attribution = null;
        private List<AuthorityUrlInfo> authorityURLs = new List<AuthorityUrlInfo>();
        private List<IdentifierInfo> identifiers = new List<IdentifierInfo>();
        private List<MetadataUrlInfo> metadataURLs = new List<MetadataUrlInfo>();
        private List<DataUrlInfo> dataURLs = new List<DataUrlInfo>();
        private List<FeatureListUrlInfo> featureListURLs = new List<FeatureListUrlInfo>();
        private List<StyleInfo> styles = new List<StyleInfo>();
        /// <summary>
        /// Null means the document gave no limit. IsScaleInRange treats null and 0 alike as "no
        /// limit on this side".
        /// </summary>
        private double? minScaleDenominator = null;
        private double? maxScaleDenominator = null;
        /// <summary>
        /// After a read this holds the direct child layers and also entries appended by the
        /// children's own reads through the merge in ReadXmlCore.
        /// </summary>
        private LayerInfoList layers = new LayerInfoList();

        #endregion

        #region Constructors

        public LayerInfo(BaseInfo parent) : base(parent) { }
        public LayerInfo(BaseInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Name => name;
        public string Title => title;
        public string Summary => summary;
        /// <summary>
        /// Each call wraps the current list in a new read-only view, so callers see the result of
        /// later reads but cannot add or remove items.
        /// </summary>
        public ReadOnlyCollection<string> Keywords => keywords.AsReadOnly();
        public ReadOnlyCollection<string> CRS => crs.AsReadOnly();
        public GeographicBoundingBoxInfo GeographicBoundingBox => geographicBoundingBox;
        public ReadOnlyCollection<BoundingBoxInfo> BoundingBoxes => boundingBoxes.AsReadOnly();
        public ReadOnlyCollection<DimensionInfo> Dimensions => dimensions.AsReadOnly();
        public AttributionInfo Attribution => attribution;
        public ReadOnlyCollection<AuthorityUrlInfo> AuthorityURLs => authorityURLs.AsReadOnly();
        public ReadOnlyCollection<IdentifierInfo> Identifiers => identifiers.AsReadOnly();
        public ReadOnlyCollection<MetadataUrlInfo> MetadataURLs => metadataURLs.AsReadOnly();
        public ReadOnlyCollection<DataUrlInfo> DataURLs => dataURLs.AsReadOnly();
        public ReadOnlyCollection<FeatureListUrlInfo> FeatureListURLs => featureListURLs.AsReadOnly();
        public ReadOnlyCollection<StyleInfo> Styles => styles.AsReadOnly();
        public double? MinScaleDenominator => minScaleDenominator;
        public double? MaxScaleDenominator => maxScaleDenominator;
        /// <summary>
        /// Unlike the collection properties above, this returns the mutable list itself, because
        /// child layers append to it during their reads.
        /// </summary>
        public LayerInfoList Layers => layers;
        /// <summary>
        /// These attribute-backed values stay null when the matching attribute is absent on the
        /// Layer element.
        /// </summary>
        public bool? Queryable { get; private set; }
        public int? Cascaded { get; private set; }
        public bool? Opaque { get; private set; }
        public bool? NoSubsets { get; private set; }
        public int? FixedWidth { get; private set; }
        public int? FixedHeight { get; private set; }

        #endregion

        #region Methodss

        /// <summary>
        /// Replaces both limits at once, null included. A later ReadXmlCore overwrites a limit only
        /// when the document supplies a value for it.
        /// </summary>
        public void SetScaleDenominators(double? min, double? max)
        {
            minScaleDenominator = min;
            maxScaleDenominator = max;            
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Name is optional. A layer without one gets a null Name, and ToString then returns
            // null.
            var xn = xmlElement.ElementByName("Name");
            name = xn != null ? xn.Value : null;
            title = xmlElement.ElementByName("Title").Value;
            var xa = xmlElement.ElementByName("Abstract");
            summary = xa != null ? xa.Value : null;
            
            keywords.Clear();
            var xka = xmlElement.ElementByName("KeywordList");
            if (xka != null)
            {
                foreach (var item2 in xka.ElementsByName("Keyword"))
                    keywords.Add(item2.Value);
            }
            // Any Version other than the two cases below leaves both element names null before the
            // lookups that use them.
            string crsName = null;
            string boundingingBox = null;
            switch (Version)
            {
                case WmsVersion.Ver111:
                    crsName = "SRS";
                    boundingingBox = "LatLonBoundingBox";
                    break;
                case WmsVersion.Ver130:
                    crsName = "CRS";
                    boundingingBox = "EX_GeographicBoundingBox";
                    break;
            }
            crs.Clear();
            foreach (var item in xmlElement.ElementsByName(crsName))
                crs.Add(item.Value);

            // A missing geographic box still yields an empty GeographicBoundingBoxInfo, so
            // GeographicBoundingBox is not null after a read. Attribution below follows the same
            // rule.
            XElement xgb = xmlElement.ElementByName(boundingingBox);
            geographicBoundingBox = xgb != null ? new GeographicBoundingBoxInfo(this, xgb) : new GeographicBoundingBoxInfo(this);

            boundingBoxes.Clear();
            foreach (var item in xmlElement.ElementsByName("BoundingBox"))
                boundingBoxes.Add(new BoundingBoxInfo(this, item));

            dimensions.Clear();
            foreach (var item in xmlElement.ElementsByName("Dimension"))
                dimensions.Add(new DimensionInfo(this, item));

            XElement xi = xmlElement.ElementByName("Attribution");
            attribution = xi != null ? new AttributionInfo(this, xi) : new AttributionInfo(this);

            authorityURLs.Clear();
            foreach (var item in xmlElement.ElementsByName("AuthorityURL"))
                authorityURLs.Add(new AuthorityUrlInfo(this, item));

            identifiers.Clear();
            foreach (var item in xmlElement.ElementsByName("Identifier"))
                identifiers.Add(new IdentifierInfo(this, item));

            metadataURLs.Clear();
            foreach (var item in xmlElement.ElementsByName("MetadataURL"))
                metadataURLs.Add(new MetadataUrlInfo(this, item));

            dataURLs.Clear();
            foreach (var item in xmlElement.ElementsByName("DataURL"))
                dataURLs.Add(new DataUrlInfo(this, item));

            featureListURLs.Clear();
            foreach (var item in xmlElement.ElementsByName("FeatureListURL"))
                featureListURLs.Add(new FeatureListUrlInfo(this, item));

            styles.Clear();
            foreach (var item in xmlElement.ElementsByName("Style"))
                styles.Add(new StyleInfo(this, item));

            // Each limit is chosen on its own, and the explicit element wins over the ScaleHint
            // attribute. For example, MinScaleDenominator 500 together with ScaleHint max=20000
            // gives a min of 500 and a max of 20000. When neither source is present, the field
            // keeps its earlier value, such as one set through SetScaleDenominators.
            XElement xScaleHint = xmlElement.ElementByName("ScaleHint");
            XElement xMinScale = xmlElement.ElementByName("MinScaleDenominator");
            if (xMinScale != null)
                minScaleDenominator = ConvertHelper.ToDouble(xMinScale.Value);
            else if (xScaleHint != null && xScaleHint.Attribute("min") != null)
                minScaleDenominator = ConvertHelper.ToDouble(xScaleHint.Attribute("min").Value);

            XElement xMaxScale = xmlElement.ElementByName("MaxScaleDenominator");
            if (xMaxScale != null)
                maxScaleDenominator = ConvertHelper.ToDouble(xMaxScale.Value);
            else if (xScaleHint != null && xScaleHint.Attribute("max") != null)
                maxScaleDenominator = ConvertHelper.ToDouble(xScaleHint.Attribute("max").Value);

            // vlastne vrstvy
            layers.Clear();
            // Each Layer child becomes a LayerInfo whose parent is this layer.
            foreach (var item in xmlElement.ElementsByName("Layer"))
                layers.Add(new LayerInfo(this, item));
            // Copies this layer's children into the parent layer's Layers list, so that list can
            // also hold deeper descendants. Only names are compared, so a child is skipped when
            // any entry there has an equal Name. This includes two unnamed layers, whose null
            // names compare as equal.
            if (Parent is LayerInfo)
                (Parent as LayerInfo).Layers.AddRange(layers.Where(x => (Parent as LayerInfo).Layers.All(y => y.Name != x.Name)));

            // atributy
            var xQueryable = xmlElement.Attribute("queryable");
            // The boolean attributes go through ConvertHelper.ToBool. The integer attributes below
            // use int.Parse, which throws FormatException on non-numeric text, including an empty
            // value.
            Queryable = xQueryable != null ? ConvertHelper.ToBool(xQueryable.Value) : null;
            var xCascaded = xmlElement.Attribute("cascaded");
            Cascaded = xCascaded != null ? int.Parse(xCascaded.Value) : null;
            var xOpaque = xmlElement.Attribute("opaque");
            Opaque = xOpaque != null ? ConvertHelper.ToBool(xOpaque.Value) : null;
            var xNoSubsets = xmlElement.Attribute("noSubsets");
            NoSubsets = xNoSubsets != null ? ConvertHelper.ToBool(xNoSubsets.Value) : null;
            var xFixedWidth = xmlElement.Attribute("fixedWidth");
            FixedWidth = xFixedWidth != null ? int.Parse(xFixedWidth.Value) : null;
            var xFixedHeight = xmlElement.Attribute("fixedHeight");
            FixedHeight = xFixedHeight != null ? int.Parse(xFixedHeight.Value) : null;
        }

        /// <summary>
        /// Returns the layer Name, which is null for an unnamed layer.
        /// </summary>
        public override string ToString() => name;

        #endregion

        #region Methods
        
        /// <summary>
        /// checks if scale is within range of this layer props. if scale limit range is not set for a layer, returns true
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public bool IsScaleInRange(double scale)
        {
            // A missing limit becomes 0, and 0 means unbounded on that side. Both bounds are
            // inclusive. With min 1000 and no max, a scale of 500 gives false and 5000 gives true.
            // With max 50000 and no min, 100000 gives false and 50000 gives true.
            double min = this.minScaleDenominator.HasValue ? this.minScaleDenominator.Value : 0;
            double max = this.maxScaleDenominator.HasValue ? this.maxScaleDenominator.Value : 0;

            return ((scale >= min || min == 0) && (scale <= max || max == 0));
        }

        #endregion

    }
}
