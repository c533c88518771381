using Obvetor.MapaSTv3.Data.Services;

namespace Obvetor.MapaSTv3.Data.Manager
{
    /// <summary>
    /// One database layer in the database layers manager: its config, the service that stores it
    /// and, for a layer not yet in the database, the generator that builds its table from a map
    /// layer. Saving creates, updates or deletes the layer by the config's state.
    /// </summary>
    public abstract class DbLayerManagerEntry
    {
        protected DbLayerManagerEntry(DbLayerConfig layerConfig, ISpatialService spatialService, DbLayerGenerator generator)
        {
            LayerConfig = layerConfig;
            SpatialService = spatialService;
            Generator = generator;
        }

        public DbLayerConfig LayerConfig { get; private set; }

        public ISpatialService SpatialService { get; private set; }

        public DbLayerGenerator Generator { get; private set; }

        /// <summary>
        /// A config flagged for removal is deleted (when it is in the database), a config without an
        /// ID (negative) is created from the generator, a modified one is updated.
        /// </summary>
        public void Save()
        {
            if (LayerConfig.RemoveFlag)
            {
                if (LayerConfig.ID >= 0)
                    DeleteLayer();
            }
            else if (LayerConfig.ID < 0)
            {
                CreateLayer();
            }
            else if (LayerConfig.Modified)
            {
                UpdateLayer();
            }
        }

        protected abstract void CreateLayer();

        protected abstract void UpdateLayer();

        protected abstract void DeleteLayer();
    }
}
