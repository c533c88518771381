/*
 * Wraps a feature layer over a TsLogFeatureSourceWrp and narrows it to the log points nearest a
 * chosen time, by filling the source's exclusion list with the ids of all other features. BsisName
 * is saved to and restored from the layer's XML next to the base layer's state.
 */
using System;
using System.Data;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.Linq;

using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{


    public abstract class TsLogFeatureLayerWrp : SwdFeatureLayerWrp
    {
        #region Private Fields

        private string bsisName;
        private DateTime? nearestDate;

        #endregion
        #region Constructors

        public TsLogFeatureLayerWrp()
            : base()
        {
        }

        #endregion
        #region Public Properties

        public TsLogFeatureSourceWrp FeatureSource
        {
            // Yields null when the base source is of another type; FeatureIdsToExclude and
            // NearestDate both read through this property.
            get { return base.FeatureSource as TsLogFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }
        public Collection<string> FeatureIdsToExclude
        {
            get { return FeatureSource.FeatureIdsToExclude; }
        }
        public string BsisName
        {
            get { return bsisName; }
            set { bsisName = value; }
        }
        
        public DateTime? NearestDate
        {
            get { return nearestDate; }
            set
            {
                // Only a changed value rebuilds the exclusions, and setting null just clears them,
                // so all features show again.
                if ((nearestDate != value))
                {
                    nearestDate = value;
                    FeatureIdsToExclude.Clear();
                    if (nearestDate.HasValue && FeatureSource.GetCount() > 0)
                    {
                        var features = FeatureSource.GetAllFeatures();

                        // Keeps features whose Time column lies within 7.5 seconds either side of
                        // the date; features without that column are never kept, so they end up
                        // excluded.
                        var nearestFeatures = features.Where(f => f.ColumnValues.ContainsKey(TsLogFeature.Instance.Time.ColumnName) &&
                                Math.Abs((DateTime.Parse(f.ColumnValues[TsLogFeature.Instance.Time.ColumnName]) - nearestDate.Value).TotalSeconds) <= 7.5);
                        if (nearestFeatures.Count() == 0)
                        {
                            // With nothing in the window, falls back to the smallest tick distance
                            // and keeps every feature at exactly that distance, ties included. For
                            // a date of 12:00:00 with features at 11:59:50 and 12:00:20, none is
                            // within 7.5 s, the minimum is 10 s and only the 11:59:50 feature
                            // stays.
                            var minTimeDifference = features.Where(f => f.ColumnValues.ContainsKey(TsLogFeature.Instance.Time.ColumnName))
                                        .Min(f => (long?)Math.Abs(DateTime.Parse(f.ColumnValues[TsLogFeature.Instance.Time.ColumnName]).Ticks - nearestDate.Value.Ticks));
                            nearestFeatures = features.Where(f => f.ColumnValues.ContainsKey(TsLogFeature.Instance.Time.ColumnName) &&
                                     Math.Abs(DateTime.Parse(f.ColumnValues[TsLogFeature.Instance.Time.ColumnName]).Ticks - nearestDate.Value.Ticks) == minTimeDifference);
                        }

                        foreach (var f in features.Except(nearestFeatures).Select(f => f.Id))
                        {
                            FeatureSource.FeatureIdsToExclude.Add(f);
                        }
                    }
                }


            }
        }

        #endregion
        #region Protected Methods
        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);
            xmlElement.Add(new XElement("bsisName", this.bsisName));

        }
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);
            XElement bsisNameXEl = xmlElement.Element("bsisName");
            if (bsisNameXEl != null)
            {
                // A missing bsisName element leaves the current name unchanged.
                this.bsisName = bsisNameXEl.Value;

            }
        }
        #endregion

    }
}
