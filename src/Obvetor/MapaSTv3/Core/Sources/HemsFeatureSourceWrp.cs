using System.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Columns;


namespace Obvetor.MapaSTv3.Core.Sources
{
    /// <summary>
    /// Base class for data sources recorded by HEMS
    /// i.e. data tracks collected by mobile devices with GPS and some data collector
    /// </summary>
    public abstract class HemsFeatureSourceWrp : SwdFeatureSourceWrp
    {
        public HemsFeatureSourceWrp(
            InMemoryFeatureSource featureSource, 
            Layers.HemsFeatureLayerWrp featureLayer, 
            Filters.HemsFilter filter)
            : base(featureSource, featureLayer, filter)
        { }

        /// <summary>
        /// Hides the base property; the as-cast yields null when the base filter is not a
        /// HemsFilter.
        /// </summary>
        public Filters.HemsFilter Filter { get { return base.Filter as Filters.HemsFilter; } }
#region Aggregation
        private bool outdatedHemsEnabled;
        /// <summary>
        /// True if outdated HEMSs are enabled, false otherwise.
        /// </summary>
        public bool OutdatedHemsEnabled
        {
            get { return outdatedHemsEnabled; }
            set
            {
                // Acts only on a change, so assigning the current value leaves the exclusion list
                // as it is.
                if (outdatedHemsEnabled != value)
                {
                    outdatedHemsEnabled = value;
                    //clear excluded ids
                    FeatureIdsToExclude.Clear();

                    // When disabled, every loaded feature flagged GPS-outdated is excluded, keyed
                    // by its Id as a string.
                    if (!outdatedHemsEnabled)
                    {
                        foreach (var s in (from f in SwdFeatures.Values.OfType<IGpsFeature>()
                            where f.GpsOutdated.Value
                            select f).ToList())
                        {
                            FeatureIdsToExclude.Add(s.Id.Value.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters out only this HEMS' features that have GPS outdated flag set
        /// </summary>
        protected override void OnFeaturesReloaded(SwdFeaturesModifiedEventArgs args)
        {
            //clear excluded Ids
            FeatureIdsToExclude.Clear();

            // Same rule as the setter, so the exclusion list matches the setting after each
            // reload.
            if (!outdatedHemsEnabled)
            {
                foreach (var s in (from f in SwdFeatures.Values.OfType<IGpsFeature>()
                    where f.GpsOutdated.Value
                    select f).ToList())
                {
                    FeatureIdsToExclude.Add(s.Id.Value.ToString());
                }   
            }
            

            // Called last so the base reload handling sees the rebuilt exclusion list.
            base.OnFeaturesReloaded(args);
        }
#endregion

        
    }
}
