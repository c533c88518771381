/*
 * Wraps a ThinkGeo AdornmentLayer, held as the base wrapper's LayerCore, and exposes its placement
 * and size as properties. Each setter writes to the wrapped layer only when the value differs, and
 * brackets that change with OnModifying before and OnModified after. The background mask lives as
 * an AreaStyleWrp in a field. It is rebuilt from the layer whenever the wrapped layer changes, and
 * pushed back to the layer whenever the property is set. XML persistence adds location and pixel
 * offsets to what the base wrapper writes and reads.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using System;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class AdornmentLayerWrp : LayerWrp
    {
        #region Fields

        private AreaStyleWrp backgroundMask;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Values pass by cast to and from the library's AdornmentLocation, so each value used here
        /// needs a counterpart there.
        /// </summary>
        public AdornmentLocationEx Location
        {
            get { return (AdornmentLocationEx)LayerCore.Location; }
            set
            {
                // Assigning the current value again raises no OnModifying/OnModified pair and
                // leaves the layer untouched.
                if ((AdornmentLocationEx)LayerCore.Location != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.Location = (AdornmentLocation)value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public float Width
        {
            get { return LayerCore.Width; }
            set
            {
                if (LayerCore.Width != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.Width = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public float Height
        {
            get { return LayerCore.Height; }
            set
            {
                if (LayerCore.Height != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.Height = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public float XOffsetInPixel
        {
            get { return LayerCore.XOffsetInPixel; }
            set
            {
                if (LayerCore.XOffsetInPixel != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.XOffsetInPixel = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public float YOffsetInPixel
        {
            get { return LayerCore.YOffsetInPixel; }
            set
            {
                if (LayerCore.YOffsetInPixel != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.YOffsetInPixel = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this one raises no OnModifying/OnModified. A new reference
        /// is stored and then copied to the wrapped layer by OnBackgroundMaskChanged. Assigning the
        /// same instance again does nothing, even if that instance was edited meanwhile.
        /// </summary>
        public AreaStyleWrp BackgroundMask
        {
            get { return backgroundMask; }
            set
            {
                if (backgroundMask != value)
                {
                    backgroundMask = value;
                    OnBackgroundMaskChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides the base LayerCore with the AdornmentLayer type. The as cast gives null when the
        /// wrapped layer is some other kind, and every forwarding property then throws
        /// NullReferenceException.
        /// </summary>
        private AdornmentLayer LayerCore
        {
            get { return base.LayerCore as AdornmentLayer; }
        }

        #endregion Properties

        #region Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Base fields are written first. Only location and the two pixel offsets are added
            // here, so Width, Height and BackgroundMask are not written by this method.
            base.WriteXmlCore(xmlElement);

            // Adornment Layer
            xmlElement.Add(new XElement("location", Location.ToString(true)));
            xmlElement.Add(new XElement("xOffsetInPixel", ConvertHelper.ToString(XOffsetInPixel)));
            xmlElement.Add(new XElement("yOffsetInPixel", ConvertHelper.ToString(YOffsetInPixel)));
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            // Assigning through the properties means each value that differs from the current one
            // raises the modification events. A missing element makes Element return null, and
            // reading Value then throws NullReferenceException.
            Location = xmlElement.Element("location").Value.ToEnum<AdornmentLocationEx>();
            XOffsetInPixel = xmlElement.Element("xOffsetInPixel").Value.ToSingle();
            YOffsetInPixel = xmlElement.Element("yOffsetInPixel").Value.ToSingle();
        }

        protected override void OnLayerCoreChanged(EventArgs args)
        {
            base.OnLayerCoreChanged(args);

            // The field is set directly rather than through BackgroundMask, so the mask just read
            // from the layer is not pushed back onto it. Each new core gets a wrapper with a new
            // Guid.
            if (LayerCore != null)
                backgroundMask = AreaStyleWrp.CreateStyle(Guid.NewGuid(), LayerCore.BackgroundMask);
        }

        protected virtual void OnBackgroundMaskChanged(EventArgs args)
        {
            // Needs a wrapped layer, otherwise it throws; it relies on the wrapper's explicit
            // conversion to AreaStyle.
            LayerCore.BackgroundMask = (AreaStyle)backgroundMask;
        }

        /// <summary>Hands out the wrapped layer (the map's adornment overlay draws it).</summary>
        public static implicit operator AdornmentLayer(AdornmentLayerWrp layer)
        {
            LayerWrp wrapper = layer;
            // A null wrapper yields null before any conversion. Otherwise the wrapper's conversion
            // to Layer is cast to AdornmentLayer, which throws InvalidCastException when the
            // wrapped layer is of another type.
            return layer == null ? null : (AdornmentLayer)(Layer)wrapper;
        }

        #endregion Methods
    }
}
