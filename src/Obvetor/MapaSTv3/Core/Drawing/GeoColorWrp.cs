/*
 * Wraps a ThinkGeo GeoColor so it can be saved to and restored from an XElement, and exposes its
 * ARGB bytes, hue, saturation, luminance and transparency as read-only values. Writing adds the
 * type, the assembly and the four byte components as child elements. Reading parses the bytes and
 * builds a new colour, which replaces the wrapped one through a private setter that calls a
 * virtual change hook only on a real change. Equals and GetHashCode defer to the inner colour, but
 * no == operator is defined, so == between two wrappers compares references.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common.Framework;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    /// <summary>
    /// XML-serialisable wrapper for a GeoColor, stored as four ARGB bytes.
    /// </summary>
    public class GeoColorWrp : IXmlSerializable
    {
        #region Fields

        private GeoColor colorCore;

        #endregion

        #region Constructors

        public GeoColorWrp()
            : this(new GeoColor())
        {
        }

        /// <summary>
        /// Internal, so callers outside the assembly use FromGeoColor to wrap an existing colour.
        /// </summary>
        internal GeoColorWrp(GeoColor geoColor)
        {
            this.ColorCore = geoColor;
        }

        #endregion

        #region Properties

        protected GeoColor ColorCore
        {
            get { return colorCore; }
            private set
            {
                // OnColorCoreChanged fires only for a different colour, including the first
                // assignment from the constructor.
                if (this.colorCore != value)
                {
                    this.colorCore = value;
                    // Because the constructor sets ColorCore, a derived override of this hook may
                    // run before the derived constructor body.
                    OnColorCoreChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Each getter reads the field afresh, so the values reflect the latest ReadXml.
        /// </summary>
        public byte AlphaComponent { get { return colorCore.AlphaComponent; } }
        public byte RedComponent { get { return colorCore.RedComponent; } }
        public byte GreenComponent { get { return colorCore.GreenComponent; } }
        public byte BlueComponent { get { return colorCore.BlueComponent; } }

        public float Hue { get { return colorCore.Hue; } }
        public float Saturation { get { return colorCore.Saturation; } }
        public float Luminance { get { return colorCore.Luminance; } }

        public bool IsTransparent { get { return colorCore.IsTransparent; } }

        #endregion

        #region Methods

        public override bool Equals(object obj)
        {
            // A wrapper argument is unwrapped first; any other object is compared with the
            // inner colour directly.
            GeoColorWrp other = obj as GeoColorWrp;
            if (other != null)
            {
                return colorCore.Equals(other.colorCore);
            }
            // A bare GeoColor or any other object is passed to GeoColor.Equals unchanged.
            return colorCore.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing the same inner colour.
            return colorCore.GetHashCode();
        }

        #endregion

        #region IXmlWritable Methods

        public void WriteXml(XElement xmlElement)
        {
            // Appends children without clearing the element, so writing twice into one element
            // gives duplicates and ReadXml reads the first of each.
            this.WriteXmlCore(xmlElement);
        }

        public void ReadXml(XElement xmlElement)
        {
            this.ReadXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            xmlElement.Add(new XElement("coreType", colorCore.GetType()));
            String dllName = Path.GetFileName(colorCore.GetType().Assembly.Location);
            xmlElement.Add(new XElement("coreAssembly", dllName));

            // Hue, saturation and luminance are not written; they follow from the ARGB bytes on
            // read.
            xmlElement.Add(new XElement("alphaComponent", this.AlphaComponent));
            xmlElement.Add(new XElement("redComponent", this.RedComponent));
            xmlElement.Add(new XElement("greenComponent", this.GreenComponent));
            xmlElement.Add(new XElement("blueComponent", this.BlueComponent));
        }

        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            //Pobieramy Typ obiektu oraz Biblioteke
            xmlElement.Element("coreType").Value.ToString();
            var dllName = xmlElement.Element("coreAssembly").Value.ToString();
            Path.Combine(GeoFramework.ApplicationInfo.StartupPath, dllName);

            //Ustawiamy Kolory
            Byte alphaComponent = Byte.Parse(xmlElement.Element("alphaComponent").Value);
            Byte redComponent = Byte.Parse(xmlElement.Element("redComponent").Value);
            Byte greenComponent = Byte.Parse(xmlElement.Element("greenComponent").Value);
            Byte blueComponent = Byte.Parse(xmlElement.Element("blueComponent").Value);

            // Alpha comes first, so an element set of 255, 0, 0, 0 gives opaque black.
            this.ColorCore = new GeoColor(alphaComponent, redComponent, greenComponent, blueComponent);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Empty in this class, and derived classes override it to react when ReadXml or the
        /// constructor replaces the colour.
        /// </summary>
        protected virtual void OnColorCoreChanged(EventArgs args)
        {
        }

        public static GeoColorWrp FromGeoColor(GeoColor color)
        {
            return new GeoColorWrp(color);
        }

        #endregion

        #region Instance Operators

        public static explicit operator GeoColor(GeoColorWrp color)
        {
            // The argument must not be null, because a null wrapper throws NullReferenceException
            // here.
            return color.colorCore;
        }

        #endregion
    }
}
