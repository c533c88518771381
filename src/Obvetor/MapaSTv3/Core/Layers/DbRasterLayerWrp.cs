/*
 * Wraps a database raster layer. The constructor builds the DbRasterLayer core and wraps its image
 * source in a DbRasterSourceWrp that points back to this layer. The permanent name and the
 * description come from the source's table name. XML saving appends the connection config id and
 * the raster layer config id. Loading restores the raster spatial service first and the config id
 * second, and falls back to older elements that hold host, port, database name and table name.
 */
using System.Linq;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Layers.Base;
using Obvetor.MapaSTv3.Core.Sources;
using Obvetor.MapaSTv3.Data.Services;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public class DbRasterLayerWrp : RasterLayerWrp
    {
        /// <summary>
        /// Starts with config id -1 and no spatial service; ReadXmlCore later sets the service and
        /// the config id on the source.
        /// </summary>
        public DbRasterLayerWrp()
            : this(-1, null)
        { }
        public DbRasterLayerWrp(int rasterLayerConfigId, IRasterSpatialService rasterSpatialService)
        {
            base.LayerCore = new DbRasterLayer(rasterLayerConfigId, rasterSpatialService);

            // LayerCore has to be assigned first, since the source wraps the ImageSource of that
            // core layer.
            base.RasterSource = new DbRasterSourceWrp((this.LayerCore as DbRasterLayer).ImageSource, this);
        }

        public DbRasterSourceWrp RasterSource
        {
            get
            {
                return base.RasterSource as DbRasterSourceWrp;
            }
            protected set
            {
                base.RasterSource = value;
            }
        }

        public override string GetPermanentName()
        {
            return RasterSource.TableName;
        }
        public override string GetDescription()
        {
            return base.GetDescription() + ", tabela: " + RasterSource.TableName;
        }

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            xmlElement.Add(new XElement("dbConnectionConfigId", RasterSource.RasterSpatialService.DbClient.DbConnectionConfig.Id));
            xmlElement.Add(new XElement("layerConfigId", RasterSource.RasterLayerConfigId));
        }
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            var configIdElement = xmlElement.Element("dbConnectionConfigId");
            if (configIdElement != null)
            {
                var configId = new System.Guid(configIdElement.Value);
                RasterSource.RasterSpatialService = CoreFramework.DataServiceFactory.GetRasterService(configId);
            }
            else // backward compatibility
            {
                var spatialServiceElement = xmlElement.Element("spatialService").Element("dbClient").Element("dbConnectionConfig");

                var ipaddress = spatialServiceElement.Element("ipAddress").Value;
                var port = spatialServiceElement.Element("port").Value;
                var databaseName = spatialServiceElement.Element("databaseName").Value;

                RasterSource.RasterSpatialService = CoreFramework.DataServiceFactory.GetRasterService(ipaddress, port, databaseName);
            }

            // Unlike the feature layer, only layerConfigId is read here, which is the element
            // WriteXmlCore writes.
            var rasterConfigId = xmlElement.Element("layerConfigId");
            if (rasterConfigId != null)
            {
                RasterSource.RasterLayerConfigId = int.Parse(rasterConfigId.Value);
            }
            else // backward compatibility
            {
                // Older files hold only the table name, so the id comes from the first raster
                // layer config of the restored service with that TableName; this is why the
                // service is set first.
                var tableName = xmlElement.Element("tableName").Value;
                var rasterLayerConfigId = RasterSource.RasterSpatialService.GetLayersConfigs(false).Where(item => item.TableName == tableName).FirstOrDefault().ID;

                RasterSource.RasterLayerConfigId = rasterLayerConfigId;
            }
        }
    }
}
