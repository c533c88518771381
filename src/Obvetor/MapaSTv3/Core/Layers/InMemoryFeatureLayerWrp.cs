/*
 * Wraps an InMemoryFeatureLayer core, gives it an InMemoryFeatureSourceWrp built over the core's
 * own feature source, and keeps a column list that mirrors the core's columns. Edits to Columns
 * are replayed onto the core by Columns_ListChanged. When the core changes, OnLayerCoreChanged
 * opens it if needed and reloads the list with replay turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class InMemoryFeatureLayerWrp : FeatureLayerWrp
    {
        private GeoList<FeatureSourceColumn> columns;

        private bool suppressColumnsEvents;

        /// <summary>
        /// Empty arrays give a layer with no columns and no features; the Feature[] argument
        /// selects the features constructor.
        /// </summary>
        public InMemoryFeatureLayerWrp()
            : this(new FeatureSourceColumn[0], new Feature[0])
        {
        }

        public InMemoryFeatureLayerWrp(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<BaseShape> shapes)
        {
            columns = new GeoList<FeatureSourceColumn>();
            base.LayerCore = new InMemoryFeatureLayer(featureSourceColumns, shapes);
            // The core's source is cast to InMemoryFeatureSource; if it is some other type, the
            // wrapper receives null.
            FeatureSource = new InMemoryFeatureSourceWrp(LayerCore.FeatureSource as InMemoryFeatureSource, this);
            columns.ListChanged += new GeoListChangedEventHandler<FeatureSourceColumn>(Columns_ListChanged);
        }

        public InMemoryFeatureLayerWrp(IEnumerable<FeatureSourceColumn> featureSourceColumns, IEnumerable<Feature> features)
        {
            columns = new GeoList<FeatureSourceColumn>();
            base.LayerCore = new InMemoryFeatureLayer(featureSourceColumns, features);
            FeatureSource = new InMemoryFeatureSourceWrp(LayerCore.FeatureSource as InMemoryFeatureSource, this);
            columns.ListChanged += new GeoListChangedEventHandler<FeatureSourceColumn>(Columns_ListChanged);
        }

        public InMemoryFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as InMemoryFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        public GeoList<FeatureSourceColumn> Columns
        {
            get { return columns; }
        }
        private InMemoryFeatureLayer LayerCore
        {
            // base reaches the inherited property, which this private property of the
            // same name hides.
            get { return base.LayerCore as InMemoryFeatureLayer; }
        }

        protected override void OnLayerCoreChanged(EventArgs args)
        {
            base.OnLayerCoreChanged(args);
            if (LayerCore != null)
            {
                // The core is opened before its Columns are read, if it is not open already.
                if (!LayerCore.IsOpen)
                {
                    LayerCore.Open();
                }
                // Suppression keeps the Clear from being replayed as LayerCore.Columns.Clear(),
                // which would empty the core's columns before AddRange copies them.
                suppressColumnsEvents = true;
                columns.Clear();
                columns.AddRange(LayerCore.Columns);
                suppressColumnsEvents = false;
            }
        }

        /// <summary>
        /// Same mapping as the feature list of the highlight layer: Insert uses only the first item
        /// at args.Index, Remove removes by column, and Clear empties the core's columns.
        /// </summary>
        private void Columns_ListChanged(Object sender, GeoListChangedEventArgs<FeatureSourceColumn> args)
        {
            if (suppressColumnsEvents)
            {
                return;
            }
            OnModifying(EventArgs.Empty);
            switch (args.Action)
            {
                case GeoListAction.Add:
                    foreach (var item in args.Items)
                    {
                        LayerCore.Columns.Add(item);
                    }
                    break;
                case GeoListAction.Insert:
                    LayerCore.Columns.Insert(args.Index, args.Items.First());
                    break;
                case GeoListAction.Remove:
                    foreach (var item in args.Items)
                    {
                        LayerCore.Columns.Remove(item);
                    }
                    break;
                case GeoListAction.Clear:
                    LayerCore.Columns.Clear();
                    break;
            }
            OnModified(EventArgs.Empty);
        }
    }
}
