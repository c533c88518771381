/*
 * Wraps a ScaleBarAdornmentLayer. Most properties read and write the core layer directly, raising
 * OnModifying and OnModified around each real change. Font and text colour are held as wrapper
 * objects, and OnFontChanged and OnTextColorChanged copy them into the core text style.
 * OnLayerCoreChanged rebuilds those two fields from the core. XML writes every setting, and
 * reading expects every element to be present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Drawing;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class ScaleBarAdornmentLayerWrp : AdornmentLayerWrp
    {
        /// <summary>
        /// Wrapper copy of the core text style's font; OnFontChanged pushes it into the core.
        /// </summary>
        private GeoFontWrp font;
        private GeoColorWrp textColor;

        #region Constructors

        public ScaleBarAdornmentLayerWrp()
        {
            base.LayerCore = new ScaleBarAdornmentLayer();
        }

        #endregion


        #region Public Properties

        public UnitSystemEx UnitFamily
        {
            get
            {
                // The two enums are cast by numeric value, so each UnitSystemEx member must share
                // its number with the matching UnitSystem member.
                return (UnitSystemEx)LayerCore.UnitFamily;
            }
            set
            {
                if ((UnitSystemEx)LayerCore.UnitFamily != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.UnitFamily = (UnitSystem)value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// This property has no setter, and it is not saved by WriteXmlCore.
        /// </summary>
        public Dictionary<string, string> DisplayUnitString
        {
            get
            {
                return LayerCore.DisplayUnitString;
            }
        }

        public string NumberFormat
        {
            get
            {
                // The number format belongs to the core text style, not to the layer itself.
                return LayerCore.TextStyle.NumericFormat;
            }
            set
            {
                if (LayerCore.TextStyle.NumericFormat != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.TextStyle.NumericFormat = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public GeoFontWrp Font
        {
            get
            {
                return font;
            }
            set
            {
                if (font != value)
                {
                    OnModifying(EventArgs.Empty);
                    font = value;
                    OnFontChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public GeoColorWrp TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                if (textColor != value)
                {
                    OnModifying(EventArgs.Empty);
                    textColor = value;
                    OnTextColorChanged(EventArgs.Empty);
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public int Thickness
        {
            get
            {
                return LayerCore.Thickness;
            }
            set
            {
                if (LayerCore.Thickness != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.Thickness = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public int MaxWidth
        {
            get
            {
                return LayerCore.MaxWidth;
            }
            set
            {
                if (LayerCore.MaxWidth != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.MaxWidth = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        public bool HasMask
        {
            get
            {
                return LayerCore.HasMask;
            }
            set
            {
                if (LayerCore.HasMask != value)
                {
                    OnModifying(EventArgs.Empty);
                    LayerCore.HasMask = value;
                    OnModified(EventArgs.Empty);
                }
            }
        }

        #endregion


        #region Private Properties

        private ScaleBarAdornmentLayer LayerCore
        {
            get
            {
                return (base.LayerCore as ScaleBarAdornmentLayer);
            }
        }

        #endregion


        #region Protected Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);
            // ReadXmlCore finds each element by name, so the order in which they are written does
            // not matter.
            xmlElement.Add(new XElement("unitFamily", UnitFamily.ToString(true)));
            xmlElement.Add(new XElement("numberFormat", NumberFormat));

            XElement fontEl = new XElement("font");
            Font.WriteXml(fontEl);
            xmlElement.Add(fontEl);

            XElement textColorEl = new XElement("textColor");
            TextColor.WriteXml(textColorEl);
            xmlElement.Add(textColorEl);

            xmlElement.Add(new XElement("thickness", Thickness));
            xmlElement.Add(new XElement("maxWidth", MaxWidth));
            xmlElement.Add(new XElement("hasMask", HasMask.ToString(true)));
        }

        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);
            // Enum.Parse, reached through the derived enum type, returns an object that is then
            // cast. It throws if the text names no member, and the line throws if the element is
            // missing.
            UnitFamily = (UnitSystemEx)UnitSystemEx.Parse(typeof(UnitSystemEx), xmlElement.Element("unitFamily").Value);
            NumberFormat = xmlElement.Element("numberFormat").Value;
            // Font and text colour are read into the existing wrapper objects, so their setters do
            // not run; the change handlers are called to copy them into the core text style.
            Font.ReadXml(xmlElement.Element("font"));
            TextColor.ReadXml(xmlElement.Element("textColor"));
            OnFontChanged(EventArgs.Empty);
            OnTextColorChanged(EventArgs.Empty);
            // int.Parse throws if the text is not an integer, so a hand-edited file with a bad
            // value stops the read here.
            Thickness = int.Parse(xmlElement.Element("thickness").Value);
            MaxWidth = int.Parse(xmlElement.Element("maxWidth").Value);
            HasMask = xmlElement.Element("hasMask").Value.ToBool();
        }

        protected virtual void OnFontChanged(System.EventArgs args)
        {
            LayerCore.TextStyle.Font = (GeoFont)font;
        }

        protected virtual void OnTextColorChanged(System.EventArgs args)
        {
            // A new solid brush is built on each change, replacing whatever brush the core text
            // style held.
            LayerCore.TextStyle.TextSolidBrush = new GeoSolidBrush((GeoColor)textColor);
        }

        protected override void OnLayerCoreChanged(EventArgs args)
        {
            base.OnLayerCoreChanged(args);

            if (LayerCore != null)
            {
                // The fields are assigned directly rather than through the setters. No
                // notifications are raised, and nothing is written back to the core.
                font = GeoFontWrp.FromGeoFont(LayerCore.TextStyle.Font);
                textColor = GeoColorWrp.FromGeoColor(LayerCore.TextStyle.TextSolidBrush.Color);
            }
        }

        #endregion
    }
}
