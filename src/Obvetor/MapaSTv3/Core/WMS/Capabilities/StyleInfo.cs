/*
 * Models one Style of a layer. ReadXmlCore reads its name, optional title and abstract, and wraps
 * every LegendURL child in a LegendUrlInfo. It also reads at most one StyleSheetURL and one
 * StyleURL. If either of those elements is missing, an empty object is created instead, so
 * StyleSheetURL and StyleURL are not null after a read.
 */
using Obvetor.Geo.Common.Helpers;
using Obvetor.MapaSTv3.Core.WMS.Common;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    public class StyleInfo : BaseInfo
    {
        #region Fields
     
        private string name;
        private string title;
        private string summary;
        private List<LegendUrlInfo> legendURLs = new List<LegendUrlInfo>();
        private StyleSheetUrlInfo styleSheetURL = null;
        private StyleUrlInfo styleURL = null;

        #endregion

        #region Constructors

        public StyleInfo(LayerInfo parent) : base(parent) { }
        public StyleInfo(LayerInfo parent, XElement xmlElement) : base(parent, xmlElement) { }

        #endregion

        #region Properties

        public string Name => name;
        public string Title => title;
        public string Summary => summary;
        /// <summary>
        /// Unlike the collections on LayerInfo, this returns the list itself, so callers can add or
        /// remove legends.
        /// </summary>
        public List<LegendUrlInfo> LegendURLs => legendURLs;
        public StyleSheetUrlInfo StyleSheetURL => styleSheetURL;
        public StyleUrlInfo StyleURL => styleURL;

        #endregion

        #region Methodss

        protected override void ReadXmlCore(XElement xmlElement)
        {
            // Name is read without a presence check, while Title and Abstract fall back to null
            // when missing.
            name = xmlElement.ElementByName("Name").Value;
            var xtitle = xmlElement.ElementByName("Title");
            title = xtitle != null ? xtitle.Value : null;
            // Reads the element named Abstract, as LayerInfo and ServiceInfo do, into Summary.
            var xs = xmlElement.ElementByName("Abstract");
            summary = xs != null ? xs.Value : null;

            // Cleared first so that rereading replaces the legends instead of adding to them.
            legendURLs.Clear();
            foreach (var item in xmlElement.ElementsByName("LegendURL"))
                legendURLs.Add(new LegendUrlInfo(this, item));

            var xssu = xmlElement.ElementByName("StyleSheetURL");
            styleSheetURL = xssu != null ? new StyleSheetUrlInfo(this, xssu) : new StyleSheetUrlInfo(this);

            var xsu = xmlElement.ElementByName("StyleURL");
            styleURL = xsu != null ? new StyleUrlInfo(this, xsu) : new StyleUrlInfo(this);

        }

        #endregion
    }
}
