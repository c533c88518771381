using Obvetor.MapaSTv3.Core.Configuration.Global;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    /// <summary>
    /// Manages the stored layer templates.
    /// </summary>
    public interface ILayerTemplatesConfigManager : IConfigManager<ILayerTemplateConfig>
    {
    }
}
