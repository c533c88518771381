/*
 * Adapts a layer manager entry into a grid row whose properties read through to the entry's layer
 * configuration. Visible also writes back, so toggling it in the grid changes the configuration
 * itself.
 */
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.Manager;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    public class DbLayerManagerGridRow
    {
        private DbLayerManagerEntry managerEntry;

        public DbLayerManagerGridRow(DbLayerManagerEntry managerEntry)
        {
            this.managerEntry = managerEntry;
        }

        public DbLayerManagerEntry ManagerEntry
        {
            get { return managerEntry; }
        }

        public bool Visible
        {
            get { return managerEntry.LayerConfig.IsVisible; }
            set { managerEntry.LayerConfig.IsVisible = value; }
        }

        public string LayerKind
        {
            // Reports the vector label for DbFeatureLayerConfig and the raster label for any other
            // configuration type.
            get { return managerEntry.LayerConfig is DbFeatureLayerConfig ? "Wektorowa" : "Rastrowa"; }
        }

        public string LayerName
        {
            get { return managerEntry.LayerConfig.Name; }
        }

        public string TableName
        {
            get { return managerEntry.LayerConfig.TableName; }
        }

        public string IdColumnName
        {
            get { return managerEntry.LayerConfig.IdColumnName; }
        }

        public string SpatialColumnName
        {
            get { return managerEntry.LayerConfig.SpatialColumnName; }
        }
    }
}
