/*
 * Pairs one layer, fixed at construction, with a list of conversion actions that starts empty;
 * callers fill the list through ConversionActions, which has no setter.
 */
using Obvetor.Geo.Common.Collections;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Core.Conversion
{
   public class LayerConverter
   {
      private LayerWrp layer;
      private GeoList<LayerConversionAction> conversionActions = new GeoList<LayerConversionAction>();

      public LayerConverter(LayerWrp layer)
      {
         this.layer = layer;
      }

      public LayerWrp Layer
      {
         get
         {
            return layer;
         }
      }

      public GeoList<LayerConversionAction> ConversionActions
      {
         get
         {
            return conversionActions;
         }
      }
   }
}
