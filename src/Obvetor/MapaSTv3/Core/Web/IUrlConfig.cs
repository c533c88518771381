/*
 * A named URL configuration that can be written to XML and deep-cloned. AuxParams is a get-only
 * list that is filled in place.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core.Web
{
    public interface IUrlConfig : IConfig, ICloneableDeep<IConfig>, IXmlSerializable
    {
        string Name { get; set; }
        string Url { get; set; }

        List<string> AuxParams { get; }

        string GetUrl(params string[] urlParams);
    }
}
