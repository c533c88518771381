/*
 * Request holds one request: the target client and device, a timeout, the body as XML text with
 * its namespace and root element name, a status, audit fields and an optional version.
 * RequestBodyXML parses RequestBody on first read and caches the document. XmlSerializer skips
 * that property, so only the text form is serialized.
 */
using System;
using System.Xml;

namespace Obvetor.AVLUniversal.DataModel.RequestModel
{
    public class Request : BaseEntity
    {
        private long? clientId;
        public long? ClientId
        {
            get
            {
                return clientId;
            }
            set
            {
                clientId = value;
            }
        }

        private long deviceId;
        public long DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        /// <summary>
        /// Defaults to 900 when not set.
        /// </summary>
        private int timeout = 900;
        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        private string requestNamespace;
        public string RequestNamespace
        {
            get
            {
                return requestNamespace;
            }
            set
            {
                requestNamespace = value;
            }
        }

        private string requestRootElement;
        public string RequestRootElement
        {
            get
            {
                return requestRootElement;
            }
            set
            {
                requestRootElement = value;
            }
        }

        /// <summary>
        /// Starts empty rather than null; while it is empty, RequestBodyXML returns null.
        /// </summary>
        private string requestBody = string.Empty;
        public string RequestBody
        {
            get
            {
                return requestBody;
            }
            set
            {
                requestBody = value;
            }
        }

        /// <summary>
        /// Not initialized, so a new request has status New, the enum's zero value.
        /// </summary>
        private RequestStatusKind requestStatus;
        public RequestStatusKind RequestStatus
        {
            get
            {
                return requestStatus;
            }  set
            {
                requestStatus = value;
            }
        }

        private long creatorAndModifierId;
        public long CreatorAndModifierId
        {
            get
            {
                return creatorAndModifierId;
            }
            set
            {
                creatorAndModifierId = value;
            }
        }

        private int? owner;
        public int? Owner
        {
            get
            { return this.owner; }
            set
            { this.owner = value; }
        }

        private long? version;
        public long? Version
        {
            get
            { return this.version; }
            set
            { this.version = value;  }
        }

        private DateTime? created;
        public DateTime? Created
        {
            get
            { return created; }
            set
            { created = value; }
        }

        private DateTime? modified;
        public DateTime? Modified
        {
            get
            { return modified; }
            set
            { modified = value; }
        }

        /// <summary>
        /// Cache behind RequestBodyXML, filled by the first successful parse or by the setter.
        /// </summary>
        private System.Xml.XmlDocument requestBodyXML;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Xml.XmlDocument RequestBodyXML
        {
            get {
                // An empty or null body always wins: the cache is dropped and null is returned,
                // even if a document was assigned through the setter. For example, setting
                // RequestBodyXML to a document while RequestBody is "" still reads back null.
                if (string.IsNullOrEmpty(requestBody)) {
                    requestBodyXML = null;
                } else  if (requestBodyXML == null) {
                    try
                    {
                        requestBodyXML = new XmlDocument();

                        requestBodyXML.LoadXml(requestBody);
                    }
                    catch
                    {
                        // Clearing the partly built document on malformed XML keeps a failed parse
                        // out of the cache. Each later read parses again and yields null until the
                        // body is valid XML.
                        requestBodyXML = null;
                    }
                }
                return this.requestBodyXML;
            }
            set
            {
                this.requestBodyXML = value;
            }
        }

        
    }


}
