/*
 * Wraps a ThinkGeo RasterSource together with its RasterLayerWrp and forwards open, close, image
 * size and image requests to the wrapped source. Subclasses hook into the lifecycle through
 * OpenCore, CloseCore and DisposeCore, and raise Modifying and Modified through the protected On
 * methods. Open opens the wrapped source before calling OpenCore. Close calls CloseCore before
 * closing the wrapped source, so subclass teardown runs while that source is still open.
 */
using System;
using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Layers;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class RasterSourceWrp : IModifiable, IDisposable
    {
        private RasterSource rasterSourceCore;
        private RasterLayerWrp rasterLayer;

        /// <summary>
        /// Set by Dispose and never reset.
        /// </summary>
        private bool isDisposed;

        public RasterSourceWrp(RasterSource rasterSource, RasterLayerWrp rasterLayer)
        {
            rasterSourceCore = rasterSource;
            this.rasterLayer = rasterLayer;
        }

        #region IModifiable

        public event EventHandler Modifying;
        public event EventHandler Modified;

        #endregion

        public RasterLayerWrp RasterLayer
        {
            get { return rasterLayer; }
        }

        public virtual bool IsOpen
        {
            get { return rasterSourceCore.IsOpen; }
        }

        protected RasterSource RasterSourceCore
        {
            get { return rasterSourceCore; }
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Lets the wrapper be passed where the raw RasterSource is expected, and after disposal it
        /// yields null.
        /// </summary>
        public static explicit operator RasterSource(RasterSourceWrp rasterSource)
        {
            return rasterSource.rasterSourceCore;
        }

        public void Open()
        {
            rasterSourceCore.Open();
            OpenCore();
        }

        protected virtual void OpenCore()
        {
        }

        public virtual void Close()
        {
            CloseCore();
            rasterSourceCore.Close();
        }

        protected virtual void CloseCore()
        {
        }

        /// <summary>
        /// Guard for derived members that throws InvalidOperationException when the wrapped source
        /// reports it is not open.
        /// </summary>
        protected void CheckIsOpen()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("Źródło warstwy nie zostało otwarte.");
            }
        }

        public int GetImageWidth()
        {
            return rasterSourceCore.GetImageWidth();
        }

        public int GetImageHeight()
        {
            return rasterSourceCore.GetImageHeight();
        }

        /// <summary>
        /// Returns the wrapped source's image of worldExtent drawn at canvasWidth by canvasHeight
        /// pixels, and does no open check of its own.
        /// </summary>
        public GeoImage GetImage(RectangleShape worldExtent, int canvasWidth, int canvasHeight)
        {
            return rasterSourceCore.GetImage(worldExtent, canvasWidth, canvasHeight);
        }

        #region IDisposable

        public void Dispose()
        {
            if (!isDisposed)
            {
                try
                {
                    DisposeCore();
                }
                finally
                {
                    // Set in finally, so a DisposeCore that throws still marks the wrapper
                    // disposed and a second Dispose call does nothing.
                    isDisposed = true;
                }
            }
        }

        protected virtual void DisposeCore()
        {
            // Close runs before the references are cleared so that CloseCore and the wrapped Close
            // can still reach the source.
            Close();
            rasterSourceCore = null;
            rasterLayer = null;
        }

        #endregion

        protected virtual void OnModifying(EventArgs args)
        {
            // The null check lets the event be raised safely when no handler is subscribed.
            if (Modifying != null)
            {
                Modifying(this, args);
            }
        }

        protected virtual void OnModified(EventArgs args)
        {
            if (Modified != null)
            {
                Modified(this, args);
            }
        }
    }
}
