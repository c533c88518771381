/*
 * Loads Inc features from the maps service through the IncFilter the base receives at
 * construction. It also reports whether that filter can show ongoing incidents.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Common;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using Obvetor.ObraTix.Model.Entities.Incidents;
using static Obvetor.ObraTix.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GalneniaIncFeatureSourceWrp : IncFeatureSourceWrp
    {
        public GalneniaIncFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaIncFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new IncFilter())
        {
        }

        public override bool HasOngoingIncidents
        {
            get
            {
                // Returns true only in Filter mode, with Ongoing or Both state and either an empty
                // type list or one of Fire, LocalThreat or Excersices. For example, Both with
                // {Fire} gives true, while Ongoing with only other types gives false.
                if (Filter.Mode == SwdFilterMode.Filter)
                {
                    IncFilter filter = this.Filter;
                    return (filter.IncSection.OngoingState == IncOngoingState.Ongoing || filter.IncSection.OngoingState == IncOngoingState.Both) && 
                           (filter.IncSection.TypeIds.Count == 0 || filter.IncSection.TypeIds.Contains((long)IncidentType.Fire) || filter.IncSection.TypeIds.Contains((long)IncidentType.LocalThreat) || filter.IncSection.TypeIds.Contains((long)IncidentType.Excersices));
                }
                return false;
            }
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            // The as cast passes null to the service when the filter is not an IncFilter.
            return ServicesFactory.GetMapsService().GetIncFeatures(filter as IncFilter).Cast<ISwdFeature>().ToList();
        }
    }
}
