using System;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using CoreLayers = Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.Config
{
    /// <summary>
    /// Konfiguracja paska skali.
    /// </summary>
    public class MapScaleBarConfig : MapConfigSection
    {
        /// <summary>
        /// Defaults below hold until ReadXmlCore runs; a section with no stored XML keeps them.
        /// </summary>
        private bool visible;
        private bool printable;
        private Obvetor.MapaSTv3.Core.UnitSystemEx unitFamily = Core.UnitSystemEx.Metric;
        private CoreLayers.AdornmentLocationEx location = CoreLayers.AdornmentLocationEx.LowerLeft;
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// Thickness starts at 8, not zero, so a fresh bar is drawn without any setting read.
        /// </summary>
        private int thickness = 8;

        /// <summary>
        /// Inicjuje obiekt klasy <see cref="MapScaleBarConfig"/>.
        /// </summary>
        /// <param name="sectionName">Nazwa sekcji konfiguracji mapy.</param>
        public MapScaleBarConfig(string sectionName) : base(sectionName) { }

        /// <summary>
        /// Gets or sets the visible.
        /// </summary>
        /// <value>
        /// Wartość określającaja, czy pasek skali jest widoczny na mapie.
        /// </value>
        /// <seealso cref="Printable"/>
        public bool Visible
        {
            get { return visible; }
            set
            {
                // Each setter raises OnConfigSectionChanged only when the value really differs, so
                // assigning the same value raises no event.
                if (visible != value)
                {
                    visible = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the printable.
        /// </summary>
        /// <value>
        /// Wartość określającaja, czy pasek skali jest drukowany.
        /// </value>
        /// <seealso cref="Visible"/>
        public bool Printable
        {
            get { return printable; }
            set
            {
                if (printable != value)
                {
                    printable = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the unit family (metric/imperial).
        /// </summary>
        /// <value>
        /// Rodzina miar stosowana przez pasek skali (metryczna lub imperialna).
        /// </value>
        public Core.UnitSystemEx UnitFamily
        {
            get { return unitFamily; }
            set
            {
                if (unitFamily != value)
                {
                    unitFamily = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>
        /// Lokalizacja paska skali na mapie.
        /// </value>
        public CoreLayers.AdornmentLocationEx Location
        {
            get { return location; }
            set
            {
                if (location != value)
                {
                    location = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the x-axis offset.
        /// </summary>
        /// <value>
        /// Wartość przesunięcia paska skali po osi X.
        /// </value>
        public int XOffset
        {
            get { return xOffset; }
            set
            {
                if (xOffset != value)
                {
                    xOffset = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the y-axis offset.
        /// </summary>
        /// <value>
        /// Wartość przesunięcia paska skali po osi Y.
        /// </value>
        public int YOffset
        {
            get { return yOffset; }
            set
            {
                if (yOffset != value)
                {
                    yOffset = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the thickness.
        /// </summary>
        /// <value>
        /// Grubość paska skali.
        /// </value>
        public int Thickness
        {
            get { return thickness; }
            set
            {
                if (thickness != value)
                {
                    thickness = value;
                    OnConfigSectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Element names written here must match those ReadXmlCore looks up; renaming one on a
        /// single side breaks loading.
        /// </summary>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Dodanie właściwości do elementu.
            xmlElement.Add(new XElement("visible", ConvertHelper.ToString(visible, true)));
            xmlElement.Add(new XElement("printable", ConvertHelper.ToString(printable, true)));
            // The enums are cast to Enum so the general ConvertHelper.ToString overload handles
            // them; ReadXmlCore parses them back with ToEnum.
            xmlElement.Add(new XElement("unitFamily", ConvertHelper.ToString((Enum)unitFamily, true)));
            xmlElement.Add(new XElement("location", ConvertHelper.ToString((Enum)location, true)));
            xmlElement.Add(new XElement("xOffset", xOffset));
            xmlElement.Add(new XElement("yOffset", yOffset));
            xmlElement.Add(new XElement("thickness", thickness));
        }

        /// <summary>
        /// Fields are set directly, not through the properties, so loading raises no change event.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Odczytanie właściwości z elementu.
            visible = ConvertHelper.ToBool(xmlElement.Element("visible").Value);
            printable = ConvertHelper.ToBool(xmlElement.Element("printable").Value);
            unitFamily = ConvertHelper.ToEnum<Core.UnitSystemEx>(xmlElement.Element("unitFamily").Value);
            location = ConvertHelper.ToEnum<CoreLayers.AdornmentLocationEx>(xmlElement.Element("location").Value);
            // Visible, printable, unitFamily, location and thickness must be present: a missing
            // element makes Element return null and .Value throws.
            thickness = int.Parse(xmlElement.Element("thickness").Value);
            // Offsets are optional on read, so XML without xOffset or yOffset still loads and
            // keeps the current offsets, which start at 0.
            if (xmlElement.Element("xOffset") != null)
            {
                xOffset = int.Parse(xmlElement.Element("xOffset").Value);
            }
            if (xmlElement.Element("yOffset") != null)
            {
                yOffset = int.Parse(xmlElement.Element("yOffset").Value);
            }
        }
    }
}
