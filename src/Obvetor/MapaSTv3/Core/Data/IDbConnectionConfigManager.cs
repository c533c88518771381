using Obvetor.MapaSTv3.Core.Configuration.Manager;
using Obvetor.MapaSTv3.Data;

namespace Obvetor.MapaSTv3.Core.Data
{
    /// <summary>
    /// Manages the stored database connection configs.
    /// </summary>
    public interface IDbConnectionConfigManager : IConfigManager<IDbConnectionConfig>
    {
    }
}
