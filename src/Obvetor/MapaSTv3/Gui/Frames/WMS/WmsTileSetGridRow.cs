using Obvetor.MapaSTv3.Core.WMS.Capabilities;

namespace Obvetor.MapaSTv3.Gui.Frames.WMS
{
    /// <summary>
    /// One row of a WMS tile set grid: a tile set of the server's capabilities (its name starts as
    /// its layers), its group and whether it is used.
    /// </summary>
    public class WmsTileSetGridRow
    {
        private TileSetInfo tileSetInfo;

        public WmsTileSetGridRow(TileSetInfo tileSetInfo)
        {
            this.tileSetInfo = tileSetInfo;
            this.Name = tileSetInfo.Layers;
        }

        public TileSetInfo TileSetInfo
        {
            get { return tileSetInfo; }
        }

        public string CRS
        {
            get { return tileSetInfo.CRS; }
        }

        public string Format
        {
            get { return tileSetInfo.Format; }
        }

        public string Layers
        {
            get { return tileSetInfo.Layers; }
        }

        public string Name { get; set; }

        public string Group { get; set; }

        public bool Enabled { get; set; }
    }
}
