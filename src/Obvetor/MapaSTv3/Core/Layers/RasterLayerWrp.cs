/*
 * Base wrapper for raster layers. It exposes the RasterLayer core's thresholds, colour
 * translations, grayscale and negative flags as change-tracked properties, plus a key colour list,
 * and writes them to XML after the base layer's elements. The key colour list belongs to the
 * wrapper, and its ListChanged handler repeats each add, insert, remove or clear on the core's
 * KeyColors collection. Events from the assigned raster source are forwarded as this layer's own
 * Modifying and Modified. Because the core is read through an as-cast, a derived class must
 * install a RasterLayer core before any of these members are used.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Sources;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class RasterLayerWrp : LayerWrp
    {
        #region Fields

        private RasterSourceWrp rasterSource;
        /// <summary>
        /// Never reassigned in this class. The core's key colours follow it through
        /// KeyColors_ListChanged and are never read back.
        /// </summary>
        private GeoList<GeoColorWrp> keyColors = new GeoList<GeoColorWrp>();

        #endregion Fields

        #region Constructors

        public RasterLayerWrp()
        {
            // Subscribed in the constructor, before any core exists, so a derived class must set
            // its RasterLayer core before editing KeyColors.
            keyColors.ListChanged += new GeoListChangedEventHandler<GeoColorWrp>(KeyColors_ListChanged);
        }

        #endregion Constructors

        #region Properties

        public RasterSourceWrp RasterSource
        {
            get { return this.rasterSource; }
            // Moves the Modifying and Modified subscriptions from the old source to the new one,
            // so only the current source reports through this layer. Assigning the same instance
            // does nothing, and replacing the source raises no layer events itself.
            protected set
            {
                if (this.rasterSource != value)
                {
                    // Usunięcie informacji o zmianach źródła
                    if (this.rasterSource != null)
                    {
                        this.rasterSource.Modifying -= this.RasterSource_Modifying;
                        this.rasterSource.Modified -= this.RasterSource_Modified;
                    }

                    // Ustawienie nowej wartości
                    this.rasterSource = value;

                    // Przypisanie informacji o zmianach źródła
                    if (this.rasterSource != null)
                    {
                        this.rasterSource.Modifying += this.RasterSource_Modifying;
                        this.rasterSource.Modified += this.RasterSource_Modified;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the base class properties, these core-backed properties do no null check. Reading
        /// or writing without a RasterLayer core throws.
        /// </summary>
        public double LowerThreshold
        {
            get { return this.LayerCore.LowerThreshold; }
            set
            {
                if (this.LayerCore.LowerThreshold != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.LowerThreshold = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public double UpperThreshold
        {
            get { return this.LayerCore.UpperThreshold; }
            set
            {
                if (this.LayerCore.UpperThreshold != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.UpperThreshold = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// There is no setter, so key colours are changed by editing this live list in place.
        /// </summary>
        public GeoList<GeoColorWrp> KeyColors
        {
            get { return this.keyColors; }
        }

        public float RedTranslation
        {
            get { return this.LayerCore.RedTranslation; }
            set
            {
                if (this.LayerCore.RedTranslation != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.RedTranslation = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public float GreenTranslation
        {
            get { return this.LayerCore.GreenTranslation; }
            set
            {
                if (this.LayerCore.GreenTranslation != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.GreenTranslation = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public float BlueTranslation
        {
            get { return this.LayerCore.BlueTranslation; }
            set
            {
                if (this.LayerCore.BlueTranslation != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.BlueTranslation = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public bool IsGrayscale
        {
            get { return this.LayerCore.IsGrayscale; }
            set
            {
                if (this.LayerCore.IsGrayscale != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.IsGrayscale = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        public bool IsNegative
        {
            get { return this.LayerCore.IsNegative; }
            set
            {
                if (this.LayerCore.IsNegative != value)
                {
                    this.OnModifying(EventArgs.Empty);
                    this.LayerCore.IsNegative = value;
                    this.OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides the protected base property by name. The as-cast yields null when the core is not
        /// a RasterLayer.
        /// </summary>
        private RasterLayer LayerCore
        {
            get { return base.LayerCore as RasterLayer; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs after the base elements, and also writes transparency, which LayerWrp declares but
        /// does not write. Key colours go into a keyColors element through the shared serialization
        /// helper.
        /// </summary>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            xmlElement.Add(new XElement("lowerThreshold", ConvertHelper.ToString(this.LowerThreshold)));
            xmlElement.Add(new XElement("upperThreshold", ConvertHelper.ToString(this.UpperThreshold)));
            xmlElement.Add(new XElement("redTranslation", ConvertHelper.ToString(this.RedTranslation)));
            xmlElement.Add(new XElement("greenTranslation", ConvertHelper.ToString(this.GreenTranslation)));
            xmlElement.Add(new XElement("blueTranslation", ConvertHelper.ToString(this.BlueTranslation)));
            xmlElement.Add(new XElement("transparency", ConvertHelper.ToString(this.Transparency)));
            xmlElement.Add(new XElement("isGrayscale", ConvertHelper.ToString(this.IsGrayscale, true)));
            xmlElement.Add(new XElement("isNegative", ConvertHelper.ToString(this.IsNegative, true)));

            XElement keyColorsElement = new XElement("keyColors");
            // Cast<IXmlWritable> depends on each GeoColorWrp being IXmlWritable, otherwise it
            // throws while the helper enumerates.
            XmlSerializationHelper.WriteXml(keyColorsElement, keyColors.Cast<IXmlWritable>());
            xmlElement.Add(keyColorsElement);
        }

        /// <summary>
        /// Reads the same elements WriteXmlCore writes, and every scalar one is required. A missing
        /// element throws, LayerWrp.ReadXml logs it, and the settings after it keep their old
        /// values. Each value goes through its setter, so only real changes raise events.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            this.LowerThreshold = ConvertHelper.ToDouble(xmlElement.Element("lowerThreshold").Value);
            this.UpperThreshold = ConvertHelper.ToDouble(xmlElement.Element("upperThreshold").Value);
            this.RedTranslation = ConvertHelper.ToSingle(xmlElement.Element("redTranslation").Value);
            this.GreenTranslation = ConvertHelper.ToSingle(xmlElement.Element("greenTranslation").Value);
            this.BlueTranslation = ConvertHelper.ToSingle(xmlElement.Element("blueTranslation").Value);
            this.Transparency = ConvertHelper.ToSingle(xmlElement.Element("transparency").Value);
            this.IsGrayscale = ConvertHelper.ToBool(xmlElement.Element("isGrayscale").Value);
            this.IsNegative = ConvertHelper.ToBool(xmlElement.Element("isNegative").Value);

            XElement keyColorsElement = xmlElement.Element("keyColors");

            // keyColors is optional. When present, it is read only if it has no child named items.
            // The list is then cleared, which through the Clear case also empties the core's key
            // colours, and refilled.
            if (keyColorsElement != null && keyColorsElement.Element("items") == null)
            {
                keyColors.Clear();
                XmlSerializationHelper.ReadXml<GeoColorWrp>(keyColorsElement, keyColors);
            }
        }

        #endregion Methods

        #region IDisposable Members

        /// <summary>
        /// Disposes and drops the raster source before the base closes the core and clears
        /// references. A source must be set, or this throws.
        /// </summary>
        protected override void DisposeCore()
        {
            rasterSource.Dispose();
            rasterSource = null;
            base.DisposeCore();
        }

        #endregion

        #region Events handling

        /// <summary>
        /// One Modifying and Modified pair wraps each list change, so adding three colours at once
        /// reports a single change. Insert copies only the first item, at args.Index. Remove looks
        /// each colour up in the core's collection instead of using an index. Any other action
        /// still raises both events but leaves the core unchanged.
        /// </summary>
        private void KeyColors_ListChanged(object sender, GeoListChangedEventArgs<GeoColorWrp> args)
        {
            this.OnModifying(EventArgs.Empty);

            switch (args.Action)
            {
                case GeoListAction.Add:
                    foreach (GeoColorWrp keyColor in args.Items)
                    {
                        this.LayerCore.KeyColors.Add((GeoColor)keyColor);
                    }
                    break;

                case GeoListAction.Insert:
                    this.LayerCore.KeyColors.Insert(args.Index, (GeoColor)args.Items.First());
                    break;

                case GeoListAction.Remove:
                    foreach (GeoColorWrp keyColor in args.Items)
                    {
                        this.LayerCore.KeyColors.Remove((GeoColor)keyColor);
                    }
                    break;

                case GeoListAction.Clear:
                    this.LayerCore.KeyColors.Clear();
                    break;
            }

            this.OnModified(EventArgs.Empty);
        }

        /// <summary>
        /// Relays the source's events with the source's own args, so layer listeners see source
        /// changes as changes to this layer.
        /// </summary>
        private void RasterSource_Modifying(object sender, EventArgs e)
        {
            this.OnModifying(e);
        }

        private void RasterSource_Modified(object sender, EventArgs e)
        {
            this.OnModified(e);
        }

        #endregion
    }
}
