using System;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Sources.Base;

namespace Obvetor.MapaSTv3.Core.Sources
{
    [Serializable()]
    public class WmsRasterSourceWrp : RasterSourceWrp
    {
        #region Konstruktori

        public WmsRasterSourceWrp(WmsRasterSourceEx rasterSource, WmsRasterLayerWrp rasterLayer)
            : base(rasterSource, rasterLayer)
        {
        }

        #endregion Konstruktori
        #region Dogadjaji

        public event EventHandler Downloading;

        public event EventHandler Downloaded;

        public event EventHandler TileDownloading;

        public event GeoTileEventHandler TileDownloaded;

        #endregion Dogadjaji

        #region Propertiji

        public WmsClient WmsClient
        {
            get { return RasterSourceCore.WmsClient; }
            set
            {
                // Reassigning the same client is ignored, which keeps its handlers from being
                // attached twice.
                if (RasterSourceCore.WmsClient != value)
                {
                    // Handlers come off the old client first, so once replaced it can no longer
                    // raise events through this wrapper.
                    if (RasterSourceCore.WmsClient != null)
                    {
                        RasterSourceCore.WmsClient.Downloading -= WmsClient_Downloading;
                        RasterSourceCore.WmsClient.Downloaded -= WmsClient_Downloaded;
                        RasterSourceCore.WmsClient.TileDownloading -= WmsClient_TileDownloading;
                        RasterSourceCore.WmsClient.TileDownloaded -= WmsClient_TileDownloaded;
                    }

                    // Unlike the other setters, this swap raises neither OnModifying nor
                    // OnModified.
                    RasterSourceCore.WmsClient = value;

                    // A null value leaves the source with no client and nothing subscribed.
                    if (RasterSourceCore.WmsClient != null)
                    {
                        RasterSourceCore.WmsClient.Downloading += WmsClient_Downloading;
                        RasterSourceCore.WmsClient.Downloaded += WmsClient_Downloaded;
                        RasterSourceCore.WmsClient.TileDownloading += WmsClient_TileDownloading;
                        RasterSourceCore.WmsClient.TileDownloaded += WmsClient_TileDownloaded;
                    }
                }
            }
        }

        public bool InformationsEnabled
        {
            get { return RasterSourceCore.InformationsEnabled; }
            set
            {
                if (RasterSourceCore.InformationsEnabled != value)
                {
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.InformationsEnabled = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public string Copyright
        {
            get { return RasterSourceCore.Copyright; }
            set
            {
                if (RasterSourceCore.Copyright != value)
                {
                    OnModifying(EventArgs.Empty);
                    RasterSourceCore.Copyright = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }
        
        private WmsRasterSourceEx RasterSourceCore
        {
            get
            {
                return base.RasterSourceCore as WmsRasterSourceEx;
            }
        }

        #endregion Propertiji

        #region Metode

        /// <summary>
        /// Passes the view extent, the canvas size in pixels and the chosen pixel position straight
        /// to the wrapped source and returns its result unchanged.
        /// </summary>
        public WmsFeatureInfoResult GetFeatureInfo(RectangleShape worldExtent, int canvasWidth, int canvasHeight, int xPixel, int yPixel)
        {
            return RasterSourceCore.GetFeatureInfo(worldExtent, canvasWidth, canvasHeight, xPixel, yPixel);
        }

        protected override void DisposeCore()
        {
            // The client is disposed only when one is assigned, and always before the base
            // cleanup.
            if (this.WmsClient != null) WmsClient.Dispose();

            base.DisposeCore();
        }

        #endregion Metode

        private void WmsClient_Downloading(object sender, EventArgs e)
        {
            // Each forwarder checks for subscribers, because invoking a null event would throw,
            // and substitutes this wrapper for the client as the sender.
            if (this.Downloading != null) Downloading(this, e);
        }

        private void WmsClient_Downloaded(object sender, EventArgs e)
        {
            if (this.Downloaded != null) Downloaded(this, e);
        }

        private void WmsClient_TileDownloading(object sender, EventArgs e)
        {
            if (this.TileDownloading != null) TileDownloading(this, e);
        }

        private void WmsClient_TileDownloaded(object sender, GeoTileEventArgs e)
        {
            // The client's GeoTileEventArgs object reaches listeners as is, unlike the plain
            // EventArgs forwarded by the other three handlers.
            if (this.TileDownloaded != null) TileDownloaded(this, e);
        }
    }
}
