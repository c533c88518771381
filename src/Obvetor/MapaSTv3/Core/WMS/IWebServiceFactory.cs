/*
 * Returns a web map service for a URL config, a config id, or a bare URL, and exposes the URL
 * config manager.
 */
using System;

using Obvetor.Geo.Common;
using Obvetor.MapaSTv3.Core.Configuration.Local;
using Obvetor.MapaSTv3.Core.Web;

namespace Obvetor.MapaSTv3.Core.WMS
{
    public interface IWebServiceFactory
    {
        IUrlConfigManager UrlConfigManager { get; }

        IWebMapService GetWebMapService(IWmsUrlConfig wmsUrlConfig);
        IWebMapService GetWebMapService(Guid wmsUrlConfigId);
        IWebMapService GetWebMapService(string url);
    }
}
