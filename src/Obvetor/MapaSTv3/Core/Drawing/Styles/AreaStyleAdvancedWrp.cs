/*
 * Wraps a ThinkGeo AreaStyleAdvanced and keeps a GeoBrushWrp for its custom fill brush in step
 * with it. Assigning the core rebuilds the brush wrapper from the core's brush, and assigning the
 * brush wrapper writes its converted brush back into the core. XML holds the core's type name and
 * assembly file name, plus an optional brush element. Reading recreates both by reflection from
 * the startup folder and then reconnects them.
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
    public class AreaStyleAdvancedWrp : ICloneableDeep<AreaStyleAdvancedWrp>, IXmlSerializable
    {
        /// <summary>
        /// May be null after the parameterless constructor; CloneDeep, WriteXml and setting
        /// FillCustomBrush dereference it, so a core must be supplied first through ReadXml or the
        /// internal constructor.
        /// </summary>
        ThinkGeo.MapSuite.Core.AreaStyleAdvanced advancedStyleCore;
        /// <summary>
        /// Rebuilt from the core whenever a core with a brush is assigned; otherwise it keeps
        /// whatever value it had.
        /// </summary>
        GeoBrushWrp fillCustomBrush;

        public AreaStyleAdvancedWrp() : this(null) { }

        internal AreaStyleAdvancedWrp(ThinkGeo.MapSuite.Core.AreaStyleAdvanced advancedStyle)
        {
            this.AdvancedStyleCore = advancedStyle;
        }

        protected ThinkGeo.MapSuite.Core.AreaStyleAdvanced AdvancedStyleCore
        {
            get
            {
                return this.advancedStyleCore;
            }
            set
            {
                advancedStyleCore = value;
                OnAdvancedStyleCoreChanged(EventArgs.Empty);
            }
        }

        public GeoBrushWrp FillCustomBrush
        {
            get
            {
                return this.fillCustomBrush;
            }
            set
            {
                this.fillCustomBrush = value;
                // Writes through to the core immediately, so the core must already be set.
                OnFillCustomBrushChanged(EventArgs.Empty);
            }
        }




        #region ICloneableDeep<AreaStyleAdvancedWrp> Members

        public AreaStyleAdvancedWrp CloneDeep()
        {
            // Only the core is cloned; the constructor then rebuilds the new wrapper's brush
            // wrapper from the cloned core's brush rather than copying this one.
            return new AreaStyleAdvancedWrp(this.advancedStyleCore.CloneDeep());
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
            // Only the file name is stored, so reading looks the assembly up in the startup
            // folder, not at its original path.
            xmlElement.Add(new XElement("coreAssembly", coreAssemblyName));

            // Fill Custom Brushes
            if (fillCustomBrush != null)
            {
                XElement customBrushElement = new XElement("fillCustomBrush");

                customBrushElement.Add(new XAttribute("type", fillCustomBrush.GetType()));

                string styleAssemblyName = Path.GetFileName(fillCustomBrush.GetType().Assembly.Location);
                customBrushElement.Add(new XAttribute("assembly", styleAssemblyName));

                // The brush writes its own content into an element that already carries the type
                // and assembly attributes ReadXmlCore needs to recreate it.
                fillCustomBrush.WriteXml(customBrushElement);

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
            // Assigning through the property rebuilds fillCustomBrush from the new core's brush; a
            // stored brush element below then replaces it.
            this.AdvancedStyleCore = CreateInstance<ThinkGeo.MapSuite.Core.AreaStyleAdvanced>(coreAssemblyName, coreType);

            XElement fillCustomBrushElement = xmlElement.Element("fillCustomBrush");
            if (fillCustomBrushElement != null)
            {
                string typeName = fillCustomBrushElement.Attribute("type").Value;
                string assemblyName = fillCustomBrushElement.Attribute("assembly").Value;
                // The field is set directly and the change handler runs only after ReadXml, so the
                // brush reaches the core once its XML has been read.
                this.fillCustomBrush = CreateInstance<GeoBrushWrp>(assemblyName, typeName);
                this.FillCustomBrush.ReadXml(fillCustomBrushElement);
                OnFillCustomBrushChanged(EventArgs.Empty);
            }
        }

        private static T CreateInstance<T>(string assemblyName, string typeName) where T : class
        {
            // For "..\x.dll", GetFileName returns "x.dll", the strings differ and
            // ArgumentException is thrown, so only files directly in the startup folder load.
            if (string.IsNullOrEmpty(assemblyName) || assemblyName != Path.GetFileName(assemblyName))
            {
                throw new ArgumentException("Invalid assembly name: " + assemblyName);
            }
            string assemblyFullName = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assemblyName);
            // With throwOnError true a missing type throws; the check below refuses types not
            // assignable to T, and Activator needs a public parameterless constructor.
            Type type = Assembly.LoadFrom(assemblyFullName).GetType(typeName, true);
            if (!typeof(T).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Type is not a " + typeof(T).Name + ": " + typeName);
            }
            return (T)Activator.CreateInstance(type);
        }

        #endregion

        protected virtual void OnFillCustomBrushChanged(EventArgs args)
        {
            advancedStyleCore.FillCustomBrush = (ThinkGeo.MapSuite.Core.GeoBrush)fillCustomBrush;
        }

        protected virtual void OnAdvancedStyleCoreChanged(EventArgs args)
        {
            // When the core is null or has no brush, fillCustomBrush keeps its previous value
            // rather than being cleared.
            if (advancedStyleCore != null && advancedStyleCore.FillCustomBrush != null)
            {
                fillCustomBrush = GeoBrushWrpFactory.FromGeoBrush(advancedStyleCore.FillCustomBrush);
            }
        }
        public static AreaStyleAdvancedWrp FromAreaStyleAdvanced(ThinkGeo.MapSuite.Core.AreaStyleAdvanced advancedStyle)
        {
            // Null gives null, whereas the internal constructor would accept null and build an
            // empty wrapper.
            if (advancedStyle == null) return null;
            return new AreaStyleAdvancedWrp(advancedStyle);
        }
        public static explicit operator ThinkGeo.MapSuite.Core.AreaStyleAdvanced(AreaStyleAdvancedWrp style)
        {
            // Returns the wrapped object itself, so changes made to it show up in this wrapper.
            return style.advancedStyleCore;
        }
    }
}
