/*
 * Wraps a database-backed feature layer, exposes its source as DbFeatureSourceWrp and names the
 * layer after that source's table. Saving to XML adds the database connection config id and the
 * layer config id after the base content. Loading restores the spatial service first and the layer
 * config id second, because the older fallback that finds the id by table name queries that
 * service. Both steps also accept an older layout that stores connection details and the table
 * name directly.
 */
using System.Linq;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class DbFeatureLayerWrp : RichFeatureLayerWrp
    {
        public DbFeatureLayerWrp()
        { }

        /// <summary>
        /// Narrows the base source with an as-cast, so the getter yields null when the base holds a
        /// source of another type.
        /// </summary>
        public DbFeatureSourceWrp FeatureSource
        {
            get
            {
                return base.FeatureSource as DbFeatureSourceWrp;
            }
            protected set
            {
                base.FeatureSource = value;
            }
        }

        /// <summary>
        /// The table name serves as the permanent name, so two layers on the same table get the
        /// same name.
        /// </summary>
        public override string GetPermanentName()
        {
            return FeatureSource.TableName;
        }
        public override string GetDescription()
        {
            return base.GetDescription() + ", tabela: " + FeatureSource.TableName;
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            xmlElement.Add(new XElement("dbConnectionConfigId", FeatureSource.FeatureSpatialService.DbClient.DbConnectionConfig.Id));
            xmlElement.Add(new XElement("layerConfigId", FeatureSource.FeatureLayerConfigId));
        }
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            var configIdElement = xmlElement.Element("dbConnectionConfigId");
            if (configIdElement != null)
            {
                var configId = new System.Guid(configIdElement.Value);
                FeatureSource.FeatureSpatialService = CoreFramework.DataServiceFactory.GetFeatureService(configId);
            }
            else // backward compatibility
            {
                var spatialServiceElement = xmlElement.Element("spatialService").Element("dbClient").Element("dbConnectionConfig");

                var ipaddress = spatialServiceElement.Element("ipAddress").Value;
                var port = spatialServiceElement.Element("port").Value;
                var databaseName = spatialServiceElement.Element("databaseName").Value;

                FeatureSource.FeatureSpatialService = CoreFramework.DataServiceFactory.GetFeatureService(ipaddress, port, databaseName);
            }

            // The element configId is tried before layerConfigId, while WriteXmlCore only ever
            // writes layerConfigId.
            var featureConfigId = xmlElement.Element("configId");
            if (featureConfigId == null)
            {
                featureConfigId = xmlElement.Element("layerConfigId");
            }

            if (featureConfigId != null)
            {
                FeatureSource.FeatureLayerConfigId = int.Parse(featureConfigId.Value);
            }
            else // backward compatibility
            {
                // Older files carry only the table name, so the id is taken from the first layer
                // config of the just-restored service whose TableName matches.
                var tableName = xmlElement.Element("tableName").Value;
                var featureLayerConfigId = FeatureSource.FeatureSpatialService.GetLayersConfigs(false).Where(item => item.TableName == tableName).FirstOrDefault().ID;

                FeatureSource.FeatureLayerConfigId = featureLayerConfigId;
            }
        }
    }
}
