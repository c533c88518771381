/*
 * Wraps a map-library GeoBrush so that subclasses can deep-clone it, save it to XML and restore it
 * from XML. The subclasses also react when the wrapped brush is replaced. Writing stores only the
 * brush's runtime type name and the file name of its assembly. Reading passes that type name to
 * GeoBrushWrpFactory, which builds a fresh brush with placeholder settings and swaps it in through
 * the BrushCore setter. GeoBrushWrpFactory also picks the matching wrapper subclass for an
 * existing brush, and both of its methods accept the same four brush types.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing
{
    public abstract class GeoBrushWrp : ICloneableDeep<GeoBrushWrp>, IXmlSerializable
    {
        #region Fields

        private GeoBrush brushCore;

        #endregion

        #region Constructors

        /// <summary>
        /// Assigning through the property calls the OnBrushCoreChanged override during base
        /// construction, before the derived constructor body has run, so overrides must not depend
        /// on fields that the derived constructor sets. A null brush leaves the field null and
        /// raises nothing, because null != null is false.
        /// </summary>
        internal GeoBrushWrp(GeoBrush brush)
        {
            this.BrushCore = brush;
        }

        #endregion

        #region Properties

        protected GeoBrush BrushCore
        {
            get { return brushCore; }
            // The change hook runs only when the new value differs from the current one by !=, so
            // assigning the same brush again does nothing.
            private set
            {
                if (this.brushCore != value)
                {
                    this.brushCore = value;
                    OnBrushCoreChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reads through to the wrapped brush, so it throws NullReferenceException while no brush
        /// is set.
        /// </summary>
        public long Id { get { return brushCore.Id; } }

        #endregion

        #region Methods

        public abstract GeoBrushWrp CloneDeep();

        #endregion

        #region IXmlWritable Methods

        public void WriteXml(XElement xmlElement)
        {
            this.WriteXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            // A Type converts to text as its full name, such as
            // ThinkGeo.MapSuite.Core.GeoSolidBrush, which is the exact text the factory switch
            // matches when reading.
            xmlElement.Add(new XElement("coreType", brushCore.GetType()));
            String dllName = Path.GetFileName(brushCore.GetType().Assembly.Location);
            xmlElement.Add(new XElement("coreAssembly", dllName));
        }

        #endregion

        #region IXmlReadable Methods

        public void ReadXml(XElement xmlElement)
        {
            this.ReadXmlCore(xmlElement);
        }

        /// <summary>
        /// Only the brush type is restored here. The factory returns a new brush with placeholder
        /// settings, and because it is a new instance the setter raises OnBrushCoreChanged. If
        /// coreType or coreAssembly is absent, Element returns null and reading Value throws
        /// NullReferenceException.
        /// </summary>
        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            //Pobieramy Typ obiektu oraz Biblioteke
            var objectName = xmlElement.Element("coreType").Value.ToString();
            var dllName = xmlElement.Element("coreAssembly").Value.ToString();
            var dllPath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, dllName);

            //Stwórz Obiekt na pdostawie Typu - Factory
            BrushCore = GeoBrushWrpFactory.FromCoreTypeName(objectName);
        }
        #endregion

        #region Helper Methods

        protected abstract void OnBrushCoreChanged(EventArgs args);

        #endregion

        #region Instance Operators

        /// <summary>
        /// Returns the wrapped brush reference itself, so changes made through it affect this
        /// wrapper. A null wrapper throws NullReferenceException.
        /// </summary>
        public static explicit operator GeoBrush(GeoBrushWrp brush)
        {
            return brush.brushCore;
        }

        #endregion
    }

    /// <summary>
    /// Fabryka wytwarzająca <see cref="GeoBrush"/>.
    /// </summary>
    public class GeoBrushWrpFactory
    {
        /// <summary>
        /// Only the type of the returned brush is meaningful; colors are transparent and the
        /// texture is an empty GeoImage. The name must match in full, so a short name such as
        /// GeoSolidBrush falls through to NotSupportedException.
        /// </summary>
        public static GeoBrush FromCoreTypeName(String fullTypeName)
        {
            switch (fullTypeName)
            {
                case "ThinkGeo.MapSuite.Core.GeoSolidBrush":
                    return new GeoSolidBrush();

                case "ThinkGeo.MapSuite.Core.GeoLinearGradientBrush":
                    return new GeoLinearGradientBrush(GeoColor.SimpleColors.Transparent, GeoColor.SimpleColors.Transparent, GeoLinearGradientDirection.BottomToTop);

                case "ThinkGeo.MapSuite.Core.GeoHatchBrush":
                    return new GeoHatchBrush(GeoHatchStyle.BackwardDiagonal, GeoColor.SimpleColors.Transparent);

                case "ThinkGeo.MapSuite.Core.GeoTextureBrush":
                    return new GeoTextureBrush(new GeoImage());

                default:
                    throw new NotSupportedException(
                        "Brak wsparcia dla pochodnej klasy GeoBrush." +
                        "<BR>Dodaj nowy typ do fabryki GeoBrushWrpFactory.");
            }
        }

        /// <summary>
        /// The type checks run in a fixed order and return the first matching wrapper. A null brush
        /// throws ArgumentException, and any other brush type throws NotSupportedException.
        /// </summary>
        public static GeoBrushWrp FromGeoBrush(GeoBrush brush)
        {
            if (brush == null)
                throw new ArgumentException("Brush can not be null");

            if (brush is GeoSolidBrush)
                return GeoSolidBrushWrp.FromGeoSolidBrush(brush as GeoSolidBrush);

            if (brush is GeoLinearGradientBrush)
                return GeoLinearGradientBrushWrp.FromGeoLinearGradientBrush(brush as GeoLinearGradientBrush);

            if (brush is GeoHatchBrush)
                return GeoHatchBrushWrp.FromGeoHatchBrush(brush as GeoHatchBrush);

            if (brush is GeoTextureBrush)
                return GeoTextureBrushWrp.FromGeoTextureBrush(brush as GeoTextureBrush);

            throw new NotSupportedException(
                "Brak wsparcia dla pochodnej klasy GeoBrush." +
                "<BR>Dodaj nowy typ do fabryki GeoBrushWrpFactory.");
        }
    }
}
