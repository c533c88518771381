/*
 * Holds the list of WMS server configurations as a global configuration entry, along with one
 * hidden built-in server and a set of predefined public servers. Reading accepts two XML formats.
 * In the current format, wmsUrl elements are read directly. In the older format, item elements are
 * first rewritten in place into the WMS form and then handed to the base reader. After an
 * older-format load that has no updatedPredefined marker, entries with ids on an obsolete list are
 * dropped and the current predefined servers are put first. WriteXmlCore sets that marker, so this
 * merge does not repeat on XML this class wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Core.Web;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public class UrlsGlobalConfigEntry : CollectionGlobalConfigEntry<IUrlConfig>, IUrlConfigManager
    {
        /// <summary>
        /// Built-in server, created once by the static constructor and shared by every instance. A
        /// change made to it through ObvetorWmsConfig is seen by all of them.
        /// </summary>
        private static IWmsUrlConfig obvetorWmsConfig;

        /// <summary>
        /// Fixes every setting of the built-in server in code. None of it is read from XML.
        /// </summary>
        static UrlsGlobalConfigEntry()
        {
            obvetorWmsConfig = new WmsUrlConfig(new Guid("f6d957b4-217e-4c3b-973e-c10a694343bd"),
                "Serwer Miderio", "http://mapa.miderio.example:8080/geoserver/gwc/service/wms",
                "http://mapa.miderio.example:8080/geoserver/wms");
            obvetorWmsConfig.Version = WmsVersion.Ver111;
            // Latitude-first bounding-box order, unlike the longitude-first order that every
            // predefined server uses.
            obvetorWmsConfig.BBoxCoordsOrder = Geo.Common.CoordinatesOrder.LatitudeFirst;
            obvetorWmsConfig.Tiled = true;
            // Two default layers, separated by a semicolon.
            obvetorWmsConfig.DefaultLayers = "osm:Mapa_active;osm:Hydranty_active";
            obvetorWmsConfig.DefaultSrid = "2180";
        }

        /// <summary>
        /// Registers the shared built-in server in HiddenConfigs. ReadXmlCore only clears and
        /// replaces Configs, so reading XML does not remove it.
        /// </summary>
        public UrlsGlobalConfigEntry()
        {
            HiddenConfigs.Add(obvetorWmsConfig);
        }

        /// <summary>
        /// Exposes the same shared instance the static constructor built, not a copy.
        /// </summary>
        public static IWmsUrlConfig ObvetorWmsConfig
        {
            get { return obvetorWmsConfig; }
        }

        public override GlobalParameterKind PersistKind
        {
            get { return GlobalParameterKind.UrlsConfiguration; }
        }

        public override string PersistName
        {
            get { return "wmsUrlsConfig"; }
        }

        /// <summary>
        /// Replaces Configs with the servers found in xmlElement. Either format may sit under a
        /// wmsUrls child or directly in xmlElement. Only the older format calls base.ReadXmlCore
        /// and can get the predefined merge. Current-format entries are kept exactly as stored.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Clearing first makes a repeated read replace the list instead of appending to it.
            Configs.Clear();
            var configsElement = xmlElement.Element("wmsUrls");
            if (configsElement == null)
                configsElement = xmlElement;

            var elements = configsElement.Elements("wmsUrl");

            // Any wmsUrl element selects the current format. An element with neither wmsUrl nor
            // item children goes to the else branch, where, without the marker, the predefined
            // servers are still inserted.
            if(elements.Any())
            {
                foreach (var configElement in elements)
                {
                    var config = new WmsUrlConfig();
                    // Each wmsUrl element is read by a new WmsUrlConfig.
                    config.ReadXml(configElement);
                    Configs.Add(config);
                }
            }
            else
            {
                var firstItem = configsElement.Element("item");
                // Only the first item's type is checked, and that item must have a type attribute
                // because its Value is read directly. The rewritten type name contains
                // ".WmsUrlConfig", not ".UrlConfig", so items already converted are not converted
                // again.
                if (firstItem != null && firstItem.Attribute("type").Value.Contains(".UrlConfig"))
                {
                    foreach (var configElement in configsElement.Elements("item"))
                    {
                        // Changes the XML passed in, so the caller's element is modified too. Each
                        // item must have an auxParams child, which is emptied. Each item also gets
                        // version, coordinate-order, default-layers and tiling elements with fixed
                        // values, so the WMS type named above finds them.
                        configElement.Attribute("type").Value = "Obvetor.MapaSTv3.Core.WMS.WmsUrlConfig";
                        configElement.Element("auxParams").RemoveAll();
                        configElement.Add(new XElement("version", 3));
                        configElement.Add(new XElement("bboxCoordsOrder", 1));
                        configElement.Add(new XElement("defaultLayers", string.Empty));
                        configElement.Add(new XElement("tiled", 0));
                    }
                }
                // Passes the whole element, including any rewritten items, to the base class
                // reader.
                base.ReadXmlCore(xmlElement);

                // The marker is looked for on configsElement, which is the wmsUrls child when one
                // exists. Example: stored entries [one id on the obsolete list, one user server]
                // become the 19 predefined servers followed by the user server.
                if(configsElement.Attribute("updatedPredefined") == null)
                {
                    // Seven of the obsolete ids are also among the predefined servers, so stored
                    // copies of those are replaced by the current definitions. The other six are
                    // simply removed. Configs is assigned a new list here rather than changed in
                    // place.
                    Configs = Configs.Where(c => !GetOldGuidList().Contains(c.Id)).ToList();
                    // Inserting at index 0 keeps the predefined servers ahead of the user's own,
                    // in the order GetPredefinedConfigs returns them.
                    Configs.InsertRange(0, GetPredefinedConfigs());
                }
            }
        }

        /// <summary>
        /// Marks the saved XML so that reading it back skips the removal and insertion. Otherwise,
        /// every load would insert the predefined servers again beside stored copies whose ids are
        /// not on the obsolete list.
        /// </summary>
        protected override void WriteXmlCore(XElement xmlElement)
        {
            // An existing marker value is left unchanged.
            if(xmlElement.Attribute("updatedPredefined") == null)
            {
                xmlElement.SetAttributeValue("updatedPredefined", "true");
            }
            base.WriteXmlCore(xmlElement);
        }

        /// <summary>
        /// Builds 19 new entries on each call, all WMS 1.3.0 with longitude-first bounding-box
        /// order. Sixteen use one public geoportal host and three use other public agency services.
        /// Each call returns fresh objects, so changing one entry does not affect later calls.
        /// </summary>
        public override List<IUrlConfig> GetPredefinedConfigs()
        {
            return new List<IUrlConfig>()
                   {
/*mapy.geoportal.gov.pl*/   new WmsUrlConfig(new Guid("4a2e87c1-e575-40ef-98d7-b60a8fde055e"), "Geoportal 2 - Administracyjna Mapa Polski", 
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/Administracyjna/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst},
                        
                           new WmsUrlConfig(new Guid("38d9231d-cb33-4608-a60f-7001ce88b718"), "Geoportal 2 - Budynki BDOT 2010",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/G2_BDOT_BUD_2010/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("cd925204-32a8-4764-bb08-6f0863715d38"), "Geoportal 2 - Cieniowanie",
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/CIEN/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("a809e34c-0a72-466d-8435-f8b10268c302"), "Geoportal 2 - Dane o charakterze katastralnym",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/G2_GO_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("f9859a53-e139-4d76-b8d7-d00decc683ad"), "Geoportal 2 - Ewidencja Miejscowości, Ulic i Adresów",
                                "http://mapy.geoportal.gov.pl/wss/service/PZGIKINSP/guest/services/G2_EMUIA_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("100421c2-c632-4605-92e6-96ef7342ea86"), "Geoportal 2 - Hipsometria", 
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/HIPSO/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("da6969ac-a5db-4667-9a03-6c5ceb8910ac"), "Geoportal 2 - ISOK Hispometria",
                                "http://mapy.geoportal.gov.pl/wss/service/wmsimg/guest/ISOK_HipsoDyn/ImageServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("3fe2b716-5d8c-4084-ab56-1cd168eeba95"), "Geoportal 2 - Mapa topograficzna (BDO)",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/kompozycjaG2_BDO_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("2b61f4a6-bb9d-49fd-b5d5-91142e833d67"), "Geoportal 2 - Mapa topograficzna (VMapL2)",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/kompozycjaG2_VMAPL2_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("13506779-ef6a-4bca-93c4-ffd01b234901"), "Geoportal 2 - Ogólnogeograficzna Mapa Polski",
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/Ogolnogeograficzna/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("25529077-9ad3-48cf-94a3-f005d7930406"), "Geoportal 2 - Ortofotomapa", 
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/ORTO/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("8b0e6334-9feb-4e0f-bd11-4bb77def8df5"), "Geoportal 2 - Państwowy Rejestr Granic",
                                "http://mapy.geoportal.gov.pl/wss/service/PZGIKINSP/guest/services/G2_PRGJT_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("42586292-d43e-4afe-bce3-42683c6a1872"), "Geoportal 2 - Państwowy Rejestr Nazw Geograficznych",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/G2_PRNG_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
                        
                           new WmsUrlConfig(new Guid("f9f2e441-93ff-4128-aded-2e9f2158f410"), "Geoportal 2 - Rastrowa Mapa Topograficzna Polski",
                                "http://mapy.geoportal.gov.pl/wss/service/img/guest/TOPO/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("c7f6cc27-835b-4578-86d5-7e5fc57766fe"), "Geoportal 2 - Transport",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/G2_TRANSPORT_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },

                           new WmsUrlConfig(new Guid("090679ae-81a6-4be3-8a83-5f2ba8bf0cb8"), "Geoportal 2 - Wizualizacja BDOT10k",
                                "http://mapy.geoportal.gov.pl/wss/service/pub/guest/kompozycja_BDOT10k_WMS/MapServer/WMSServer") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
 /*mapy.geoportal.gov.pl end*/

 /*sdi.gdos.gov.pl*/           new WmsUrlConfig(new Guid("48027074-2169-498a-b663-ddd799b990cb"), "Generalna Dyrekcja Ochrony Środowiska", 
                                "http://sdi.gdos.gov.pl/wms") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
 /*sdi.gdos.gov.pl end*/

 /*spdpsh.pgi.gov.pl*/           new WmsUrlConfig(new Guid("611dae64-e445-4921-850d-036a91c5257e"), "PIG - Obszary zagrożenia podtopieniami", 
                                "http://spdpsh.pgi.gov.pl/GeoPSHv7/ObszZagrPodt/wms") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
 /*spdpsh.pgi.gov.pl end*/

 /*bdl.lasy.gov.pl*/           new WmsUrlConfig(new Guid("67ce2418-2914-4f7b-b416-b45212c675cf"), "Bank Danych o Lasach", 
                                "http://mapserver.bdl.lasy.gov.pl/ArcGIS/services/WMS_BDL/mapserver/WMSServer?") { Version = WmsVersion.Ver130, BBoxCoordsOrder = CoordinatesOrder.LongitudeFirst },
 /*bdl.lasy.gov.pl end*/
                        };
        }

        /// <summary>
        /// Ids of entries removed during the predefined merge. A new list is built on every call,
        /// including once per entry inside the filter in ReadXmlCore.
        /// </summary>
        private List<Guid> GetOldGuidList()
        {
            return new List<Guid>()
                {
                    new Guid("13506779-ef6a-4bca-93c4-ffd01b234901"), 
                    new Guid("8b0e6334-9feb-4e0f-bd11-4bb77def8df5"), 
                    new Guid("42586292-d43e-4afe-bce3-42683c6a1872"), 
                    new Guid("f9f2e441-93ff-4128-aded-2e9f2158f410"), 
                    new Guid("25529077-9ad3-48cf-94a3-f005d7930406"),
                    new Guid("a809e34c-0a72-466d-8435-f8b10268c302"),
                    new Guid("66675932-f1ec-4577-beb3-e348f424c00e"),
                    new Guid("ce40d5b4-232f-45c1-80a4-6161be94642b"),
                    new Guid("08cae77e-f9d3-4817-9c1b-be3c63ff51ce"),
                    new Guid("38d9231d-cb33-4608-a60f-7001ce88b718"),
                    new Guid("978b918a-3653-4dd3-9a8b-8649e8bf1924"),
                    new Guid("e35e7cda-8115-4e26-ad01-176967af7f01"),
                    new Guid("970285bd-15da-4e1d-83dc-72daeb56ecd0"), 
                };
        }
    }
}
