/*
 * Wraps a GetFeatureInfo response. The stream is parsed as XML, and each direct child of the root
 * becomes one WmsFeature, kept in document order in Features. The parameterless constructor leaves
 * Features empty until ReadXml is called.
 */
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

using Obvetor.Geo.Common.Serialization;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    /// <summary>
    /// Encapsulates the result of "GetFeatureInfo" method.
    /// </summary>
    public class WmsFeatureInfoResult : WmsMethodResult, IXmlReadable
    {
        private List<WmsFeature> features = new List<WmsFeature>();

        #region --- Constructors ---

        public WmsFeatureInfoResult()
        {
        }

        public WmsFeatureInfoResult(HttpWebResponse response, string expectedDataFormat, string requestUrl) : base(response, expectedDataFormat, requestUrl)
        {
        }

        #endregion

        #region --- Public properties ---

        public List<WmsFeature> Features
        {
            get
            {
                return this.features;
            }
        }

        #endregion

        #region --- WmsMethodResult overrides ---

        /// <summary>
        /// The whole document is loaded before the reader and the stream are closed, so ReadXml
        /// works on a complete tree. The stream cannot be read again after this method.
        /// </summary>
        protected override void LoadCore(Stream responseStream)
        {
            XmlReader xmlR = XmlReader.Create(responseStream);
            XDocument xDoc = XDocument.Load(xmlR);
            ReadXml(xDoc.Root);
            xmlR.Close();
            responseStream.Close();
            responseStream.Dispose();
        }

        #endregion

        #region --- IXmlSerializable implementation ---

        public virtual void ReadXml(XElement xmlElement)
        {
            // Clearing first makes a repeated read replace the list. Every child element, whatever
            // its name, produces a WmsFeature, and that feature's ReadXml determines whether the
            // element is accepted.
            features.Clear();
            foreach (XElement featureXmlElement in xmlElement.Elements())
            {
                WmsFeature feature = new WmsFeature();
                feature.ReadXml(featureXmlElement);
                features.Add(feature);
            }
        }

        #endregion
    }
}
