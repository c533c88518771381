/*
 * Wraps a ThinkGeo ZoomLevel, passing name, activity, scale and apply-until level straight
 * through, and mirrors a GeoList of StyleWrp onto the core's CustomStyles. Assigning the core
 * rebuilds the wrapper list from it with list events suppressed. After that, each add, insert,
 * remove or clear on CustomStyles is replayed on the core. Each listed wrapper is subscribed so
 * that swapping its core style removes the old one from the core and appends the new one. XML
 * stores the fields plus each style's type and assembly file name, and reading recreates the
 * styles by reflection from the startup folder.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Collections;
using Obvetor.Geo.Common.Framework;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using ThinkGeo.MapSuite.Core;
using System.Linq;
using System.Collections.Generic;


namespace Obvetor.MapaSTv3.Core.Drawing.ZoomLevel
{
    public class ZoomLevelWrp : ICloneableDeep<ZoomLevelWrp>, IXmlSerializable
    {
        /// <summary>
        /// A fresh Guid per instance; it is replaced only when ReadXml finds an id element, and
        /// CloneDeep does not copy it.
        /// </summary>
        private Guid id;
        private ThinkGeo.MapSuite.Core.ZoomLevel zoomLevelCore;
        /// <summary>
        /// Created by the field initializer so that OnZoomLevelCoreChanged, called from the
        /// constructor, can fill it before ListChanged is subscribed.
        /// </summary>
        private GeoList<StyleWrp> customStyles = new GeoList<StyleWrp>();
        /// <summary>
        /// True only while the list is rebuilt from the core, so CustomStyles_ListChanged leaves
        /// those changes alone.
        /// </summary>
        private bool suppressCustomStylesEvents;

        public ZoomLevelWrp() : this(new ThinkGeo.MapSuite.Core.ZoomLevel()) { }

        public ZoomLevelWrp(double scale) : this(new ThinkGeo.MapSuite.Core.ZoomLevel(scale)) { }

        internal ZoomLevelWrp(ThinkGeo.MapSuite.Core.ZoomLevel zoomLevel)
        {
            this.id = Guid.NewGuid();
            // Assigned before the ListChanged subscription, so the initial fill from the core is
            // not pushed back into it.
            this.ZoomLevelCore = zoomLevel;
            this.customStyles.ListChanged += new GeoListChangedEventHandler<StyleWrp>(CustomStyles_ListChanged);
        }

        protected ThinkGeo.MapSuite.Core.ZoomLevel ZoomLevelCore
        {
            get
            {
                return this.zoomLevelCore;
            }
            private set
            {
                // Assigning the same core again does not rebuild the wrapper list.
                if (zoomLevelCore != value)
                {
                    zoomLevelCore = value;
                    OnZoomLevelCoreChanged(EventArgs.Empty);
                }
            }
        }


        public Guid Id
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Name, IsActive and Scale hold no state of their own; they read and write the core
        /// directly.
        /// </summary>
        public string Name
        {
            get
            {
                return this.zoomLevelCore.Name;
            }
            set
            {
                this.zoomLevelCore.Name = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.zoomLevelCore.IsActive;
            }
            set
            {
                this.zoomLevelCore.IsActive = value;
            }
        }

        public double Scale
        {
            get
            {
                return this.zoomLevelCore.Scale;
            }
            set
            {
                this.zoomLevelCore.Scale = value;
            }
        }

        /// <summary>
        /// Converts between the two enums by numeric value, so both must use the same number for
        /// each level; GetZoomLevelIndex subtracts one from that same number.
        /// </summary>
        public ApplyUntilZoomLevelEx ApplyUntilZoomLevel
        {
            get
            {
                return (ApplyUntilZoomLevelEx)zoomLevelCore.ApplyUntilZoomLevel;
            }
            set
            {
                zoomLevelCore.ApplyUntilZoomLevel = (ThinkGeo.MapSuite.Core.ApplyUntilZoomLevel)value;
            }
        }

        /// <summary>
        /// The live list: changes made to it are replayed on the core through
        /// CustomStyles_ListChanged, keeping the two in step.
        /// </summary>
        public GeoList<StyleWrp> CustomStyles
        {
            get { return customStyles; }
        }

        public static ZoomLevelWrp FromZoomLevel(ThinkGeo.MapSuite.Core.ZoomLevel zoomLevel)
        {
            // Null gives null.
            if (zoomLevel == null) return null;
            return new ZoomLevelWrp(zoomLevel);
        }

        public static explicit operator ThinkGeo.MapSuite.Core.ZoomLevel(ZoomLevelWrp zoomLevel)
        {
            // Returns the wrapped core itself, not a copy.
            return zoomLevel.zoomLevelCore;
        }

        public Collection<string> GetRequiredColumnNames()
        {
            return this.zoomLevelCore.GetRequiredColumnNames();
        }

        #region ICloneableDeep<ZoomLevelWrp> Members

        public ZoomLevelWrp CloneDeep()
        {
            // The clone gets its own new core and Id; each deep-cloned style also reaches the
            // clone's core through the clone's ListChanged handler.
            ZoomLevelWrp clone = new ZoomLevelWrp();

            clone.Name = this.Name;
            clone.IsActive = this.IsActive;
            clone.Scale = this.Scale;
            clone.ApplyUntilZoomLevel = this.ApplyUntilZoomLevel;
            foreach (StyleWrp item in CustomStyles)
            {
                clone.CustomStyles.Add(item.CloneDeep());
            }
            return clone;
        }

        #endregion

        #region IXmlSerializable Members

        public void WriteXml(System.Xml.Linq.XElement xmlElement)
        {

            WriteXmlCore(xmlElement);
        }

        public void ReadXml(XElement xmlElement)
        {

            ReadXmlCore(xmlElement);
        }

        protected virtual void WriteXmlCore(System.Xml.Linq.XElement xmlElement)
        {
            // Save Core Type
            xmlElement.Add(new XElement("coreType", this.zoomLevelCore.GetType()));

            // Save Core Assembly
            string coreAssemblyName = Path.GetFileName(this.zoomLevelCore.GetType().Assembly.Location);
            // Only the assembly file name is stored; reading resolves it against the startup
            // folder.
            xmlElement.Add(new XElement("coreAssembly", coreAssemblyName));

            // Id
            xmlElement.Add(new XElement("id", this.id.ToString()));

            // Name
            xmlElement.Add(new XElement("name", this.Name));

            // Scale
            xmlElement.Add(new XElement("scale", ConvertHelper.ToString(this.Scale)));

            // ApplyUntilZoomLevel
            xmlElement.Add(new XElement("applyUntilZoomLevel", ConvertHelper.ToString(this.ApplyUntilZoomLevel, true)));

            // Custom Styles

            XElement customStylesElement = new XElement("customStyles");

            // Each style gets its own element tagged with its runtime type and assembly file name,
            // which ReadXmlCore needs to recreate it by reflection.
            foreach (StyleWrp item in this.customStyles)
            {
                XElement styleElement = new XElement("style");

                styleElement.Add(new XAttribute("type", item.GetType()));

                string styleAssemblyName = Path.GetFileName(item.GetType().Assembly.Location);
                styleElement.Add(new XAttribute("assembly", styleAssemblyName));

                item.WriteXml(styleElement);

                customStylesElement.Add(styleElement);
            }

            xmlElement.Add(customStylesElement);
        }

        protected void ReadXmlCore(XElement xmlElement)
        {


            // Core Type
            string coreType = xmlElement.Element("coreType").Value;

            // Core Assembly
            string coreAssemblyName = xmlElement.Element("coreAssembly").Value;
            Path.Combine(GeoFramework.ApplicationInfo.StartupPath, coreAssemblyName);

            XElement idElement = xmlElement.Element("id");
            // An id element is optional; without one the wrapper keeps the Guid it was built with.
            if (idElement != null)
            {
                id = new Guid(idElement.Value);
            }

            // Name
            this.Name = xmlElement.Element("name").Value;

            // Scale
            this.Scale = ConvertHelper.ToDouble(xmlElement.Element("scale").Value);

            // ApplyUntilZoomLevel
            this.ApplyUntilZoomLevel = ConvertHelper.ToEnum<ApplyUntilZoomLevelEx>(xmlElement.Element("applyUntilZoomLevel").Value);

            // Custom Styles
            customStyles.Clear();
            // Like name, scale and applyUntilZoomLevel, this element must be present, because
            // Element returns null for a missing child and calling Value or Elements on null
            // throws. The Clear above fires a Clear event that also empties the core's styles.
            IEnumerable<XElement> customStyleElements = xmlElement.Element("customStyles").Elements();
            foreach (XElement customStyleElement in customStyleElements)
            {
                string typeName = customStyleElement.Attribute("type").Value;
                string assemblyName = customStyleElement.Attribute("assembly").Value;
                StyleWrp instance = CreateStyleInstance(assemblyName, typeName);
                // The style reads its XML before it is added, so the Add event pushes the fully
                // read style into the core.
                instance.ReadXml(customStyleElement);
                customStyles.Add(instance);
            }
        }

        private static StyleWrp CreateStyleInstance(string assemblyName, string typeName)
        {
            // The same file-name rule as for AreaStyleAdvancedWrp applies: an empty name or any
            // directory part throws ArgumentException, so only assemblies directly in the startup
            // folder load.
            if (string.IsNullOrEmpty(assemblyName) || assemblyName != Path.GetFileName(assemblyName))
            {
                throw new ArgumentException("Invalid assembly name: " + assemblyName);
            }
            string assemblyFullName = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assemblyName);
            // A missing type throws; the next check refuses anything not assignable to StyleWrp,
            // and Activator needs a public parameterless constructor.
            Type type = Assembly.LoadFrom(assemblyFullName).GetType(typeName, true);
            if (!typeof(StyleWrp).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Type is not a style: " + typeName);
            }
            return (StyleWrp)Activator.CreateInstance(type);
        }

        #endregion

        /// <summary>
        /// Rebuilds the wrapper list from the core's styles. Events are suppressed because the core
        /// already holds these styles, and adding them again would duplicate them; the rebuilt
        /// wrappers are subscribed here instead, so a swap of their core style reaches the core.
        /// </summary>
        protected virtual void OnZoomLevelCoreChanged(EventArgs args)
        {
            if (zoomLevelCore != null)
            {
                // Custom styles
                suppressCustomStylesEvents = true;
                // Select is lazy, so the wrappers are only created when AddRange enumerates them,
                // after the Clear.
                IEnumerable<StyleWrp> customStyleWrps = this.zoomLevelCore.CustomStyles.Select(item => StylesFactory.FromStyle(new Guid(), item));
                customStyles.Clear();
                customStyles.AddRange(customStyleWrps);
                foreach (StyleWrp item in customStyles)
                {
                    item.StyleCoreChanging += new EventHandler(Style_StyleCoreChanging);
                    item.StyleCoreChanged += new EventHandler(Style_StyleCoreChanged);
                }
                suppressCustomStylesEvents = false;
            }
        }

        private void CustomStyles_ListChanged(object sender, GeoListChangedEventArgs<StyleWrp> args)
        {
            // Set only during the rebuild from the core, whose styles need no replaying.
            if (suppressCustomStylesEvents) return;
            switch (args.Action)
            {
                // Each added wrapper's core style is appended to the core in order, and the
                // wrapper is subscribed so a later swap of its core reaches the core.
                case GeoListAction.Add:
                    foreach (StyleWrp item in args.Items)
                    {
                        zoomLevelCore.CustomStyles.Add((ThinkGeo.MapSuite.Core.Style)item);
                        item.StyleCoreChanging += new EventHandler(Style_StyleCoreChanging);
                        item.StyleCoreChanged += new EventHandler(Style_StyleCoreChanged);
                    }
                    break;
                case GeoListAction.Insert:
                    // Only the first item is used; its core style goes in at the same index it
                    // took in the wrapper list.
                    StyleWrp styleWrp = args.Items.First();
                    zoomLevelCore.CustomStyles.Insert(args.Index, (ThinkGeo.MapSuite.Core.Style)styleWrp);
                    styleWrp.StyleCoreChanging += new EventHandler(Style_StyleCoreChanging);
                    styleWrp.StyleCoreChanged += new EventHandler(Style_StyleCoreChanged);
                    break;
                case GeoListAction.Remove:
                    foreach (var item in args.Items)
                    {
                        zoomLevelCore.CustomStyles.Remove((ThinkGeo.MapSuite.Core.Style)item);
                        // Unsubscribing with a new delegate works because delegates for the same
                        // method and target compare equal.
                        item.StyleCoreChanging -= new EventHandler(Style_StyleCoreChanging);
                        item.StyleCoreChanged -= new EventHandler(Style_StyleCoreChanged);
                    }
                    break;
                case GeoListAction.Clear:
                    // The core is emptied, and every wrapper the list still enumerates at this
                    // point is unsubscribed.
                    zoomLevelCore.CustomStyles.Clear();
                    foreach (var item in customStyles)
                    {
                        item.StyleCoreChanging -= new EventHandler(Style_StyleCoreChanging);
                        item.StyleCoreChanged -= new EventHandler(Style_StyleCoreChanged);
                    }
                    break;
            }
        }

        private void Style_StyleCoreChanging(object sender, EventArgs e)
        {
            // Removes the wrapper's current core style before the wrapper swaps it;
            // Style_StyleCoreChanged then appends the replacement to the end of the core's list.
            zoomLevelCore.CustomStyles.Remove((ThinkGeo.MapSuite.Core.Style)(sender as StyleWrp));
        }

        private void Style_StyleCoreChanged(object sender, EventArgs e)
        {
            // Runs after the swap, so the cast now yields the new core style.
            zoomLevelCore.CustomStyles.Add((ThinkGeo.MapSuite.Core.Style)(sender as StyleWrp));
        }



    }
}
