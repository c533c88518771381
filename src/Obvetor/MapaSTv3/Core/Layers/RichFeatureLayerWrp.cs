/*
 * Adds the feature source's geocodable flag and its name and left and right from and to column
 * names to the XML the base layer writes and reads. FeatureSource is narrowed to
 * RichFeatureSourceWrp by an as-cast, so a derived class must assign a source of that type before
 * serialization, or both methods throw on null.
 */
using System.Xml.Linq;
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.Sources;

namespace Obvetor.MapaSTv3.Core.Layers
{
    public abstract class RichFeatureLayerWrp : FeatureLayerWrp
    {
        #region Constructors

        public RichFeatureLayerWrp()
        {
        }

        #endregion Constructors

        #region Properties

        public new RichFeatureSourceWrp FeatureSource
        {
            get { return base.FeatureSource as RichFeatureSourceWrp; }
            protected set { base.FeatureSource = value; }
        }

        #endregion Properties

        #region Methods

        protected override void WriteXmlCore(XElement xmlElement)
        {
            base.WriteXmlCore(xmlElement);

            xmlElement.Add(new XElement("isGeocodable", ConvertHelper.ToString(FeatureSource.IsGeocodable, true)));
            xmlElement.Add(new XElement("nameColumn", FeatureSource.NameColumn));
            xmlElement.Add(new XElement("leftFromColumn", FeatureSource.LeftFromColumn));
            xmlElement.Add(new XElement("leftToColumn", FeatureSource.LeftToColumn));
            xmlElement.Add(new XElement("rightFromColumn", FeatureSource.RightFromColumn));
            xmlElement.Add(new XElement("rightToColumn", FeatureSource.RightToColumn));
        }

        /// <summary>
        /// All six elements are required. A missing one throws on .Value, LayerWrp.ReadXml logs it,
        /// and the settings after it keep their old values.
        /// </summary>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            base.ReadXmlCore(xmlElement);

            FeatureSource.IsGeocodable = ConvertHelper.ToBool(xmlElement.Element("isGeocodable").Value);
            FeatureSource.NameColumn = xmlElement.Element("nameColumn").Value;
            FeatureSource.LeftFromColumn = xmlElement.Element("leftFromColumn").Value;
            FeatureSource.LeftToColumn = xmlElement.Element("leftToColumn").Value;
            FeatureSource.RightFromColumn = xmlElement.Element("rightFromColumn").Value;
            FeatureSource.RightToColumn = xmlElement.Element("rightToColumn").Value;
        }

        #endregion Methods
    }
}
