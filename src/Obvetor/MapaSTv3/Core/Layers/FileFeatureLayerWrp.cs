using System.Xml.Linq;
using System.IO;
using System.Text;
using ThinkGeo.MapSuite.Core;
using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
  // Groups members common to FeatureLayer, that load a source from a file (ShapeFileFeatureLayerWrp, KmlFeatureLayerWrp, AsePlan_2_00_FeatureLayerWrp, ...).
  // Creation of multiple (two to four) inheritance levels with properties, methods, etc. from the same FeatureSource, ZoomLevelSet, EncodingName, Open(), etc,
  // hinders generalization.
  // Accordingly, implementation of a common base abstract class for such classes. 
  public abstract class FileFeatureLayerWrp: RichFeatureLayerWrp
  {
    #region Properties

    /// <summary>
    /// Hides the base property with a typed view; null when the source is not a
    /// FileFeatureSourceWrp.
    /// </summary>
    public FileFeatureSourceWrp FeatureSource
    {
      get { return base.FeatureSource as FileFeatureSourceWrp; }
      protected set { base.FeatureSource = value; }
    }

    

    public abstract Encoding Encoding { get; set; }
    #endregion

    #region Methods

    #region Public

    public override string GetPermanentName()
    {
      return Path.GetFileNameWithoutExtension(FeatureSource.FilePath);
    }

    public override string GetDescription()
    {
      return base.GetDescription() + @", plik: " + FeatureSource.FilePath;
    }

    #endregion 

    #region Protected

    protected override void WriteXmlCore(XElement xmlElement)
    {
      base.WriteXmlCore(xmlElement);

      // The path is stored relative to the workspace layers subdirectory so the workspace can be
      // moved; reading converts it back to absolute.
      string filePath = CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.GetRelativePath(FeatureSource.FilePath);
      xmlElement.Add(new XElement("filePath", filePath));
    }

    protected override void ReadXmlCore(XElement xmlElement)
    {
      base.ReadXmlCore(xmlElement);

      // filePath is required; a missing element makes .Value throw.
      string filePath = xmlElement.Element("filePath").Value;
      FeatureSource.FilePath = CoreFramework.UserConfig.WorkspacePathEntry.Config.LayersSubdirectory.GetAbsolutePath(filePath);
    }

    #endregion

    #endregion
  }  
}
