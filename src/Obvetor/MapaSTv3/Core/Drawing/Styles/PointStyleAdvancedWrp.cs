/*
 * Wraps a PointStyleAdvanced and exposes its custom brush as a GeoBrushWrp, writing each brush
 * change back into the core. XML output records the core's and the brush's type names and assembly
 * file names. Reading loads those assemblies from the application startup directory and creates
 * the types by reflection before filling the brush. CloneDeep builds a new core that carries over
 * only a deep-cloned brush.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
    public class PointStyleAdvancedWrp : ICloneableDeep<PointStyleAdvancedWrp>, IXmlSerializable
    {
        private PointStyleAdvanced advancedStyleCore;
        private GeoBrushWrp customBrush;

        /// <summary>
        /// Starts with no core, so a core must exist before CustomBrush is assigned, because
        /// OnCustomBrushChanged writes into the core.
        /// </summary>
        public PointStyleAdvancedWrp() : this(null) { }

        internal PointStyleAdvancedWrp(PointStyleAdvanced advancedStyle)
        {
            AdvancedStyleCore = advancedStyle;
        }

        public GeoBrushWrp CustomBrush
        {
            get { return customBrush; }
            // Unlike LineStyleWrp's pens, there is no equality check, so every assignment rewrites
            // the core's brush.
            set
            {
                customBrush = value;
                OnCustomBrushChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting a core replaces the brush wrapper only when the new core has a brush; otherwise
        /// the previous wrapper is kept.
        /// </summary>
        protected PointStyleAdvanced AdvancedStyleCore
        {
            get { return advancedStyleCore; }
            set
            {
                advancedStyleCore = value;
                OnAdvancedStyleCoreChanged(EventArgs.Empty);
            }
        }

        public PointStyleAdvancedWrp CloneDeep()
        {
            // Only the brush is cloned; the new wrapper's constructor then builds its brush
            // wrapper from the cloned brush.
            var clonedBrush = advancedStyleCore.CustomBrush.CloneDeep();
            var clonedAdvancedStyle = new PointStyleAdvanced {CustomBrush = clonedBrush};
            return new PointStyleAdvancedWrp(clonedAdvancedStyle);
        }

        public void WriteXml(XElement xmlElement)
        {
            WriteXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(XElement xmlElement)
        {
            // Type.ToString gives the namespace-qualified type name, and GetFileName cuts the
            // location to the file name, so a location ending in Styles.dll is stored as just
            // Styles.dll.
            xmlElement.Add(new XElement("coreType", AdvancedStyleCore.GetType()));
            var dllLocation = AdvancedStyleCore.GetType().Assembly.Location;
            var dllName = Path.GetFileName(dllLocation);
            xmlElement.Add(new XElement("coreAssembly", dllName));

            // The brush element is written only when a brush exists, and ReadXmlCore treats its
            // absence the same way.
            if (customBrush != null)
            {
                var customBrushElement = new XElement("customBrush");
                customBrushElement.Add(new XAttribute("type", CustomBrush.GetType()));
                var customBrushTypeDllLocation = customBrush.GetType().Assembly.Location;
                var customBrushTypeDllName = Path.GetFileName(customBrushTypeDllLocation);
                customBrushElement.Add(new XAttribute("assembly", customBrushTypeDllName));
                CustomBrush.WriteXml(customBrushElement);
                xmlElement.Add(customBrushElement);
            }
        }

        public void ReadXml(XElement xmlElement)
        {
            ReadXmlCore(xmlElement);
        }

        protected virtual void ReadXmlCore(XElement xmlElement)
        {
            var brushTypeString = xmlElement.Element("coreType").Value;
            var dllString = xmlElement.Element("coreAssembly").Value;
            // GetFileName is applied again, so any directory part in the stored name is dropped
            // and the assembly is looked up in the startup directory.
            var dllPath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, Path.GetFileName(dllString));
            // Going through the property raises OnAdvancedStyleCoreChanged, which takes the brush
            // wrapper from the new core when it has one.
            AdvancedStyleCore = CreateInstanceFrom<PointStyleAdvanced>(dllPath, brushTypeString);

            var customBrushElement = xmlElement.Element("customBrush");
            if (customBrushElement != null)
            {
                var customBrushTypeString = customBrushElement.Attribute("type").Value;
                var customBrushDllString = customBrushElement.Attribute("assembly").Value;
                var customBrushDllPath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, Path.GetFileName(customBrushDllString));
                // Assigned to the field so the change hook runs only after ReadXml has filled the
                // brush.
                customBrush =
                    CreateInstanceFrom<GeoBrushWrp>(customBrushDllPath, customBrushTypeString);

                CustomBrush.ReadXml(customBrushElement);

                OnCustomBrushChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// GetType with throwOnError true throws when the type is missing; a type not assignable to
        /// T gives null; Activator.CreateInstance needs a public parameterless constructor.
        /// </summary>
        private static T CreateInstanceFrom<T>(string assemblyPath, string typeName) where T : class
        {
            var type = Assembly.LoadFrom(assemblyPath).GetType(typeName, true);
            if (!typeof(T).IsAssignableFrom(type))
                return null;
            return Activator.CreateInstance(type) as T;
        }

        protected virtual void OnCustomBrushChanged(EventArgs args)
        {
            advancedStyleCore.CustomBrush = (GeoBrush) customBrush;
        }

        /// <summary>
        /// Runs for every core assignment, including the null core from the parameterless
        /// constructor, where it leaves the brush untouched.
        /// </summary>
        protected virtual void OnAdvancedStyleCoreChanged(EventArgs args)
        {
            if (advancedStyleCore != null && advancedStyleCore.CustomBrush != null)
            {
                customBrush = GeoBrushWrpFactory.FromGeoBrush(advancedStyleCore.CustomBrush);
            }
        }

        /// <summary>
        /// A null core gives a null wrapper instead of a wrapper with no core.
        /// </summary>
        public static PointStyleAdvancedWrp FromPointStyleAdvanced(PointStyleAdvanced advancedStyle)
        {
            if (advancedStyle == null)
                return null;
            return new PointStyleAdvancedWrp(advancedStyle);
        }

        /// <summary>
        /// Hands back the wrapped core itself, so changes to it show through this wrapper.
        /// </summary>
        public static explicit operator PointStyleAdvanced(PointStyleAdvancedWrp style)
        {
            return style.advancedStyleCore;
        }
    }
}
