/*
 * Upgrades the XML of a saved map project, step by step, to the newest layout this class knows.
 * UpdateProject parses the text and reads productVersion. It then runs the registered step for
 * that version and every step registered after it, writes the last registered version back, and
 * returns the re-serialized document. The steps edit the one parsed tree in place and share only
 * the two read-only tables filled by the static constructor. Later steps look for elements that
 * earlier steps created or renamed, so the order in which steps run matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration;
using Global = Obvetor.MapaSTv3.Core.Configuration.Global;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public static class MapProjectUpdater
    {
        private static Dictionary<string, Action<XElement>> versionMapping = new Dictionary<string, Action<XElement>>();

        /// <summary>
        /// Turns the old checkbox state names found under ouFilterSettings into the integers that
        /// Update_Ver13_To_Ver14 writes into ouIds. A state name missing from this table makes that
        /// step throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, int> treeNodeStateMapping = new Dictionary<string, int>();

        static MapProjectUpdater()
        {
            // Registration order is run order. UpdateProject walks this dictionary in the order
            // the entries were added and stamps the last key as the new version, so new versions
            // go at the end. A duplicate key throws here and makes the type fail to initialise.
            versionMapping.Add("3.1.0.12", Update_Ver12_To_Ver13);
            versionMapping.Add("3.1.0.13", Update_Ver13_To_Ver14);
            versionMapping.Add("3.1.0.14", Update_Ver14_To_Ver15);
            versionMapping.Add("3.1.0.15", Update_Ver15_To_Ver16);
            versionMapping.Add("3.1.0.16", Update_Ver16_To_Ver17);
            versionMapping.Add("3.1.0.17", Update_Ver17_To_Ver18);
            versionMapping.Add("3.1.0.18", Update_Ver17_To_Ver18);
            versionMapping.Add("3.1.0.19", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.20", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.21", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.22", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.23", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.24", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.25", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.0.26", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.1.0", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.1.1", Update_Ver18_To_Ver19);
            versionMapping.Add("3.1.1.2", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.3", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.4", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.5", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.6", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.7", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.8", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.9", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.10", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.11", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.12", Update_Ver19_To_Ver20);
            versionMapping.Add("3.1.1.13", Update_Ver20_To_Ver21);
            versionMapping.Add("3.2.0.1", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.0.2", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.0.3", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.0.4", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.2.1", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.2.2", Update_Ver21_To_Ver22);
            versionMapping.Add("3.2.2.3", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.4", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.5", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.6", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.7", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.8", Update_Ver22_To_Ver23);
            versionMapping.Add("3.2.2.9", Update_Ver23_To_Ver24);

            treeNodeStateMapping.Add("UncheckedAll", 0);
            treeNodeStateMapping.Add("UncheckedSomeChildrenChecked", 1);
            treeNodeStateMapping.Add("UncheckedAllChildrenChecked", 2);
            treeNodeStateMapping.Add("CheckedChildrenNot", 3);
            treeNodeStateMapping.Add("CheckedSomeChildrenChecked", 4);
            treeNodeStateMapping.Add("CheckedAll", 5);
        }

        /// <summary>
        /// Null or empty input comes back unchanged, and malformed XML throws from XDocument.Parse.
        /// A version that is not a key, such as one newer than any registered, also returns the
        /// original text untouched, with no steps run.
        /// </summary>
        public static string UpdateProject(string xml)
        {
            if (String.IsNullOrEmpty(xml)) return xml;

            XElement rootElement = XDocument.Parse(xml).Root;

            XElement productVersionElement = rootElement.Element("productVersion");
            // A project without productVersion is treated as the oldest registered version, so
            // every step runs on it.
            string productVersion = productVersionElement != null ? productVersionElement.Value : "3.1.0.12";

            if (versionMapping.ContainsKey(productVersion))
            {
                foreach (Action<XElement> update in versionMapping.SkipWhile(item => item.Key != productVersion).Select(item => item.Value))
                {
                    update(rootElement);
                }

                // Projects that never had a version element get one appended as the last child of
                // the root.
                if (productVersionElement == null)
                {
                    productVersionElement = new XElement("productVersion");
                    rootElement.Add(productVersionElement);
                }
                // The stored version is always the last registered key, whichever key the upgrade
                // started from.
                productVersionElement.Value = versionMapping.Last().Key;

                // rootElement still belongs to the parsed document, so Add puts a copy of it into
                // the new document. XDocument.ToString then writes indented text without an XML
                // declaration.
                XDocument result = new XDocument();
                result.Add(rootElement);
                return result.ToString();
            }

            return xml;
        }

        #region Version Updates

        /// <summary>
        /// Bookmarks stop storing visible layer names, styles get a creation stamp, internal
        /// overlay layers are renamed from their type and moved up a level, and the stored "checked
        /// only" filter flag is dropped.
        /// </summary>
        private static void Update_Ver12_To_Ver13(XElement rootElement)
        {
            //przebudowa sposobu przechowywania informacji o widoczności warstw podczas ustawienia widoku kartograficznego
            foreach (XElement element in GetXmlElements(rootElement, "[]mapProject.extentManager.extentBoundaries.[]item.visibleLayersNames"))
            {
                // The old layer names are discarded rather than converted. The element stays empty
                // under its new name until Update_Ver14_To_Ver15 removes it.
                element.Value = String.Empty;
                element.Name = XName.Get("visibleLayersIds");
            }

            //zmiana formatu zapisu ustawień stylu dla warstw WRP
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.internalOverlay.layers.[]layer"))
            {
                // "*Style" becomes the regex ".*Style" and, being a wildcard, matches every child
                // of the layer whose name contains "Style". Styles that already have a
                // creationDate keep it; new stamps use the current time in ticks, so the stamps
                // differ from run to run.
                foreach (XElement styleElement in GetXmlElements(layerElement, "*Style"))
                {
                    if (styleElement.Element("creationDate") == null)
                    {
                        styleElement.Add(new XElement("creationDate", DateTime.Now.Ticks));
                    }
                }

                var layerTypeAttribute = layerElement.Attribute("type");
                if (layerTypeAttribute != null)
                {
                    // The last dot-separated part of the type name loses every "Wrp" and gets a
                    // lowercase first letter. For example, "A.B.FooLayerWrp" gives "FooLayer" and
                    // then "fooLayer". If that part is exactly "Wrp", the name is empty and
                    // indexing its first character throws.
                    var layerType = layerTypeAttribute.Value.Split('.').Last().Replace("Wrp", String.Empty);
                    layerType = Char.ToLower(layerType[0]) + layerType.Substring(1);
                    layerElement.Name = XName.Get(layerType);
                    layerElement.RemoveAttributes();
                    // The copy goes in front of the layer's parent, the layers collection, so the
                    // layer ends up as a sibling of layers inside internalOverlay; the original is
                    // then removed. Removing it is safe inside the loop because GetXmlElements
                    // returned a list, not a live query.
                    layerElement.Parent.AddBeforeSelf(new XElement(layerElement));
                    layerElement.Remove();
                }
            }

            // Custom zoom-level styles of ordinary overlays get the same creationDate stamp when
            // they lack one.
            foreach (XElement styleElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.zoomLevelSet.[]zoomLevel.customStyles.[]style"))
            {
                if (styleElement.Element("creationDate") == null)
                {
                    styleElement.Add(new XElement("creationDate", DateTime.Now.Ticks));
                }
            }

            //zrezygnowano z zapamiętywania zaznaczenia filtra "Tylko zaznaczone"
            foreach (XElement element in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.ouFilterSettings.checkedOUs"))
            {
                element.Remove();
            }
        }

        /// <summary>
        /// Flattens the column list and label column into new structures and replaces each verbose
        /// filter settings block with a compact comma-joined list of its selected ids.
        /// </summary>
        private static void Update_Ver13_To_Ver14(XElement rootElement)
        {
            //zmiana struktury dla widoczności kolumn na liście i pozycji obiektów
            foreach (XElement columnsVisibilityElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.infoColumnsNames"))
            {
                var columnsNames = new List<string>();
                // The old value holds column names joined by commas and is read back into separate
                // names.
                XmlSerializationHelper.ReadXml(columnsVisibilityElement, columnsNames, ",");
                var newInfoColumnsNamesElement = new XElement("columnsVisibility");
                foreach (var columnName in columnsNames)
                {
                    // Every former column starts with scope value 0 in the new columnsVisibility
                    // element.
                    var newInfoColumnsNamesEntryElement = XElement.Parse(String.Format("<columnNameScopes columnName=\"{0}\">{1}</columnNameScopes>", columnName, 0));
                    newInfoColumnsNamesElement.Add(newInfoColumnsNamesEntryElement);
                };
                columnsVisibilityElement.ReplaceWith(newInfoColumnsNamesElement);
            }
            //zmiana struktury dla kolumn ewentualnego wielowierszowego wyświetlania etykiet
            foreach (XElement textColumnNameElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.zoomLevelSet.[]zoomLevel.customStyles.[]style.textColumnName"))
            {
                // multilineText is inserted after the old element before that element is replaced,
                // so it ends up directly after the new textColumnsNames.
                textColumnNameElement.AddAfterSelf(new XElement("multilineText", true));
                var textColumnsNamesElement = new XElement("textColumnsNames");
                textColumnsNamesElement.Add(new XElement("item", textColumnNameElement.Value));
                textColumnNameElement.ReplaceWith(textColumnsNamesElement);
            }
            //dodanie filtra i struktury zapisu dla typów jednostego
            foreach (XElement ouTypeFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.ouTypeFilterSettings"))
            {
                // selectedValues must exist, and each id must parse as a long, otherwise this
                // throws. An empty selection gives an empty array. The six blocks below repeat
                // this pattern for the other filter kinds, each under its own new element name.
                long[] ouTypesIds = ouTypeFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newTypesIdsElement = new XElement("ouTypeIds");
                XmlSerializationHelper.WriteXml(newTypesIdsElement, ouTypesIds, ",");
                ouTypeFilterSettingsElement.ReplaceWith(newTypesIdsElement);
            }
            //dodanie filtra i struktury zapisu dla jednostek ewidencyjnych
            foreach (XElement ouFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.ouFilterSettings"))
            {
                // Each nodeState entry needs id and nodeState children; a repeated id makes
                // ToDictionary throw. The state name is mapped through treeNodeStateMapping, so
                // "CheckedAll" is stored as 5.
                var ouIds = ouFilterSettingsElement.Element("nodesStates").Elements("nodeState").ToDictionary(item => long.Parse(item.Element("id").Value), item => treeNodeStateMapping[item.Element("nodeState").Value]);
                XElement newOuIdsElement = new XElement("ouIds");
                XmlSerializationHelper.WriteXml(newOuIdsElement, ouIds, itemKey => itemKey.ToString(), itemValue => itemValue.ToString(), ",");
                ouFilterSettingsElement.ReplaceWith(newOuIdsElement);
            }
            //dodanie filtra i struktury zapisu dla kategorii kogo
            foreach (XElement flagsFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.flagsFilterSettings"))
            {
                long[] flagIds = flagsFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newFlagIdsElement = new XElement("flagIds");
                XmlSerializationHelper.WriteXml(newFlagIdsElement, flagIds, ",");
                flagsFilterSettingsElement.ReplaceWith(newFlagIdsElement);
            }
            //dodanie filtra i struktury zapisu dla kategorii sis
            foreach (XElement ksisFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.ksisFilterSettings"))
            {
                long[] ksisIds = ksisFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newKsisIdsElement = new XElement("ksisIds");
                XmlSerializationHelper.WriteXml(newKsisIdsElement, ksisIds, ",");
                ksisFilterSettingsElement.ReplaceWith(newKsisIdsElement);
            }
            //dodanie filtra i struktury zapisu dla klas zgłoszeń
            foreach (XElement repKindFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.repKindFilterSettings"))
            {
                long[] repKindIds = repKindFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newRepKindIdsElement = new XElement("repKindIds");
                XmlSerializationHelper.WriteXml(newRepKindIdsElement, repKindIds, ",");
                repKindFilterSettingsElement.ReplaceWith(newRepKindIdsElement);
            }
            //dodanie filtra i struktury zapisu dla typów incydentów
            foreach (XElement incTypeFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.incTypeFilterSettings"))
            {
                long[] incTypeIds = incTypeFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newIncTypeIdsElement = new XElement("incTypeIds");
                XmlSerializationHelper.WriteXml(newIncTypeIdsElement, incTypeIds, ",");
                incTypeFilterSettingsElement.ReplaceWith(newIncTypeIdsElement);
            }
            //dodanie filtra i struktury zapisu dla typów incydentów
            foreach (XElement incSubtypeFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.incSubtypeFilterSettings"))
            {
                long[] incSubtypeIds = incSubtypeFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newIncSubtypeIdsElement = new XElement("incSubtypeIds");
                XmlSerializationHelper.WriteXml(newIncSubtypeIdsElement, incSubtypeIds, ",");
                incSubtypeFilterSettingsElement.ReplaceWith(newIncSubtypeIdsElement);
            }
            //dodanie filtra i struktury zapisu dla kategorii zagrożeń
            foreach (XElement incFlagsFilterSettingsElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.incFlagsFilterSettings"))
            {
                long[] incFlagIds = incFlagsFilterSettingsElement.Element("selectedValues").Elements("id").Select(item => long.Parse(item.Value)).ToArray();
                XElement newIncFlagIdsElement = new XElement("incFlagIds");
                XmlSerializationHelper.WriteXml(newIncFlagIdsElement, incFlagIds, ",");
                incFlagsFilterSettingsElement.ReplaceWith(newIncFlagIdsElement);
            }
        }

        /// <summary>
        /// Removes bookmark layer visibility, adds the SIS position source and reload interval
        /// settings, and renames two column keys.
        /// </summary>
        private static void Update_Ver14_To_Ver15(XElement rootElement)
        {
            //usunięcie zapamiętywania widoczności warstw w zapisanym bookmarku
            foreach (XElement saveLayersVisibilityElement in GetXmlElements(rootElement, "[]mapProject.extentManager.extentBoundaries.[]item.saveLayersVisibility"))
            {
                // visibleLayersIds is the element that Update_Ver12_To_Ver13 left empty; it and
                // its switch are now removed completely.
                saveLayersVisibilityElement.Remove();
            }
            foreach (XElement visibleLayersIdsElement in GetXmlElements(rootElement, "[]mapProject.extentManager.extentBoundaries.[]item.visibleLayersIds"))
            {
                visibleLayersIdsElement.Remove();
            }
            //przeniesiono ustawienie źródła SIS z listy na filtr
            foreach (XElement bsisWithdrawStateElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject.bsisWithdrawState"))
            {
                // The bsisPositionSource check keeps a repeated run from adding the two new
                // elements a second time.
                if (bsisWithdrawStateElement.Parent.Element("bsisPositionSource") == null)
                {
                    bsisWithdrawStateElement.AddAfterSelf(new XElement("bsisPositionSource", "Both"));
                    // autoReloadInterval is added as a sibling of filterObject inside the layer,
                    // not inside the filter. Update_Ver15_To_Ver16 looks for it there before
                    // adding its own.
                    bsisWithdrawStateElement.Parent.AddAfterSelf(new XElement("autoReloadInterval", 0));
                }
            }
            //zmiana klucza na liście i pozycji obiektów dla "SIS_POS" i "CZAS"
            foreach (XElement columnsVisibilityElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.columnsVisibility.[]columnNameScopes"))
            {
                var columnNameAttribute = columnsVisibilityElement.Attribute("columnName");
                // Only these two keys change; any other column name is left as is.
                switch (columnNameAttribute.Value)
                {
                    case "SIS_POS":
                        columnNameAttribute.Value = "ZRODLO_WSP";
                        break;

                    case "CZAS":
                        columnNameAttribute.Value = "CZAS_GPS";
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the corner-based current extent into a centre and scale, renames bookmark and
        /// layer fields, moves layer types to another assembly, and rebuilds each filterObject into
        /// a filter made of typed sections.
        /// </summary>
        private static void Update_Ver15_To_Ver16(XElement rootElement)
        {
            //przebudowa obiektu zapamiętującego zakres mapy (BoundingBox)
            foreach (XElement currentExtentElement in GetXmlElements(rootElement, "[]mapProject.extentManager.currentExtent"))
            {
                // Only extents still in corner form are converted, so an already converted extent
                // is skipped on a later run. Once xMin is present, the other three corners must be
                // present too.
                if (currentExtentElement.Element("xMin") != null)
                {
                    //obliczenie środka bounding box ze współrzędnych narożników
                    double xMin = ConvertHelper.ToDouble(currentExtentElement.Element("xMin").Value);
                    double xMax = ConvertHelper.ToDouble(currentExtentElement.Element("xMax").Value);
                    double yMin = ConvertHelper.ToDouble(currentExtentElement.Element("yMin").Value);
                    double yMax = ConvertHelper.ToDouble(currentExtentElement.Element("yMax").Value);
                    // The centre is the midpoint of each axis. For example, xMin 100 and xMax 300
                    // give xCenter 200.
                    double xCenter = (xMin + xMax) / 2;
                    double yCenter = (yMin + yMax) / 2;
                    //zamiana BoundingBox na BoundingScale: X, Y, Scale
                    currentExtentElement.RemoveAll();
                    currentExtentElement.Add(new XElement("xCenter", ConvertHelper.ToString(xCenter)));
                    currentExtentElement.Add(new XElement("yCenter", ConvertHelper.ToString(yCenter)));
                    // The scale is a fixed value, so the size of the old extent is not carried
                    // over; only its centre is kept.
                    currentExtentElement.Add(new XElement("scale", 360562.143157351)); 
                }
            }
            //przebudowa obiektu zapamiętującego zapisany bookmark (MapExtent): zamiana pola restrictBoundary na frozen (wraz z konwersją typów obiektów)
            foreach (XElement extentBoundaryItemElement in GetXmlElements(rootElement, "[]mapProject.extentManager.extentBoundaries.[]item"))
            {
                // Only items that still have restrictBoundary are changed, and such items must
                // carry both type and assembly attributes.
                if (extentBoundaryItemElement.Element("restrictBoundary") != null)
                {
                    extentBoundaryItemElement.Attribute("type").Value = "Obvetor.MapaSTv3.Gui.Controls.Map.ExtentManager.MapExtent";
                    extentBoundaryItemElement.Attribute("assembly").Value = "MapaSTv3.Gui.dll";
                    extentBoundaryItemElement.Element("restrictBoundary").Name = XName.Get("frozen");
                }
            }
            //usunięcie obsługi pola WrpLayer.IsRoutable
            foreach (XElement isRoutableElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.isRoutable"))
            {
                isRoutableElement.Remove();
            }
            //zmiana słownika opisującego listę dostępnych trybów doczytywania warstw
            foreach (XElement filterModeElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.updateMode"))
            {
                // Besides renaming the mode value, a missing autoReloadInterval is added to the
                // layer itself. The check avoids a duplicate when Update_Ver14_To_Ver15 has
                // already added one.
                if (filterModeElement.Value == "SqlFilter")
                {
                    filterModeElement.Value = "Filter";
                }
                if (filterModeElement.Parent.Element("autoReloadInterval") == null)
                {
                    filterModeElement.Parent.Add(new XElement("autoReloadInterval", 0));
                }
            }
            foreach (XElement signalOverflowElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.signalMaxRowsCountOverflow"))
            {
                // This name changes again to signalOverflow in Update_Ver17_To_Ver18.
                signalOverflowElement.Name = XName.Get("signalMaxRowsOverflow");
            }
            //zmiana assembly w typach warstw PSP (MapaSTv3.Core.dll -> MapaSTv3.Core.PSP.dll) plus zmiana nazewnictwa głównych typów warstw
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var layerTypeAttribute = layerElement.Attribute("type");
                // Every layer reached here must have a type attribute. Each table key found in the
                // type is replaced by its new name. None of the new names contain
                // "SwdFeatureLayerWrp", so a repeated run leaves them alone.
                if (layerTypeAttribute.Value.Contains("SwdFeatureLayerWrp"))
                {
                    var layerTypeNames = new Dictionary<string, string>();
                    layerTypeNames.Add("OuSwdFeatureLayerWrp", "PspOuFeatureLayerWrp");
                    layerTypeNames.Add("KogSwdFeatureLayerWrp", "PspKogFeatureLayerWrp");
                    layerTypeNames.Add("BsisSwdFeatureLayerWrp", "PspSisFeatureLayerWrp");
                    // Two old types collapse into one new type.
                    layerTypeNames.Add("BsisGpsSwdFeatureLayerWrp", "PspSisFeatureLayerWrp");
                    layerTypeNames.Add("RepSwdFeatureLayerWrp", "PspRepFeatureLayerWrp");
                    layerTypeNames.Add("IncSwdFeatureLayerWrp", "PspIncFeatureLayerWrp");
                    foreach (var layerTypeName in layerTypeNames)
                    {
                        if (layerTypeAttribute.Value.Contains(layerTypeName.Key))
                        {
                            layerTypeAttribute.Value = layerTypeAttribute.Value.Replace(layerTypeName.Key, layerTypeName.Value);
                        }
                    }
                    // The assembly changes for every matching type, even one whose name matches
                    // none of the table keys.
                    layerElement.Attribute("assembly").Value = "MapaSTv3.Core.PSP.dll";
                }
            }
            //uporządkowanie ustawień filtra
            foreach (XElement filterObjectElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filterObject"))
            {
                // Filters that already have sections are left untouched. For the rest, each block
                // below is chosen by one marker element, but it also reads sibling elements that
                // must then exist.
                if (filterObjectElement.Element("sections") == null)
                {
                    var sectionsElement = new XElement("sections");
                    //filtr: ogólne
                    if (filterObjectElement.Element("noticesKind") != null)
                    {
                        var generalSectionElement = new XElement("section");
                        generalSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.GeneralFilterSection"));
                        // The general section needs maxRowsCount whenever noticesKind is present.
                        generalSectionElement.Add(new XElement("maxRows", filterObjectElement.Element("maxRowsCount").Value));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        generalSectionElement.Add(new XElement(filterObjectElement.Element("noticesKind")));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(generalSectionElement);
                    }
                    //filtr: jednostka ewidencyjna
                    if (filterObjectElement.Element("ouIds") != null)
                    {
                        var ouSectionElement = new XElement("section");
                        ouSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.OuFilterSection"));
                        var ouFilterEnabledElement = filterObjectElement.Element("ouFilterEnabled");
                        ouSectionElement.Add(new XElement("ouFilterEnabled", ouFilterEnabledElement != null ? ouFilterEnabledElement.Value : "false"));
                        ouSectionElement.Add(new XElement("ouSqlCondition", String.Empty));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        ouSectionElement.Add(new XElement(filterObjectElement.Element("ouIds")));
                        var ouTypeIdsElement = filterObjectElement.Element("ouTypeIds");
                        // The type filter counts as enabled only when ouTypeIds exists and is not
                        // empty; otherwise typeIds is written empty. LINQ to XML writes the bool
                        // as "true" or "false".
                        bool typeFilterEnabled = ouTypeIdsElement != null && !String.IsNullOrEmpty(ouTypeIdsElement.Value);
                        ouSectionElement.Add(new XElement("typeFilterEnabled", typeFilterEnabled));
                        ouSectionElement.Add(new XElement("typeSqlCondition", String.Empty));
                        ouSectionElement.Add(new XElement("typeIds", typeFilterEnabled ? ouTypeIdsElement.Value : String.Empty));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(ouSectionElement);
                    }
                    //filtr: kog
                    if (filterObjectElement.Element("flagIds") != null)
                    {
                        var kogSectionElement = new XElement("section");
                        kogSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.KogFilterSection"));
                        // An empty id list means the filter was off, so the enabled flag is
                        // derived from the list rather than copied.
                        bool flagFilterEnabled = !String.IsNullOrEmpty(filterObjectElement.Element("flagIds").Value);
                        kogSectionElement.Add(new XElement("flagFilterEnabled", flagFilterEnabled));
                        kogSectionElement.Add(new XElement("flagSqlCondition", String.Empty));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        kogSectionElement.Add(new XElement(filterObjectElement.Element("flagIds")));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(kogSectionElement);
                    }
                    //filtr: sis
                    if (filterObjectElement.Element("ksisIds") != null)
                    {
                        var sisSectionElement = new XElement("section");
                        sisSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.SisFilterSection"));
                        // This copies the stored enabled flag as text. The section also needs
                        // bsisActionState, bsisCrewState, bsisWithdrawState and
                        // bsisPositionSource; the last one is guaranteed by Update_Ver14_To_Ver15
                        // whenever bsisWithdrawState exists.
                        sisSectionElement.Add(new XElement("categoryFilterEnabled", filterObjectElement.Element("ksisFilterEnabled").Value));
                        sisSectionElement.Add(new XElement("categorySqlCondition", String.Empty));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        sisSectionElement.Add(new XElement("categoryIds", filterObjectElement.Element("ksisIds").Value));
                        sisSectionElement.Add(new XElement("actionState", filterObjectElement.Element("bsisActionState").Value));
                        sisSectionElement.Add(new XElement("staffState", filterObjectElement.Element("bsisCrewState").Value));
                        sisSectionElement.Add(new XElement("withdrawState", filterObjectElement.Element("bsisWithdrawState").Value));
                        sisSectionElement.Add(new XElement("positionSource", filterObjectElement.Element("bsisPositionSource").Value));
                        sisSectionElement.Add(new XElement("onlyLocalSis", "true"));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(sisSectionElement);
                    }
                    //filtr: zgłoszenia
                    if (filterObjectElement.Element("repKindIds") != null)
                    {
                        var repSectionElement = new XElement("section");
                        repSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.RepFilterSection"));
                        bool kindFilterEnabled = !String.IsNullOrEmpty(filterObjectElement.Element("repKindIds").Value);
                        repSectionElement.Add(new XElement("kindFilterEnabled", kindFilterEnabled));
                        repSectionElement.Add(new XElement("kindSqlCondition", String.Empty));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        repSectionElement.Add(new XElement("kindIds", filterObjectElement.Element("repKindIds").Value));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(repSectionElement);
                    }
                    //filtr: incydenty
                    if (filterObjectElement.Element("incTypeIds") != null)
                    {
                        var incSectionElement = new XElement("section");
                        incSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.IncFilterSection"));
                        bool typeFilterEnabled = !String.IsNullOrEmpty(filterObjectElement.Element("incTypeIds").Value);
                        incSectionElement.Add(new XElement("typeFilterEnabled", typeFilterEnabled));
                        incSectionElement.Add(new XElement("typeSqlCondition", String.Empty));
                        incSectionElement.Add(new XElement("typeIds", filterObjectElement.Element("incTypeIds").Value));
                        // incSubtypeIds, incFlagIds, incidentsKind and incActionCarState must all
                        // exist whenever incTypeIds does.
                        bool subTypeFilterEnabled = !String.IsNullOrEmpty(filterObjectElement.Element("incSubtypeIds").Value);
                        incSectionElement.Add(new XElement("subtypeFilterEnabled", subTypeFilterEnabled));
                        incSectionElement.Add(new XElement("subtypeSqlCondition", String.Empty));
                        incSectionElement.Add(new XElement("subtypeIds", filterObjectElement.Element("incSubtypeIds").Value));
                        bool flagFilterEnabled = !String.IsNullOrEmpty(filterObjectElement.Element("incFlagIds").Value);
                        incSectionElement.Add(new XElement("flagFilterEnabled", flagFilterEnabled));
                        incSectionElement.Add(new XElement("flagSqlCondition", String.Empty));
                        incSectionElement.Add(new XElement("flagIds", filterObjectElement.Element("incFlagIds").Value));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        incSectionElement.Add(new XElement("ongoingState", filterObjectElement.Element("incidentsKind").Value));
                        incSectionElement.Add(new XElement("vehiclesState", filterObjectElement.Element("incActionCarState").Value));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(incSectionElement);
                    }
                    //filtr: czas
                    if (filterObjectElement.Element("currentService") != null)
                    {
                        var timeSectionElement = new XElement("section");
                        timeSectionElement.Add(new XAttribute("type", "Obvetor.MapaSTv3.Core.Sources.Filters.Sections.TimeFilterSection"));
                        // A true currentService becomes range kind "CurrentService"; any other
                        // value becomes "Manual", and the stored from and to dates are kept.
                        bool currentServiceEnabled = ConvertHelper.ToBool(filterObjectElement.Element("currentService").Value);
                        timeSectionElement.Add(new XElement("dateTimeRangeKind", currentServiceEnabled ? "CurrentService" : "Manual"));
                        //skopiowanie istniejących elementów do sekcji i zmiana ich położenia
                        timeSectionElement.Add(new XElement(filterObjectElement.Element("dateTimeFrom")));
                        timeSectionElement.Add(new XElement(filterObjectElement.Element("dateTimeTo")));
                        //dodanie sekcji do kolekcji
                        sectionsElement.Add(timeSectionElement);
                    }
                    //skasowanie dotychczasowej zawartości
                    filterObjectElement.Name = XName.Get("filter");
                    // All sections were built from copies before this RemoveAll, so they survive
                    // it. The attributes of filterObject are cleared as well. A filter with none
                    // of the marker elements ends up with an empty sections element.
                    filterObjectElement.RemoveAll();
                    //przypisanie nowo przygotowanego zbioru sekcji
                    filterObjectElement.Add(sectionsElement);
                }
            }
            //zmiana klucza na liście i pozycji obiektów dla niektórych warstw na słowniku generycznym
            foreach (XElement columnsVisibilityElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.columnsVisibility.[]columnNameScopes"))
            {
                var columnNameAttribute = columnsVisibilityElement.Attribute("columnName");
                switch (columnNameAttribute.Value)
                {
                    // Renames two coordinate column keys, after the filter rebuild; other keys are
                    // left as they are.
                    case "WSP_X":
                        columnNameAttribute.Value = "WSP. X";
                        break;

                    case "WSP_Y":
                        columnNameAttribute.Value = "WSP. Y";
                        break;
                }
            }
        }

        /// <summary>
        /// Adds empty name and description fields, turned off, to each rebuilt filter section that
        /// has flagFilterEnabled. In Update_Ver15_To_Ver16 those are the kog and incident sections.
        /// </summary>
        private static void Update_Ver16_To_Ver17(XElement rootElement)
        {
            //wymagane dodanie pól dla PspSegment na potrzeby menagera danych
            foreach (XElement flagFilterEnabledElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.filter.sections.[]section.flagFilterEnabled"))
            {
                // A section that already has nameFilterEnabled is skipped, so a repeated run adds
                // nothing.
                if (flagFilterEnabledElement.Parent.Element("nameFilterEnabled") == null)
                {
                    // Each insert lands directly before flagFilterEnabled, so the final order is
                    // nameFilterEnabled, name, description, flagFilterEnabled.
                    flagFilterEnabledElement.AddBeforeSelf(new XElement("nameFilterEnabled", 0));
                    flagFilterEnabledElement.AddBeforeSelf(new XElement("name", String.Empty));
                    flagFilterEnabledElement.AddBeforeSelf(new XElement("description", String.Empty));
                }
            }
        }

        private static void Update_Ver17_To_Ver18(XElement rootElement)
        {
            //zmiana w konfiguracji warstwy PSP (zmiana nazwy pola z "updateMode" na "filterMode")
            foreach (XElement filterModeElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.updateMode"))
            {
                filterModeElement.Name = XName.Get("filterMode");
            }
            //zmiana w konfiguracji warstwy PSP (zmiana nazwy pola z "signalMaxRowsOverflow" na "signalOverflow")
            foreach (XElement signalOverflowElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer.signalMaxRowsOverflow"))
            {
                signalOverflowElement.Name = XName.Get("signalOverflow");
            }
        }

        /// <summary>
        /// Replaces numeric tile set ids with explicit WMS tile set entries, but only for layers
        /// bound to the configured WMS URL entry. The old id element is dropped from every layer.
        /// </summary>
        private static void Update_Ver18_To_Ver19(XElement rootElement)
        {
            //podmiana serwera WMS dla kafelków na nowy serwer
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var tileSetIdsElement = layerElement.Element("tileSetIds");
                var urlConfigIdElement = layerElement.Element("urlConfigId");
                if (urlConfigIdElement != null)
                {
                    // The layer's urlConfigId text must equal the string form of the configured
                    // entry's Id exactly. Any other text leaves the layer without new tile set
                    // entries.
                    if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                    {
                        var tileSetIds = new List<int>();
                        if (tileSetIdsElement != null)
                        {
                            // A layer bound to the configured entry but without tileSetIds still
                            // gets an empty tileSetConfigs element.
                            XmlSerializationHelper.ReadXml(tileSetIdsElement, tileSetIds, (string)null);
                        }
                        var tileSetConfigs = new List<MapaSTv3.Core.WMS.WmsTileSetConfig>();
                        foreach (var tileSetId in tileSetIds)
                        {
                            // Only these four ids are translated, each to EPSG:2180 with its image
                            // format and layer name; any other id is dropped without an entry.
                            switch (tileSetId)
                            {
                                case 8: //Hydranty
                                    tileSetConfigs.Add(new MapaSTv3.Core.WMS.WmsTileSetConfig("EPSG:2180", "image/png", "osm:Hydranty_active"));
                                    break;

                                case 22: //Mapa-8bit
                                    tileSetConfigs.Add(new MapaSTv3.Core.WMS.WmsTileSetConfig("EPSG:2180", "image/png8", "osm:Mapa(8-bit)_active"));
                                    break;
                                    
                                case 25: //Miejsca
                                    tileSetConfigs.Add(new MapaSTv3.Core.WMS.WmsTileSetConfig("EPSG:2180", "image/png", "osm:Miejsca_active"));
                                    break;

                                case 43: //Mapa
                                    tileSetConfigs.Add(new MapaSTv3.Core.WMS.WmsTileSetConfig("EPSG:2180", "image/png", "Mapa_active"));
                                    break;
                            }
                        }
                        // The new element is appended as the last child of the layer.
                        var newTileSetConfigsElement = new XElement("tileSetConfigs");
                        XmlSerializationHelper.WriteXml(newTileSetConfigsElement, tileSetConfigs.Cast<IXmlWritable>());
                        layerElement.Add(newTileSetConfigsElement);
                    }
                }
                // tileSetIds is removed even from layers bound to another URL entry, whose ids are
                // then lost.
                if (tileSetIdsElement != null)
                {
                    tileSetIdsElement.Remove();
                }
            }
        }

        /// <summary>
        /// For layers bound to the configured WMS entry, prefixes the old layer name "Mapa_active"
        /// with "osm:" in each tile set entry. Other names are left alone.
        /// </summary>
        private static void Update_Ver19_To_Ver20(XElement rootElement)
        {
            //podmiana serwera WMS dla kafelków na nowy serwer
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var tileSetConfigsElement = layerElement.Element("tileSetConfigs");
                var urlConfigIdElement = layerElement.Element("urlConfigId");
                if (tileSetConfigsElement != null && urlConfigIdElement != null)
                {
                    if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                    {
                        foreach (var layersElement in GetXmlElements(tileSetConfigsElement, "[]item.layers"))
                        {
                            // Only the exact old name is changed, so a repeated run finds nothing
                            // to rename.
                            if ("Mapa_active".Equals(layersElement.Value))
                            {
                                layersElement.Value = "osm:Mapa_active";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For layers bound to the configured WMS entry, trims the tile set entries that overlap
        /// with the main map.
        /// </summary>
        private static void Update_Ver20_To_Ver21(XElement rootElement)
        {
            //podmiana serwera WMS dla kafelków na nowy serwer
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var tileSetConfigsElement = layerElement.Element("tileSetConfigs");
                var urlConfigIdElement = layerElement.Element("urlConfigId");
                if (tileSetConfigsElement != null && urlConfigIdElement != null)
                {
                    if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                    {
                        var layerItems = GetXmlElements(tileSetConfigsElement, "[]item");
                        // When the main map is present, the first flat map entry and the first
                        // 8-bit entry are both removed.
                        if (layerItems.Any(li => li.Element("layers") != null && "osm:Mapa_active".Equals(li.Element("layers").Value)))
                        {
                            var pseudoPlaskaElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa_plaska_active".Equals(li.Element("layers").Value));
                            if (pseudoPlaskaElement != null)
                            {
                                pseudoPlaskaElement.Remove();
                            }

                            //pomimo nowej mapy osm:Mapa-8bit nie będzie używana
                            var mapa8bitElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa(8-bit)_active".Equals(li.Element("layers").Value));
                            if (mapa8bitElement != null)
                            {
                                mapa8bitElement.Remove();
                            }
                        }
                        // The list is fetched again because the earlier list still holds the
                        // removed entries, which still have their layers child. The old list would
                        // still report a flat map that is already gone. Without the main map, a
                        // flat map entry causes the first 8-bit entry to be removed.
                        layerItems = GetXmlElements(tileSetConfigsElement, "[]item");
                        if (layerItems.Any(li => li.Element("layers") != null && "osm:Mapa_plaska_active".Equals(li.Element("layers").Value)))
                        {
                            var plaskaElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa(8-bit)_active".Equals(li.Element("layers").Value));
                            if (plaskaElement != null)
                            {
                                plaskaElement.Remove();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only one layer bound to the configured WMS entry in each map project.
        /// </summary>
        private static void Update_Ver21_To_Ver22(XElement rootElement)
        {
            // usuniecie podwójnych serwerów OBVETOR WMS
            foreach (XElement activeMapElement in GetXmlElements(rootElement,"[]mapProject"))
            {
                // The flag resets for each mapProject, so each project keeps its own first
                // matching layer, counted across all of its overlays.
                bool mapKeptFirst = false;
                foreach (XElement layerElement in GetXmlElements(activeMapElement, "overlaysManager.[]overlay.layers.[]layer"))
                {
                    var urlConfigIdElement = layerElement.Element("urlConfigId");
                    if (urlConfigIdElement != null)
                    {
                        if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                        {
                            if (mapKeptFirst)
                            {
                                // Every later matching layer is removed, in any overlay; removing
                                // is safe because the walk is over a list snapshot.
                                layerElement.Remove();
                            }
                            else
                            {
                                mapKeptFirst = true;
                            }
                        }
                    }
                }               
            }
        }

        /// <summary>
        /// For layers bound to the configured WMS entry, turns the first main map entry into the
        /// 8-bit map with format image/png8.
        /// </summary>
        private static void Update_Ver22_To_Ver23(XElement rootElement)
        {
            //podmiana serwera WMS dla kafelków na nowy serwer
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var tileSetConfigsElement = layerElement.Element("tileSetConfigs");
                var urlConfigIdElement = layerElement.Element("urlConfigId");
                if (tileSetConfigsElement != null && urlConfigIdElement != null)
                {
                    if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                    {
                        var layerItems = GetXmlElements(tileSetConfigsElement, "[]item");
                        var osmMapaElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa_active".Equals(li.Element("layers").Value));
                        if (osmMapaElement != null)
                        {
                            osmMapaElement.Element("layers").Value = "osm:Mapa(8-bit)_active";
                            // The format is changed only when the entry has one; the layer name is
                            // changed either way.
                            if (osmMapaElement.Element("format") != null)
                            {
                                osmMapaElement.Element("format").Value = "image/png8";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For layers bound to the configured WMS entry, removes duplicate tile set entries, sets
        /// the format of the survivors to image/png8, and keeps at most one of the main and 8-bit
        /// map entries.
        /// </summary>
        private static void Update_Ver23_To_Ver24(XElement rootElement)
        {
            //podmiana serwera WMS dla kafelków na nowy serwer
            foreach (XElement layerElement in GetXmlElements(rootElement, "[]mapProject.overlaysManager.[]overlay.layers.[]layer"))
            {
                var tileSetConfigsElement = layerElement.Element("tileSetConfigs");
                var urlConfigIdElement = layerElement.Element("urlConfigId");
                if (tileSetConfigsElement != null && urlConfigIdElement != null)
                {
                    if (Global.UrlsGlobalConfigEntry.ObvetorWmsConfig.Id.ToString().Equals(urlConfigIdElement.Value))
                    {
                        // Every entry compared here must have both layers and format children. For
                        // example, with A(Mapa, png), B(Mapa, png) and C(8-bit, png8), C is kept,
                        // B is removed as a copy of A, and A is kept. The survivors A and C get
                        // png8.
                        var layerItems = GetXmlElements(tileSetConfigsElement, "[]item");
                        // The loop runs from the end of the list. Items already removed from the
                        // XML stay in the list without a parent and no longer count as copies.
                        for (int i = layerItems.Count - 1; i >= 0; i--)
                        {
                            //jeżeli jest więcej niż jedna konfiguracja tej samej warstwy, pozostaje pierwsza, pozostałe są usuwane
                            if (layerItems.Any(li => li != layerItems[i] && li.Parent != null && li.Element("layers").Value.Equals(layerItems[i].Element("layers").Value) && li.Element("format").Value.Equals(layerItems[i].Element("format").Value)))
                            {
                                // Removal only detaches the entry. The list still holds it, which
                                // is why the comparison skips entries whose Parent is null.
                                layerItems[i].Remove();
                            }
                            else
                            {
                                //zmiana formatowania Mapa-8-bit z "image/png" na "image/png8"
                                if (layerItems[i].Element("format") != null)
                                {
                                    // Only entries that stay get the format change.
                                    layerItems[i].Element("format").Value = "image/png8";
                                }
                            }
                        }
                        // Both lookups run over the original list, which can still hold detached
                        // entries.
                        var osmMapaElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa_active".Equals(li.Element("layers").Value));
                        var osmMapa8BitElement = layerItems.FirstOrDefault(li => li.Element("layers") != null && "osm:Mapa(8-bit)_active".Equals(li.Element("layers").Value));
                        // When both maps exist the 8-bit entry is dropped; otherwise it is renamed
                        // to the main map name. In the example above, A is found as the main map,
                        // so C is removed.
                        if (osmMapa8BitElement != null)
                        {
                            if (osmMapaElement != null)
                            {
                                osmMapa8BitElement.Remove();
                            }
                            else
                            {
                                osmMapa8BitElement.Element("layers").Value = "osm:Mapa_active";
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Selects elements by a dotted path, starting below xmlElement; the first part matches its
        /// children. Each part is a regex matched against child local names. A part starting with
        /// "[]" or holding '*' or '?' keeps every match; any other part keeps only the first match
        /// under each parent. The result is a new list, so callers can remove or replace the
        /// elements it returns while iterating over it.
        /// </summary>
        private static List<XElement> GetXmlElements(XElement xmlElement, string elementPath)
        {
            string[] pathParts = elementPath.Split('.');
            var outputXmlElements = new List<XElement> { xmlElement };
            foreach (string pathPart in pathParts)
            {
                // For example, "layers" keeps one child per parent, while "[]layer" or "*Style"
                // keep them all.
                bool single = !pathPart.StartsWith("[]") && pathPart.IndexOfAny(new[] { '*', '?' }) == -1;
                // '*' becomes ".*" and '?' becomes "." The pattern is not anchored, so "item" also
                // matches any longer name that contains it, and matching is case-sensitive.
                string pattern = pathPart.Replace("[]", String.Empty).Replace("*", ".*").Replace("?", ".");
                var xmlElementNameRegex = new Regex(pattern, RegexOptions.Compiled);
                // Each part replaces the current set with the matching children of all elements in
                // it. An empty set stays empty, so a missing step in the path yields an empty list
                // rather than an error.
                outputXmlElements = outputXmlElements.SelectMany(item => item.Elements().Where(item2 => xmlElementNameRegex.IsMatch(item2.Name.LocalName)).Take(single ? 1 : Int32.MaxValue)).ToList();
            }
            return outputXmlElements;
        }

        #endregion
    }
}
