using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Core.WMS.Capabilities
{
    /// <summary>
    /// The "HTTP" specifies the connection information about an HTTP request.
    /// </summary>
    public class HttpInfo : BaseInfo
    {
        private GetInfo get;
        private PostInfo post;

        /// <summary>
        /// The "Get" element (deprecated) indicates that the listed HTTP methods (e.g., GET ) are supported.
        /// </summary>
        public GetInfo Get
        {
            get { return get;}
        }

        /// <summary>
        /// The "Post" element (deprecated) indicates that the listed HTTP methods (e.g., POST) are supported.
        /// </summary>
        public PostInfo Post
        {
            get { return post; }
        }

        /// <summary>
        /// Initializes a new instance of the HttpInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        public HttpInfo(DcpTypeInfo parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpInfo class.
        /// </summary>
        /// <param name="parent">
        /// Parent caps info object.
        /// </param>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        public HttpInfo(DcpTypeInfo parent, XElement xmlElement)
            : base(parent, xmlElement)
        {
        }


        /// <summary>
        /// Performs actual XML data serialization.
        /// </summary>
        /// <param name="xmlElement">
        /// Input data XML element.
        /// </param>
        protected override void ReadXmlCore(XElement xmlElement)
        {
            XElement getXml = xmlElement.ElementByName("Get");
            // Get is built even from a null child, giving an empty GetInfo; Post is handled the
            // same way.
            get = new GetInfo(this, getXml);
            XElement postXml = xmlElement.ElementByName("Post");
            post = postXml != null ? new PostInfo(this, postXml) : new PostInfo(this);
        }
    }
}
