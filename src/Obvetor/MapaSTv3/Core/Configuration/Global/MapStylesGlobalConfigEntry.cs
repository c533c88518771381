/*
 * Holds the point, line, area and text style lists for the map, fills them with predefined styles
 * from plug-in libraries, and persists them as XML. Predefined styles come from
 * LoadPredefinedConfigCore, which scans DLLs in a Styles folder under the startup path, while only
 * user styles decide IsEmpty. WriteXmlCore and ReadXmlCore use the same four child element names,
 * and reading calls Clear on each list before filling it. UpdateFeatureLayersStyles passes the
 * style modifications and the default style of each list to every custom style on the custom zoom
 * levels of the given layers.
 */
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Drawing;
using Obvetor.MapaSTv3.Core.Drawing.Styles;
using Obvetor.MapaSTv3.Core.Layers;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using System;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    /// <summary>
    /// Element konfiguracji globalnej definiujący predefiniowane style oraz style użytkownika.
    /// </summary>
    public class MapStylesGlobalConfigEntry : GlobalConfigEntry
    {        
        /// <summary>
        /// The four lists are created with the entry and never reassigned; the properties below
        /// return these same fields.
        /// </summary>
        private MapaSTv3.Core.Drawing.Styles.PointStyleList pointStyles = new MapaSTv3.Core.Drawing.Styles.PointStyleList();
        private MapaSTv3.Core.Drawing.Styles.LineStyleList lineStyles = new MapaSTv3.Core.Drawing.Styles.LineStyleList();
        private MapaSTv3.Core.Drawing.Styles.AreaStyleList areaStyles = new MapaSTv3.Core.Drawing.Styles.AreaStyleList();
        private MapaSTv3.Core.Drawing.Styles.TextStyleList textStyles = new MapaSTv3.Core.Drawing.Styles.TextStyleList();
        private SerializationMode stylesSerializationMode;
        private const string STYLES_SUBDIRECTORY = "Styles";

        /// <summary>
        /// Typ parametrów konfiguracyjnych podlegających perystencji.
        /// </summary>
        public override Configuration.Manager.GlobalParameterKind PersistKind
        {
            get { return MapaSTv3.Core.Configuration.Manager.GlobalParameterKind.StylesConfiguration; }
        }

        /// <summary>
        /// Nazwa parametrów konfiguracyjnych podlegających perystencji.
        /// </summary>
        public override string PersistName
        {
            get { return "mapStylesConfig"; }
        }

        /// <summary>
        /// Only user items count, so an entry holding nothing but predefined styles from the
        /// libraries still reports itself as empty.
        /// </summary>
        public override bool IsEmpty { get { return !pointStyles.UserItems.Any() && !lineStyles.UserItems.Any() && !areaStyles.UserItems.Any() && !textStyles.UserItems.Any(); } }

        /// <summary>
        /// Lista stylów punktowych.
        /// </summary>
        public PointStyleList PointStyles
        {
            get
            {
                return pointStyles;
            }
        }

        /// <summary>
        /// Lista stylów liniowych.
        /// </summary>
        public LineStyleList LineStyles
        {
            get
            {
                return lineStyles;
            }
        }

        /// <summary>
        /// Lista stylów powierzchniowych.
        /// </summary>
        public AreaStyleList AreaStyles
        {
            get
            {
                return areaStyles;
            }
        }

        /// <summary>
        /// Lista stylów tekstowych.
        /// </summary>
        public TextStyleList TextStyles
        {
            get
            {
                return textStyles;
            }
        }
        

        /// <summary>
        /// Wszystkie predefiniowane style.
        /// </summary>
        public IEnumerable<StyleWrp> AllStyles
        {
            get
            {
                // The concatenation is lazy, so enumerating it reflects the lists' contents at
                // that moment, in the order point, line, area, text.
                return this.pointStyles.Concat(this.lineStyles).Concat(this.areaStyles).Concat(this.textStyles);
            }
        }

        /// <summary>
        /// Wszystkie style użytkownika.
        /// </summary>
        public IEnumerable<StyleWrp> AllUserStyles
        {
            get
            {
                return this.pointStyles.UserItems.Concat(this.lineStyles.UserItems).Concat(this.areaStyles.UserItems).Concat(this.textStyles.UserItems);
            }
        }

        /// <summary>
        /// Określa wersję obiektu serializacji stylu.
        /// </summary>
        public SerializationMode StylesSerializationMode
        {
            get
            {
                return this.stylesSerializationMode;
            }
            set
            {
                this.stylesSerializationMode = value;
            }
        }

        /// <summary>
        /// Ładuje predefiniowana konfigurację.
        /// </summary>
        protected override void LoadPredefinedConfigCore()
        {
            try
            {
                // The Styles folder is resolved against the application's startup path, not the
                // current directory; if the folder is missing, nothing is loaded and no error is
                // logged.
                string stylesDir = Path.Combine(Obvetor.Geo.Common.Framework.GeoFramework.ApplicationInfo.StartupPath, STYLES_SUBDIRECTORY);
                if (Directory.Exists(stylesDir))
                {
                    // Only DLLs directly inside the folder are scanned; subfolders are ignored.
                    foreach (string libraryPath in Directory.GetFiles(stylesDir, "*.dll", SearchOption.TopDirectoryOnly))
                    {
                        // Assembly.LoadFile loads each file by its full path into the running
                        // process.
                        Assembly libraryAssembly = Assembly.LoadFile(libraryPath);
                        foreach (Type type in libraryAssembly.GetTypes())
                        {
                            // Every type that lists IStylesRepository among its interfaces is
                            // created through its parameterless constructor, and each of its four
                            // style sets is appended to the matching list as predefined items.
                            if (type.GetInterfaces().Any(item => item == typeof(IStylesRepository)))
                            {
                                IStylesRepository stylesRepository = Activator.CreateInstance(type) as IStylesRepository;
                                this.pointStyles.AddPredefinedItems(stylesRepository.GetPointStyles().Cast<StyleWrp>());
                                this.lineStyles.AddPredefinedItems(stylesRepository.GetLineStyles().Cast<StyleWrp>());
                                this.areaStyles.AddPredefinedItems(stylesRepository.GetAreaStyles().Cast<StyleWrp>());
                                this.textStyles.AddPredefinedItems(stylesRepository.GetTextStyles().Cast<StyleWrp>());
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, such as a library that cannot be loaded or a type without a
                // usable constructor, is logged and ends the whole scan. Libraries after it are
                // skipped, while styles already added stay in the lists.
                CoreFramework.Logger.Error(exc);
            }
        }

        /// <summary>
        /// Zapisuje obiekt do elementu XML.
        /// </summary>
        /// <param name="xmlElement">Element XML.</param>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // Each list goes into its own child element. ReadXmlCore looks these up by the same
            // names, so renaming one here stops saved configurations from being read back into
            // that list.
            XElement pointStylesElement = new XElement("pointStyles");
            this.pointStyles.WriteXml(pointStylesElement);
            xmlElement.Add(pointStylesElement);

            XElement lineStylesElement = new XElement("lineStyles");
            this.lineStyles.WriteXml(lineStylesElement);
            xmlElement.Add(lineStylesElement);

            XElement areaStylesElement = new XElement("areaStyles");
            this.areaStyles.WriteXml(areaStylesElement);
            xmlElement.Add(areaStylesElement);

            XElement textStylesElement = new XElement("textStyles");
            this.textStyles.WriteXml(textStylesElement);
            xmlElement.Add(textStylesElement);
        }

        /// <summary>
        /// Wczytuje obiekt z elementu XML.
        /// </summary>
        /// <param name="xmlElement">Element XML.</param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement pointStylesElement = xmlElement.Element("pointStyles");
            // For every list, Clear runs before ReadXml, so the saved XML is read into a list
            // emptied by Clear instead of being added on top of its current items.
            this.pointStyles.Clear();
            this.pointStyles.ReadXml(pointStylesElement);

            XElement lineStylesElement = xmlElement.Element("lineStyles");
            this.lineStyles.Clear();
            this.lineStyles.ReadXml(lineStylesElement);

            XElement areaStylesElement = xmlElement.Element("areaStyles");
            this.areaStyles.Clear();
            this.areaStyles.ReadXml(areaStylesElement);

            XElement textStylesElement = xmlElement.Element("textStyles");
            this.textStyles.Clear();
            this.textStyles.ReadXml(textStylesElement);
        }

        /// <summary>
        /// Modyfikuje style na warstwach obiektowych.
        /// </summary>
        /// <param name="featureLayers">Warstwy obiektowe.</param>
        /// <param name="modifiedStyles">Zmodyfikowane style.</param>
        public void UpdateFeatureLayersStyles(IEnumerable<FeatureLayerWrp> featureLayers, IEnumerable<StyleModification> modifiedStyles)
        {
            // Gathers the default style of each of the four lists; this array is passed to every
            // UpdateStyle call below together with the modifications.
            StyleWrp[] systemStyles = new StyleWrp[]
            {
                this.pointStyles.DefaultStyle,
                this.lineStyles.DefaultStyle,
                this.areaStyles.DefaultStyle,
                this.textStyles.DefaultStyle
            };

            foreach (FeatureLayerWrp layer in featureLayers)            
            {
                // Only the custom zoom levels of each layer and their custom styles are visited;
                // other zoom levels are not touched by this method.
                foreach (Drawing.ZoomLevel.ZoomLevelWrp zoomLevel in layer.ZoomLevelSet.CustomZoomLevels)
                {
                    foreach (StyleWrp zoomLevelStyle in zoomLevel.CustomStyles)
                    {
                        zoomLevelStyle.UpdateStyle(modifiedStyles, systemStyles);
                    }
                }
            }
        }
    }
}
