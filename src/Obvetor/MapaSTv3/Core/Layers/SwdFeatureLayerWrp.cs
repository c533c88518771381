/*
 * Abstract base for in-memory feature layers whose columns are supplied by derived classes. It
 * persists the feature source's filter mode, its overflow signalling, its auto-reload interval and
 * the filter itself. Each of these is read back only if its element is present.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class SwdFeatureLayerWrp : InMemoryFeatureLayerWrp
    {
        #region Constructors

        public SwdFeatureLayerWrp()
        {
            // GetFeatureSourceColumns is a virtual call made from the base constructor. It runs
            // before any derived constructor body, so an override must not rely on fields that the
            // derived constructor sets.
            LayerCore = new InMemoryFeatureLayer(GetFeatureSourceColumns(), new List<Feature>());
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Hides the base property with the SWD source type. It is null if the base holds another
        /// kind of source.
        /// </summary>
        public new SwdFeatureSourceWrp FeatureSource
        {
            get
            {
                return base.FeatureSource as SwdFeatureSourceWrp;
            }
            protected set
            {
                base.FeatureSource = value;
            }
        }

        #endregion


        #region Protected Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);
            xmlElement.Add(new XElement("filterMode", FeatureSource.Filter.Mode.ToString(true)));
            xmlElement.Add(new XElement("signalOverflow", FeatureSource.SignalOverflow.ToString(true)));
            xmlElement.Add(new XElement("autoReloadInterval", FeatureSource.AutoReloadTimer.Interval));

            if (FeatureSource.Filter != null)
            {
                XElement filterEl = new XElement("filter");
                FeatureSource.Filter.WriteXml(filterEl);
                xmlElement.Add(filterEl);
            }
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            XElement filterModeEl = xmlElement.Element("filterMode");
            if (filterModeEl != null)
            {
                FeatureSource.Filter.Mode = filterModeEl.Value.ToEnum<SwdFilterMode>();
            }

            XElement signalOverflowEl = xmlElement.Element("signalOverflow");
            if (signalOverflowEl != null)
            {
                FeatureSource.SignalOverflow = signalOverflowEl.Value.ToBool();
            }

            XElement autoReloadIntervalEl = xmlElement.Element("autoReloadInterval");
            if (autoReloadIntervalEl != null)
            {
                FeatureSource.AutoReloadTimer.Interval = int.Parse(autoReloadIntervalEl.Value);
                // Loading an interval also switches the timer on, so any layer saved with an
                // interval starts auto-reloading after it is read.
                FeatureSource.AutoReloadTimer.Enabled = true;
            }

            XElement filterEl = xmlElement.Element("filter");
            if (filterEl != null)
            {
                // The filter settings are read into the existing filter object rather than a new
                // one.
                FeatureSource.Filter.ReadXml(filterEl);
            }
        }

        #endregion


        #region Must implement methods

        protected abstract IEnumerable<FeatureSourceColumn> GetFeatureSourceColumns();

        #endregion
    }
}
