/*
 * Registers the collection of layer templates as a global configuration entry, identified by the
 * LayersTemplates kind and the name layerTemplatesConfig, with storage and item handling inherited
 * from CollectionGlobalConfigEntry.
 */
using Obvetor.MapaSTv3.Core.Configuration.Manager;

namespace Obvetor.MapaSTv3.Core.Configuration.Global
{
    public class LayerTemplatesGlobalConfigEntry : CollectionGlobalConfigEntry<ILayerTemplateConfig>, ILayerTemplatesConfigManager
    {
        /// <summary>
        /// Typ parametrów konfiguracyjnych.
        /// </summary>
        public override GlobalParameterKind PersistKind
        {
            get { return MapaSTv3.Core.Configuration.Manager.GlobalParameterKind.LayersTemplates; }
        }

        /// <summary>
        /// Nazwa parametrów konfiguracyjnych.
        /// </summary>
        public override string PersistName
        {
            get { return "layerTemplatesConfig"; }
        }
    }
}
