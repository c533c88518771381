/*
 * Wraps a ThinkGeo MapSuite Layer, the core, in a base class that adds an identity Guid, print and
 * persistence flags, overlay tracking and XML round-tripping. Each public setter acts only when
 * the value really changes, and brackets the change with Modifying and Modified so listeners see
 * the state before and after. Setters for core-backed values also do nothing while no core is set.
 * Derived classes install the core through the protected LayerCore setter and extend behaviour
 * through the OpenCore, CloseCore, WriteXmlCore, ReadXmlCore and DisposeCore hooks. Dispose runs
 * DisposeCore once, which closes any core and drops every reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Overlays;
using Obvetor.MapaSTv3.Core.Printing;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class LayerWrp : IPrintable, IXmlSerializable, IDisposable, IModifiable
    {
        #region Fields

        /// <summary>
        /// Null until a derived class assigns it and again after dispose. While it is null, getters
        /// return fallback values and the core-backed setters ignore assignments.
        /// </summary>
        private Layer layerCore;
        private LayerOverlayWrp overlay;
        /// <summary>
        /// Holds the overlay from before the last change. A change away from null does not
        /// overwrite it. The value lasts until ResetPreviousOverlay or dispose.
        /// </summary>
        private LayerOverlayWrp previousOverlay;
        /// <summary>
        /// Made fresh for each instance. ReadXmlCore replaces it when the XML carries an id
        /// element, so a reloaded layer keeps its saved identity.
        /// </summary>
        private Guid id;
        private bool isPrintable;
        private bool isDisposed;
        private bool isPersistable = true;

        #endregion Fields

        #region Constructors

        public LayerWrp()
        {
            this.id = Guid.NewGuid();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Raised only by the LayerCore setter, which raises neither Modifying nor Modified.
        /// </summary>
        public event EventHandler LayerCoreChanged;

        public event EventHandler Modifying;

        public event EventHandler Modified;

        #endregion Events

        #region Properties

        public LayerOverlayWrp Overlay
        {
            get
            {
                return this.overlay;
            }

            // The comparison is by reference. Trace: A to B saves A; B to null saves B; null to C
            // keeps B, because the old overlay was null.
            set
            {
                if (this.overlay != value)
                {
                    if (this.overlay != null)
                    {
                        this.previousOverlay = this.overlay;
                    }

                    // Modifying fires before the field changes, so a handler reading Overlay sees
                    // the old value. Modified fires after and sees the new one.
                    this.OnModifying(EventArgs.Empty);
                    this.overlay = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public LayerOverlayWrp PreviousOverlay
        {
            get { return this.previousOverlay; }
        }

        public Guid Id
        {
            get
            {
                return this.id;
            }
        }

        public string Name
        {
            get
            {
                // With no core the name reads as empty and the setter ignores the value, so a name
                // assigned before the core exists is not kept.
                if (this.layerCore == null)
                {
                    return string.Empty;
                }

                return this.layerCore.Name;
            }

            set
            {
                if (this.layerCore != null && this.layerCore.Name != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.layerCore.Name = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public float Transparency
        {
            get
            {
                // Without a core the getter returns 255 and the setter ignores assignments.
                if (this.layerCore == null)
                {
                    return 255;
                }

                return this.layerCore.Transparency;
            }

            set
            {
                if (this.layerCore != null && this.layerCore.Transparency != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.layerCore.Transparency = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public virtual bool IsOpen
        {
            get
            {
                return this.layerCore != null && this.layerCore.IsOpen;
            }
        }

        public virtual bool IsVisible
        {
            get
            {
                return this.layerCore != null && this.layerCore.IsVisible;
            }

            set
            {
                if (this.layerCore != null && this.layerCore.IsVisible != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.layerCore.IsVisible = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stored on the wrapper rather than the core, so it works without a core. Print checks it
        /// before drawing.
        /// </summary>
        public virtual bool IsPrintable
        {
            get
            {
                return this.isPrintable;
            }

            set
            {
                if (this.isPrintable != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.isPrintable = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Starts true. Neither WriteXmlCore nor ReadXmlCore includes it.
        /// </summary>
        public bool IsPersistable
        {
            get
            {
                return this.isPersistable;
            }

            set
            {
                if (this.isPersistable != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.isPersistable = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public virtual bool HasBoundingBox
        {
            get
            {
                return this.layerCore != null && this.layerCore.HasBoundingBox;
            }
        }

        public DrawingExceptionMode DrawingExceptionMode
        {
            get
            {
                if (this.layerCore == null)
                {
                    return default(DrawingExceptionMode);
                }

                return this.layerCore.DrawingExceptionMode;
            }

            set
            {
                if (this.layerCore != null && this.layerCore.DrawingExceptionMode != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.layerCore.DrawingExceptionMode = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reassigning the same instance raises nothing. A new core raises only LayerCoreChanged.
        /// </summary>
        protected Layer LayerCore
        {
            get
            {
                return this.layerCore;
            }

            set
            {
                if (this.layerCore != value)
                {
                    this.layerCore = value;
                    this.OnLayerCoreChanged(EventArgs.Empty);
                }
            }
        }

        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        #endregion Properties

        #region Operators

        /// <summary>
        /// Gives the raw core for direct library calls. It yields null when no core is set and
        /// throws NullReferenceException when the wrapper itself is null.
        /// </summary>
        public static explicit operator Layer(LayerWrp layer)
        {
            return layer.layerCore;
        }

        #endregion Operators

        #region Methods

        /// <summary>
        /// The core opens before the OpenCore hook runs, so derived setup can rely on an open core.
        /// With no core set, the call throws NullReferenceException.
        /// </summary>
        public void Open()
        {
            this.layerCore.Open();
            this.OpenCore();
        }

        protected virtual void OpenCore()
        {
        }

        public virtual void Close()
        {
            this.layerCore.Close();
            this.CloseCore();
        }

        protected virtual void CloseCore()
        {
        }

        public bool TryOpen()
        {
            Exception exception;
            return TryOpen(out exception);
        }

        /// <summary>
        /// Checks that the layer can be opened by opening and then closing it. The layer therefore
        /// ends closed, even if it was open before. Any exception, including one thrown from Close,
        /// is logged and returned, and the result is false.
        /// </summary>
        public bool TryOpen(out Exception exception)
        {
            try
            {
                this.Open();
                this.Close();

                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Goes through IsVisible, so events fire and the call is ignored when there is no core.
        /// </summary>
        public virtual void Show()
        {
            this.IsVisible = true;
        }

        public virtual void Hide()
        {
            this.IsVisible = false;
        }

        public virtual string GetPermanentName()
        {
            return this.Name;
        }

        public virtual string GetDescription()
        {
            return "Nazwa: " + this.Name;
        }

        /// <summary>
        /// Returns a new default RectangleShape when there is no core, so the result is never null.
        /// </summary>
        public virtual RectangleShape GetBoundingBox()
        {
            if (this.layerCore == null)
            {
                return new RectangleShape();
            }

            return this.layerCore.GetBoundingBox();
        }

        /// <summary>
        /// Collection&lt;T&gt; wraps the given list without copying it. Any labels Draw adds
        /// therefore land in labelsInAllLayers and are seen by layers printed later.
        /// </summary>
        public virtual void Print(GeoCanvas canvas, IList<SimpleCandidate> labelsInAllLayers)
        {
            if (this.IsPrintable && this.layerCore != null)
            {
                Collection<SimpleCandidate> collection = new Collection<SimpleCandidate>(labelsInAllLayers);
                this.layerCore.Draw(canvas, collection);
            }
        }

        public void ResetPreviousOverlay()
        {
            this.previousOverlay = null;
        }

        public void WriteXml(XElement xmlElement)
        {
            this.WriteXmlCore(xmlElement);
        }

        /// <summary>
        /// Unlike WriteXml, this catches and logs every exception, so a malformed element leaves
        /// the layer partly updated. For example, with isPrintable missing, Name and IsVisible are
        /// already applied, while IsPrintable and DrawingExceptionMode stay unchanged.
        /// </summary>
        public void ReadXml(XElement xmlElement)
        {
            try
            {
                this.ReadXmlCore(xmlElement);
            }
            catch (Exception ex)
            {
                CoreFramework.Logger.Error(ex);
            }
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            xmlElement.Add(new XElement("id", this.id.ToString()));
            xmlElement.Add(new XElement("name", this.Name));
            xmlElement.Add(new XElement("isVisible", ConvertHelper.ToString(this.IsVisible, true)));
            xmlElement.Add(new XElement("isPrintable", ConvertHelper.ToString(this.IsPrintable, true)));
            xmlElement.Add(new XElement("drawingExceptionMode", ConvertHelper.ToString(this.DrawingExceptionMode, true)));
        }

        /// <summary>
        /// Only id is optional. A missing name, isVisible, isPrintable or drawingExceptionMode
        /// element throws on .Value, and a malformed id throws from the Guid constructor.
        /// </summary>
        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            XElement idElement = xmlElement.Element("id");

            if (idElement != null)
            {
                this.id = new Guid(idElement.Value);
            }

            this.Name = xmlElement.Element("name").Value;
            this.IsVisible = ConvertHelper.ToBool(xmlElement.Element("isVisible").Value);
            this.IsPrintable = ConvertHelper.ToBool(xmlElement.Element("isPrintable").Value);
            this.DrawingExceptionMode = ConvertHelper.ToEnum<DrawingExceptionMode>(xmlElement.Element("drawingExceptionMode").Value);
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion Methods

        #region IDisposable Members

        /// <summary>
        /// isDisposed is set in finally. If DisposeCore throws, the exception still propagates, but
        /// later Dispose calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (!this.isDisposed)
            {
                try
                {
                    this.DisposeCore();
                }
                finally
                {
                    this.isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Goes through the virtual Close, so overridden Close and CloseCore run during dispose.
        /// Clearing the fields afterwards makes the getters fall back to their no-core values.
        /// </summary>
        protected virtual void DisposeCore()
        {
            // Zamykanie podkładu
            if (this.layerCore != null)
            {
                this.Close();
            }

            this.layerCore = null;
            this.overlay = null;
            this.previousOverlay = null;
        }

        #endregion

        #region Member Raising Methods

        /// <summary>
        /// RasterLayerWrp also routes its raster source's events through here and OnModified.
        /// </summary>
        protected virtual void OnModifying(EventArgs args)
        {
            if (this.Modifying != null)
            {
                this.Modifying(this, args);
            }
        }

        protected virtual void OnModified(EventArgs args)
        {
            if (this.Modified != null)
            {
                this.Modified(this, args);
            }
        }

        protected virtual void OnLayerCoreChanged(EventArgs args)
        {
            if (this.LayerCoreChanged != null)
            {
                this.LayerCoreChanged(this, args);
            }
        }

        #endregion Member Raising Methods
    }
}
