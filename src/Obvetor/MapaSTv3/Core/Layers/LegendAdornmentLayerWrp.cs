/*
 * Keeps a GeoList of LegendItemWrp objects in step with the legend items of the wrapped ThinkGeo
 * LegendAdornmentLayer. LegendItems_ListChanged forwards edits made through LegendItems to the
 * core list. When the core layer changes, the wrapper list is refilled from the core with
 * forwarding switched off.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core.Drawing;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class LegendAdornmentLayerWrp : AdornmentLayerWrp
    {
        private bool suppressLegendItemsEvents;
        private readonly GeoList<LegendItemWrp> legendItems = new GeoList<LegendItemWrp>();

        public LegendAdornmentLayerWrp()
        {
            base.LayerCore = new ThinkGeo.MapSuite.Core.LegendAdornmentLayer();

            legendItems.ListChanged += LegendItems_ListChanged;
        }
        /// <summary>
        /// Adds, inserts, removes and clears on this list are mirrored to the core layer's legend
        /// items.
        /// </summary>
        public GeoList<LegendItemWrp> LegendItems { get { return legendItems; } }
        private ThinkGeo.MapSuite.Core.LegendAdornmentLayer LayerCore { get { return base.LayerCore as ThinkGeo.MapSuite.Core.LegendAdornmentLayer; } }

        protected override void OnLayerCoreChanged(System.EventArgs args)
        {
            base.OnLayerCoreChanged(args);

            if (LayerCore != null)
            {
                // Without suppression, the Clear below would clear the core list too; the Select
                // is lazy and runs inside AddRange, so it would then find no core items to wrap.
                suppressLegendItemsEvents = true;

                var legendItemsWrp = LayerCore.LegendItems.Select(item =>
                    {
                        return LegendItemWrp.CreateLegendItem(item);
                    });

                legendItems.Clear();
                legendItems.AddRange(legendItemsWrp);

                suppressLegendItemsEvents = false;
            }
        }

        private void LegendItems_ListChanged(object sender, GeoListChangedEventArgs<LegendItemWrp> args)
        {
            if (suppressLegendItemsEvents)
            {
                return;
            }

            switch (args.Action)
            {
                case GeoListAction.Add:

                    foreach (var legendItem in args.Items)
                    {
                        LayerCore.LegendItems.Add(legendItem);
                    }

                    break;
                case GeoListAction.Insert:

                    // Insert forwards only the first item, at the given index.
                    LayerCore.LegendItems.Insert(args.Index, args.Items.First());

                    break;
                case GeoListAction.Remove:

                    foreach (var legendItem in args.Items)
                    {
                        LayerCore.LegendItems.Remove(legendItem);
                    }

                    break;
                case GeoListAction.Clear:

                    LayerCore.LegendItems.Clear();

                    break;
            }
        }
    }
}
