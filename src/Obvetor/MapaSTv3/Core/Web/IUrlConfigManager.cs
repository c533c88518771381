using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Web
{
    /// <summary>
    /// Manages the stored map server URL configs.
    /// </summary>
    public interface IUrlConfigManager : IConfigManager<IUrlConfig>
    {
    }
}
