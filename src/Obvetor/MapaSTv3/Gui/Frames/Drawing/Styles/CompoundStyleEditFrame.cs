using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Gui.Frames.Drawing.Styles
{
    /// <summary>
    /// A style editor whose style reads the columns of a feature source: a new source is told to
    /// the frame through OnFeatureSourceChanged.
    /// </summary>
    public class CompoundStyleEditFrame : StyleEditFrame
    {
        private FeatureSource featureSource;

        public event EventHandler FeatureSourceChanged;

        public FeatureSource FeatureSource
        {
            get { return featureSource; }
            set
            {
                if (featureSource != value)
                {
                    featureSource = value;
                    OnFeatureSourceChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnFeatureSourceChanged(EventArgs args)
        {
            if (FeatureSourceChanged != null)
                FeatureSourceChanged(this, args);
        }
    }
}
