/*
 * Base for raster layers read from a file. The permanent name is the file name without its
 * extension, and the description appends the full path. XML stores the path relative to the
 * workspace layers subdirectory and resolves it back to an absolute path on read. A subclass must
 * assign RasterSource before these members run.
 */
using System.Xml.Linq;
using System.IO;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
  // Groups members common to RasterLayer, that load a source from a file (GdiPlusRasterLayerWrp, GeoTiffRasterLayerWrp, ...).
  public abstract class FileRasterLayerWrp: RasterLayerWrp
  {
    #region Properties

    /// <summary>
    /// Hides the base property and returns null when the base source is not a FileRasterSourceWrp.
    /// </summary>
    public FileRasterSourceWrp RasterSource
    {
      get { return base.RasterSource as FileRasterSourceWrp; }
      protected set { base.RasterSource = value; }
    }

    #endregion

    #region Methods

    #region Public

    public override string GetPermanentName()
    {
      return Path.GetFileNameWithoutExtension(RasterSource.FilePath);
    }

    public override string GetDescription()
    {
      return base.GetDescription() + @", plik: " + RasterSource.FilePath;
    }

    #endregion 

    #region Protected

    protected override void WriteXmlCore(XElement xmlElement)
    {
      base.WriteXmlCore(xmlElement);

      // ReadXmlCore resolves the path against the same configured subdirectory, so a round trip
      // relies on that setting being unchanged at load time.
      string filePath = CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.GetRelativePath(RasterSource.FilePath);
      xmlElement.Add(new XElement("filePath", filePath));
    }

    protected override void ReadXmlCore(XElement xmlElement)
    {
      base.ReadXmlCore(xmlElement);

      // The filePath element is required, because a missing one makes .Value throw.
      string filePath = xmlElement.Element("filePath").Value;
      RasterSource.FilePath = CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.GetAbsolutePath(filePath);
    }

    #endregion

    #endregion
}
}
