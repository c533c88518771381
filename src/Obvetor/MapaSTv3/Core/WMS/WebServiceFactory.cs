/*
 * Creates a WebMapService for a URL configuration that is found by id, given directly, or found by
 * URL through the stored IUrlConfigManager. Each call returns a new service with its own
 * capabilities cache.
 */
using System;
using System.Linq;

using Obvetor.MapaSTv3.Core.Web;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public class WebServiceFactory : IWebServiceFactory
    {
        #region --- Class fields ---

        private IUrlConfigManager urlConfigManager;

        #endregion

        #region --- Constructors ---

        public WebServiceFactory(IUrlConfigManager urlConfigManager)
        {
            this.urlConfigManager = urlConfigManager;
        }

        #endregion

        #region --- Public properties ---

        public IUrlConfigManager UrlConfigManager
        {
            get
            {
                return this.urlConfigManager;
            }
        }

        #endregion

        #region --- Public Methods ---

        public IWebMapService GetWebMapService(Guid urlConfigId)
        {
            // The as cast yields null when the id resolves to a non-WMS config, and the service is
            // then created with a null UrlConfig.
            IWmsUrlConfig urlConfig = this.urlConfigManager.GetConfigById(urlConfigId) as IWmsUrlConfig;
            return this.GetWebMapService(urlConfig);
        }

        public IWebMapService GetWebMapService(IWmsUrlConfig urlConfig)
        {
            return new WebMapService(urlConfig);
        }

        public IWebMapService GetWebMapService(string url)
        {
            // Takes the first config whose Url equals url exactly (ordinal comparison). No match,
            // or a non-WMS match, gives a service with a null UrlConfig.
            IWmsUrlConfig iwuc = UrlConfigManager.Configs.Where(item => item.Url == url).FirstOrDefault() as IWmsUrlConfig;
            return GetWebMapService(iwuc);
        }

        #endregion
    }
}
