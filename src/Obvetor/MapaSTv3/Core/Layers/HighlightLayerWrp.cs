/*
 * Wraps a HighlightLayer core and keeps a list of feature/shape pairs whose features mirror the
 * core's feature list. Every edit to that list is replayed onto the core by Features_ListChanged,
 * between OnModifying and OnModified. The shape and feature overloads of Highlight delegate to two
 * protected methods. Those, and the single-feature overloads, open the layer, set the core's
 * column options, replace or amend the list, and then either blink or show and raise Highlighted.
 * When the core changes, OnLayerCoreChanged rebuilds the style wrappers and reloads the list with
 * replay turned off. XML keeps only each feature's well-known text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Layers.Base;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class HighlightLayerWrp : LayerWrp
    {
        /// <summary>
        /// Wrappers for the core's styles. The setters store them and push them onto the core;
        /// OnLayerCoreChanged rebuilds them from the core's current styles.
        /// </summary>
        private PointStyleWrp pointStyle;
        private LineStyleWrp lineStyle;
        private AreaStyleWrp areaStyle;
        private TextStyleWrp addressStyle;

        /// <summary>
        /// Each entry pairs a Feature with its shape, but only Item1 is mirrored into the core's
        /// Features. The shape lives only in this list.
        /// </summary>
        private GeoList<Tuple<Feature, BaseShape>> features = new GeoList<Tuple<Feature, BaseShape>>();

        /// <summary>
        /// True only while OnLayerCoreChanged refills the list from the core, so that the refill is
        /// not replayed back onto the core it was read from.
        /// </summary>
        private bool suppressShapesEvents;

        public HighlightLayerWrp()
        {
            // The core must be set before the subscriptions below, since LayerCore casts
            // base.LayerCore and would be null otherwise.
            base.LayerCore = new HighlightLayer();
            features.ListChanged += new GeoListChangedEventHandler<Tuple<Feature, BaseShape>>(Features_ListChanged);
            // The core's BlinkToggled and Highlighted events are re-raised by this wrapper with
            // the wrapper as sender.
            LayerCore.BlinkToggled += new EventHandler(HighlightLayerCore_BlinkToggled);
            LayerCore.Highlighted += new EventHandler(HighlightLayerCore_Highlighted);
        }

        public event EventHandler BlinkToggled;
        public event EventHandler<ReadOnlyValueListEventArgs<Feature>> Highlighting;
        public event EventHandler Highlighted;
        public event EventHandler LeftAttributionChanged;

        /// <summary>
        /// Like the other setters, this one does nothing when the value is unchanged; otherwise it
        /// brackets the change with OnModifying and OnModified.
        /// </summary>
        public int BlinkCount
        {
            get { return LayerCore.BlinkCount; }
            set
            {
                if (LayerCore.BlinkCount != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.BlinkCount = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public bool HideAfterBlinking
        {
            get { return LayerCore.HideAfterBlinking;   }
            set
            {
                if (LayerCore.HideAfterBlinking != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.HideAfterBlinking = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Returned directly, so callers who edit it also change the core through
        /// Features_ListChanged.
        /// </summary>
        public GeoList<Tuple<Feature, BaseShape>> Features
        {
            get { return features; }
        }

        /// <summary>
        /// Setting a style stores the wrapper, then OnPointStyleChanged converts it onto the core
        /// before Modified is raised; the other three style setters follow the same steps.
        /// </summary>
        public PointStyleWrp PointStyle
        {
            get { return pointStyle; }
            set
            {
                if (pointStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    pointStyle = value;
                    OnPointStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public LineStyleWrp LineStyle
        {
            get { return lineStyle; }
            set
            {
                if (lineStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    lineStyle = value;
                    OnLineStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public AreaStyleWrp AreaStyle
        {
            get { return areaStyle; }
            set
            {
                if (areaStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    areaStyle = value;
                    OnAreaStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public TextStyleWrp AddressStyle
        {
            get { return addressStyle; }
            set
            {
                if (addressStyle != value)
                {
                    OnModifying(EventArgs.Empty);
                    addressStyle = value;
                    OnAddressStyleChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Besides the usual modify notifications, this raises LeftAttributionChanged after the
        /// core value is set.
        /// </summary>
        public string LeftAttribution
        {
            get { return LayerCore.LeftAttribution; }
            set
            {
                if (LayerCore.LeftAttribution != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.LeftAttribution = value;
                    OnLeftAttributionChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Null whenever the base core is not a HighlightLayer.
        /// </summary>
        private HighlightLayer LayerCore
        {
            get { return base.LayerCore as HighlightLayer; }
        }

        public override bool IsPrintable
        {
            get { return true; }
        }

        /// <summary>
        /// These overloads fill in defaults, with showAllFeatureColumns false,
        /// descriptionColumnName null and maxZoomLevel null, before calling the protected
        /// five-argument form; the feature overloads below do the same.
        /// </summary>
        public void Highlight(IEnumerable<BaseShape> shapes, bool blink)
        {
            Highlight(shapes, blink, false);
        }

        public void Highlight(IEnumerable<BaseShape> shapes, bool blink, int maxZoomLevel)
        {
            Highlight(shapes, blink, false, maxZoomLevel);
        }
 
        public void Highlight(IEnumerable<BaseShape> shapes, bool blink, bool showAllFeatureColumns)
        {
            Highlight(shapes, blink, showAllFeatureColumns, null, null);
        }

        public void Highlight(IEnumerable<BaseShape> shapes, bool blink, bool showAllFeatureColumns, int maxZoomLevel)
        {
            Highlight(shapes, blink, showAllFeatureColumns, null, maxZoomLevel);
        }

        public void Highlight(IEnumerable<BaseShape> shapes, bool blink, string descriptionColumnName)
        {
            Highlight(shapes, blink, false, descriptionColumnName, null);
        }

        public void Highlight(IEnumerable<BaseShape> shapes, bool blink, string descriptionColumnName, int maxZoomLevel)
        {
            Highlight(shapes, blink, false, descriptionColumnName, maxZoomLevel);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink)
        {
            Highlight(features, blink, false);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink, int maxZoomLevel)
        {
            Highlight(features, blink, false, maxZoomLevel);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink, bool showAllFeatureColumns)
        {
            Highlight(features, blink, showAllFeatureColumns, default(String), null);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink, bool showAllFeatureColumns, int maxZoomLevel)
        {
            Highlight(features, blink, showAllFeatureColumns, default(String), maxZoomLevel);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink, string descriptionColumnName)
        {
            Highlight(features, blink, false, descriptionColumnName, null);
        }

        public void Highlight(IEnumerable<Feature> features, bool blink, string descriptionColumnName, int maxZoomLevel)
        {
            Highlight(features, blink, false, descriptionColumnName, maxZoomLevel);
        }

        /// <summary>
        /// Highlighted is still raised after clearing, so subscribers see the empty state as a
        /// highlight change.
        /// </summary>
        public void ClearHighlight()
        {
            Open();
            this.Features.Clear();
            OnHighlighted(EventArgs.Empty);
        }

        /// <summary>
        /// A null feature does nothing and raises no event.
        /// </summary>
        public void ClearHighlight(Feature feature)
        {
            if (feature != null)
            {
                Open();
                // Matching uses Equals on Item1, so every pair with an equal feature is removed
                // and each removal is replayed onto the core.
                this.Features.RemoveAll(x => x.Item1.Equals(feature));
                OnHighlighted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Neither Blink nor the blink path of Highlight raises Highlighted itself. Highlighted
        /// then comes only from the relayed core event.
        /// </summary>
        public void Blink()
        {
            LayerCore.Blink();
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            // Only the features' well-known text is written; the paired shapes are not, and
            // ReadXmlCore rebuilds them from the features.
            var strFeatures = features.Select(item => item.Item1.GetWellKnownText());
            var xmlFeatures = new XElement("featuresWkt");
            XmlSerializationHelper.WriteXml(xmlFeatures, strFeatures);

            xmlElement.Add(xmlFeatures);
        }

        /// <summary>
        /// The steps run in a fixed order: Highlighting is raised before anything changes, then the
        /// layer is opened and the core options are set. Next the list is cleared and refilled,
        /// which the core sees as a Clear followed by an Add. Last, either Blink runs or the layer
        /// is shown and Highlighted is raised.
        /// </summary>
        protected void Highlight(IEnumerable<BaseShape> shapes, bool blink, bool showAllFeatureColumns, String descriptionColumnName, int? maxZoomLevel)
        {
            OnHighlighting(new ReadOnlyValueListEventArgs<Feature>(shapes.Select(x => x.GetFeature()), maxZoomLevel));
            Open();
            LayerCore.ShowAllFeatureColumns = showAllFeatureColumns;
            LayerCore.DescriptionColumnName = descriptionColumnName;
            this.Features.Clear();
            // Each pair keeps the caller's shape together with a feature made from it by
            // GetFeature.
            this.Features.AddRange(shapes.Select(x => Tuple.Create(x.GetFeature(), x)));
            if (blink)
            {
                Blink();
            }
            else
            {
                Show();
                OnHighlighted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same order as the shape form, except that each shape is derived from its feature with
        /// GetShape.
        /// </summary>
        protected void Highlight(IEnumerable<Feature> features, bool blink, bool showAllFeatureColumns, string descriptionColumnName, int? maxZoomLevel)
        {
            OnHighlighting(new ReadOnlyValueListEventArgs<Feature>(features, maxZoomLevel));
            Open();
            LayerCore.ShowAllFeatureColumns = showAllFeatureColumns;
            LayerCore.DescriptionColumnName = descriptionColumnName;
            this.Features.Clear();
            this.Features.AddRange(features.Select(x => Tuple.Create(x, x.GetShape())));
            if (blink)
            {
                Blink();
            }
            else
            {
                Show();
                OnHighlighted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// With clearLayer false, the pair is appended to whatever is highlighted already, so the
        /// same feature can appear twice. ShowAllFeatureColumns is always forced off here.
        /// </summary>
        public void Highlight(Feature feature, BaseShape shape, bool blink, string descriptionColumnName, bool clearLayer)
        {
            OnHighlighting((new ReadOnlyValueListEventArgs<Feature>(new[] { feature }, null)));
            Open();
            LayerCore.ShowAllFeatureColumns = false;
            LayerCore.DescriptionColumnName = descriptionColumnName;
            if (clearLayer)
            {
                this.Features.Clear();
            }
            this.Features.Add(Tuple.Create(feature, shape));
            if (blink)
            {
                Blink();
            }
            else
            {
                Show();
                OnHighlighted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unlike the overload above, this raises no Highlighting. It removes every pair whose
        /// feature equals clearFeature before adding the new pair, so one highlight can be swapped
        /// for another.
        /// </summary>
        public void Highlight(Feature feature, BaseShape shape, bool blink, String descriptionColumnName, Feature clearFeature)
        {
            Open();
            LayerCore.ShowAllFeatureColumns = false;
            LayerCore.DescriptionColumnName = descriptionColumnName;
            if (clearFeature != null)
            {
                this.Features.RemoveAll(x => x.Item1.Equals(clearFeature));
            }
            this.Features.Add(Tuple.Create(feature, shape));
            if (blink)
            {
                Blink();
            }
            else
            {
                Show();
                OnHighlighted(EventArgs.Empty);
            }
        }
         
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            var xmlFeatures = xmlElement.Element("featuresWkt");
            // If the element is absent, the current list is kept as it is.
            if (xmlFeatures != null)
            {
                var strFeatures = new List<String>();
                XmlSerializationHelper.ReadXml(xmlFeatures, strFeatures);
                var feats = strFeatures.Select(item => new Feature(item));
                // suppressShapesEvents is not set here, so this Clear and AddRange are replayed
                // onto the core as well.
                this.features.Clear();
                this.features.AddRange(feats.Select(x => Tuple.Create(x, x.GetShape())));
            }
        }

        protected virtual void OnPointStyleChanged(EventArgs args)
        {
            // Converts the wrapper to the core's PointStyle type; the three methods below do the
            // same for their own styles.
            LayerCore.PointStyle = (PointStyle)pointStyle;
        }

        protected virtual void OnLineStyleChanged(EventArgs args)
        {
            LayerCore.LineStyle = (LineStyle)lineStyle;
        }

        protected virtual void OnAreaStyleChanged(EventArgs args)
        {
            LayerCore.AreaStyle = (AreaStyle)areaStyle;
        }

        protected virtual void OnAddressStyleChanged(EventArgs args)
        {
            LayerCore.AddressStyle = (Drawing.Styles.Base.TextStyleEx)addressStyle;
        }

        protected override void OnLayerCoreChanged(EventArgs args)
        {
            base.OnLayerCoreChanged(args);
            if (LayerCore != null)
            {
                // The fields are assigned directly rather than through the setters, so no
                // Modifying/Modified is raised and nothing is pushed back onto the core.
                pointStyle = PointStyleWrp.CreateStyle(Guid.NewGuid(), LayerCore.PointStyle);
                lineStyle = LineStyleWrp.CreateStyle(Guid.NewGuid(), LayerCore.LineStyle);
                areaStyle = AreaStyleWrp.CreateStyle(Guid.NewGuid(), LayerCore.AreaStyle);
                addressStyle = TextStyleWrp.CreateStyle(Guid.NewGuid(), LayerCore.AddressStyle);
                // Without suppression, the Clear would be replayed as LayerCore.Features.Clear(),
                // and the following AddRange would then read an already emptied core list.
                suppressShapesEvents = true;
                features.Clear();
                features.AddRange(LayerCore.Features.Select(x => Tuple.Create(x, x.GetShape())));
                suppressShapesEvents = false;
            }
        }

        protected virtual void OnBlinkToggled(EventArgs args)
        {
            if (BlinkToggled != null)
            {
                BlinkToggled(this, args);
            }
        }

        protected virtual void OnHighlighting(ReadOnlyValueListEventArgs<Feature> args)
        {
            if (Highlighting != null)
            {
                Highlighting(this, args);
            }
        }

        protected virtual void OnHighlighted(EventArgs args)
        {
            if (Highlighted != null)
            {
                Highlighted(this, args);
            }
        }

        protected virtual void OnLeftAttributionChanged(EventArgs args)
        {
            if (LeftAttributionChanged != null)
            {
                LeftAttributionChanged(this, args);
            }
        }

        /// <summary>
        /// Maps each list action onto the core's Features. Insert uses only the first item at
        /// args.Index, and Remove removes by feature. An action not handled by the switch still
        /// raises both notifications but changes nothing on the core.
        /// </summary>
        private void Features_ListChanged(Object sender, GeoListChangedEventArgs<Tuple<Feature, BaseShape>> args)
        {
            if (suppressShapesEvents)
            {
                return;
            }
            OnModifying(EventArgs.Empty);
            switch (args.Action)
            {
                case GeoListAction.Add:
                    foreach (var item in args.Items)
                    {
                        LayerCore.Features.Add(item.Item1);
                    }
                    break;
                case GeoListAction.Insert:
                    LayerCore.Features.Insert(args.Index, args.Items.First().Item1);
                    break;
                case GeoListAction.Remove:
                    foreach (var item in args.Items)
                    {
                        LayerCore.Features.Remove(item.Item1);
                    }
                    break;
                case GeoListAction.Clear:
                    LayerCore.Features.Clear();
                    break;
            }
            OnModified(EventArgs.Empty);
        }

        private void HighlightLayerCore_BlinkToggled(Object sender, EventArgs e)
        {
            OnBlinkToggled(e);
        }

        private void HighlightLayerCore_Highlighted(Object sender, EventArgs e)
        {
            OnHighlighted(e);
        }
    }
}
