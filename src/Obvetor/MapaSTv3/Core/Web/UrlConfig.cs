using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obvetor.MapaSTv3.Core.Configuration;

namespace Obvetor.MapaSTv3.Core.Web
{
    /// <summary>
    /// A named server address with extra query parameters that every request to it carries.
    /// </summary>
    public class UrlConfig : Config, IUrlConfig
    {
        #region Fields

        private string name;
        private string url;
        private List<string> auxParams = new List<string>();

        #endregion

        #region Constructors

        public UrlConfig()
        {
        }

        public UrlConfig(Guid id, string name, string url)
            : base(id)
        {
            this.name = name;
            this.url = url;
        }

        #endregion

        #region Properties

        public override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(url); }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public List<string> AuxParams
        {
            get { return auxParams; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The URL with the caller's parameters and then AuxParams appended, duplicates removed.
        /// </summary>
        public string GetUrl(params string[] urlParams)
        {
            IEnumerable<string> parameters = (urlParams ?? new string[0]).Union(auxParams);
            return parameters.Any() ? AppendUrlParams(url, parameters) : url;
        }

        /// <summary>
        /// Appends the parameters to the query part, starting it with '?' when the URL has none.
        /// </summary>
        protected static string AppendUrlParams(string url, IEnumerable<string> urlParams)
        {
            string query = string.Join("&", urlParams.Where(item => !string.IsNullOrEmpty(item)));
            if (query.Length == 0)
                return url;
            if (!url.Contains("?"))
                return url + "?" + query;
            return url.EndsWith("?") || url.EndsWith("&") ? url + query : url + "&" + query;
        }

        public override IConfig CloneDeep()
        {
            UrlConfig clone = (UrlConfig)base.CloneDeep();
            clone.auxParams = new List<string>(auxParams);
            return clone;
        }

        public override void WriteXml(XElement xmlElement)
        {
            base.WriteXml(xmlElement);
            xmlElement.Add(new XElement("name", name));
            xmlElement.Add(new XElement("url", url));
            xmlElement.Add(new XElement("auxParams", auxParams.Select(item => new XElement("param", item))));
        }

        public override void ReadXml(XElement xmlElement)
        {
            base.ReadXml(xmlElement);
            XElement nameXE = xmlElement.Element("name");
            if (nameXE != null)
                name = nameXE.Value;
            XElement urlXE = xmlElement.Element("url");
            if (urlXE != null)
                url = urlXE.Value;
            auxParams.Clear();
            XElement auxParamsXE = xmlElement.Element("auxParams");
            if (auxParamsXE != null)
                auxParams.AddRange(auxParamsXE.Elements("param").Select(item => item.Value));
        }

        #endregion
    }
}
