/*
 * Frame state for the database layer manager that adds the name of a connection configuration to
 * GeoFrameState.
 */
namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    public class DbLayerManagerFrameState
        : Common.GeoFrameState
    {
        private string dbConnectionConfigName;

        public string DbConnectionConfigName
        {
            get { return dbConnectionConfigName; }
            set { dbConnectionConfigName = value; }
        }
    }
}
