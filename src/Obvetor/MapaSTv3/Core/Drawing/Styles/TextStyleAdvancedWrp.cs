/*
 * Wraps a Map Suite TextStyleAdvanced together with a wrapper of its custom text brush, kept
 * paired in both directions. Setting the core re-wraps the core's brush, and setting the brush
 * writes its Map Suite brush back into the core. The XML holds the core's type, the bare file name
 * of its assembly and, if there is a brush, the brush's type, assembly and own settings. Reading
 * loads those assemblies from the startup folder, creates both objects by type name and then fills
 * the brush from its element.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    /// <summary>
    /// Wraps a TextStyleAdvanced and keeps its TextCustomBrush in step with a GeoBrushWrp wrapper.
    /// </summary>
    public class TextStyleAdvancedWrp : ICloneableDeep<TextStyleAdvancedWrp>, IXmlSerializable
    {
        ThinkGeo.MapSuite.Core.TextStyleAdvanced advancedStyleCore;
        GeoBrushWrp textCustomBrush;

        /// <summary>
        /// The core is null here, so TextCustomBrush and WriteXml need a core from ReadXml or the
        /// internal constructor before they are used.
        /// </summary>
        public TextStyleAdvancedWrp() : this(null) { }

        internal TextStyleAdvancedWrp(ThinkGeo.MapSuite.Core.TextStyleAdvanced advancedStyle)
        {
            this.AdvancedStyleCore = advancedStyle;
        }

        protected ThinkGeo.MapSuite.Core.TextStyleAdvanced AdvancedStyleCore
        {
            get
            {
                return this.advancedStyleCore;
            }
            set
            {
                advancedStyleCore = value;
                // A core with a brush gets a fresh brush wrapper, while a null core or one without
                // a brush leaves the previous wrapper in place.
                OnAdvancedStyleCoreChanged(EventArgs.Empty);
            }
        }

        public GeoBrushWrp TextCustomBrush
        {
            get
            {
                return this.textCustomBrush;
            }
            set
            {
                this.textCustomBrush = value;
                // The new brush is written into the core at once, so the core must already be set.
                OnTextCustomBrushChanged(EventArgs.Empty);
            }
        }




        #region ICloneableDeep<TextStyleAdvancedWrp> Members

        public TextStyleAdvancedWrp CloneDeep()
        {
            // Only the core is copied; the new wrapper builds its own brush wrapper from the
            // copy's brush through OnAdvancedStyleCoreChanged rather than taking this one's.
            return new TextStyleAdvancedWrp(this.advancedStyleCore.CloneDeep());
        }

        #endregion

        #region IXmlSerializable Members

        public void WriteXml(XElement xmlElement)
        {
            WriteXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            // Save Core Type
            xmlElement.Add(new XElement("coreType", this.advancedStyleCore.GetType()));

            // Save Core Assembly
            string coreAssemblyName = Path.GetFileName(this.advancedStyleCore.GetType().Assembly.Location);
            // Only the file name is stored, so reading looks for the assembly in the application's
            // startup folder wherever it was loaded from here.
            xmlElement.Add(new XElement("coreAssembly", coreAssemblyName));

            // Text Custom Brushes
            if (textCustomBrush != null)
            {
                XElement customBrushElement = new XElement("textCustomBrush");

                // The type's full name, which ReadXmlCore later passes to Assembly.GetType.
                customBrushElement.Add(new XAttribute("type", textCustomBrush.GetType()));

                string styleAssemblyName = Path.GetFileName(textCustomBrush.GetType().Assembly.Location);
                customBrushElement.Add(new XAttribute("assembly", styleAssemblyName));

                // The brush writes its own settings inside this element, beside the type and
                // assembly attributes.
                textCustomBrush.WriteXml(customBrushElement);

                xmlElement.Add(customBrushElement);
            }
        }


        public void ReadXml(XElement xmlElement)
        {
            ReadXmlCore(xmlElement);
        }

        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            // Core Type
            string coreType = xmlElement.Element("coreType").Value;

            // Core Assembly
            string coreAssemblyName = xmlElement.Element("coreAssembly").Value;
            // Only the core's type is read back; the core is created through its parameterless
            // constructor and gets no other settings from the XML.
            this.AdvancedStyleCore = CreateInstance<ThinkGeo.MapSuite.Core.TextStyleAdvanced>(coreAssemblyName, coreType);

            XElement textCustomBrushElement = xmlElement.Element("textCustomBrush");
            if (textCustomBrushElement != null)
            {
                string typeName = textCustomBrushElement.Attribute("type").Value;
                string assemblyName = textCustomBrushElement.Attribute("assembly").Value;
                // The field is set directly so the brush is not pushed to the core before ReadXml
                // has filled it; OnTextCustomBrushChanged pushes it afterwards.
                this.textCustomBrush = CreateInstance<GeoBrushWrp>(assemblyName, typeName);
                this.TextCustomBrush.ReadXml(textCustomBrushElement);
                OnTextCustomBrushChanged(EventArgs.Empty);
            }
        }

        private static T CreateInstance<T>(string assemblyName, string typeName) where T : class
        {
            // Rejects an empty name and any name with a directory part, so only files directly in
            // the startup folder are loaded: lib\x.dll differs from its file name x.dll and
            // throws.
            if (string.IsNullOrEmpty(assemblyName) || assemblyName != Path.GetFileName(assemblyName))
            {
                throw new ArgumentException("Invalid assembly name: " + assemblyName);
            }
            string assemblyFullName = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assemblyName);
            // Passing true makes GetType throw when the assembly holds no such type, instead of
            // returning null.
            Type type = Assembly.LoadFrom(assemblyFullName).GetType(typeName, true);
            // The type must be T or derive from it, and it needs a public parameterless
            // constructor for Activator.CreateInstance.
            if (!typeof(T).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Type is not a " + typeof(T).Name + ": " + typeName);
            }
            return (T)Activator.CreateInstance(type);
        }

        #endregion

        protected virtual void OnTextCustomBrushChanged(EventArgs args)
        {
            // The explicit conversion hands over the Map Suite brush behind the wrapper.
            advancedStyleCore.TextCustomBrush = (ThinkGeo.MapSuite.Core.GeoBrush)textCustomBrush;
        }

        protected virtual void OnAdvancedStyleCoreChanged(EventArgs args)
        {
            if (advancedStyleCore != null && advancedStyleCore.TextCustomBrush != null)
            {
                textCustomBrush = GeoBrushWrpFactory.FromGeoBrush(advancedStyleCore.TextCustomBrush);
            }
        }
        public static TextStyleAdvancedWrp FromTextStyleAdvanced(ThinkGeo.MapSuite.Core.TextStyleAdvanced advancedStyle)
        {
            // A null style gives a null wrapper rather than a wrapper around no core.
            if (advancedStyle == null) return null;
            return new TextStyleAdvancedWrp(advancedStyle);
        }
        public static explicit operator ThinkGeo.MapSuite.Core.TextStyleAdvanced(TextStyleAdvancedWrp style)
        {
            return style.advancedStyleCore;
        }
    }
}
