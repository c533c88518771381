/*
 * Keeps map features in the InternalFeatures collection of an InMemoryFeatureSource, which stores
 * them under their Id, and plugs that storage into the FeatureSourceWrp base through its Core
 * overrides. Adding and updating both work as an upsert: a feature whose id is already stored
 * replaces the stored one, and any other feature is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class InMemoryFeatureSourceWrp : FeatureSourceWrp
    {
        public InMemoryFeatureSourceWrp(InMemoryFeatureSource featureSource, InMemoryFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer)
        {
            // The base-class feature buffer is turned off for every in-memory wrapper when it is
            // constructed.
            FeatureBufferEnabled = false;
        }

        protected override List<Feature> GetAllFeaturesCore()
        {
            // ToList builds a new list, so callers can change that list without touching the
            // stored collection, though the Feature objects are shared.
            return FeatureSourceCore.InternalFeatures.ToList();
        }

        protected override void AddFeaturesCore(IEnumerable<Feature> features)
        {
            foreach (var feature in features)
            {
                // Finds a match by scanning every stored feature and comparing non-null ids, so
                // the cost grows with the collection, and a match is replaced instead of being
                // added under a duplicate key.
                if (!FeatureSourceCore.InternalFeatures.Any(f => f.Id != null && f.Id.Equals(feature.Id)))
                {
                    FeatureSourceCore.InternalFeatures.Add(feature.Id, feature);
                }
                else
                {
                    FeatureSourceCore.InternalFeatures[feature.Id] = feature;
                }
            }
        }

        protected override void UpdateFeaturesCore(IEnumerable<Feature> features)
        {
            foreach (var feature in features)
            {
                // Same upsert as AddFeaturesCore with the test inverted, so an id not yet stored
                // is added rather than skipped.
                if (FeatureSourceCore.InternalFeatures.Any(f => f.Id != null && f.Id.Equals(feature.Id)))
                {
                    FeatureSourceCore.InternalFeatures[feature.Id] = feature;
                }
                else
                {
                    FeatureSourceCore.InternalFeatures.Add(feature.Id, feature);
                }
            }
        }

        protected override void RemoveFeaturesCore(IEnumerable<string> identifiers)
        {
            foreach (var identifier in identifiers)
            {
                // Identifiers with no stored match are skipped, so removing an unknown id changes
                // nothing.
                if (FeatureSourceCore.InternalFeatures.Any(f => f.Id != null && f.Id.Equals(identifier)))
                {
                    FeatureSourceCore.InternalFeatures.Remove(identifier);
                }
            }
        }

        protected override void ClearFeaturesCore()
        {
            FeatureSourceCore.InternalFeatures.Clear();
        }

        private InMemoryFeatureSource FeatureSourceCore
        {
            // Narrows the base source to InMemoryFeatureSource to reach InternalFeatures, and the
            // constructor only accepts that type.
            get { return base.FeatureSourceCore as InMemoryFeatureSource; }
        }
    }
}
