using System.Net;
using System.IO;
using System.Xml.Linq;

using Obvetor.Geo.Common.Helpers;
using System;

namespace Obvetor.MapaSTv3.Core.WMS.Common
{
    /// <summary>
    /// Base class for WMS operation results.
    /// </summary>
    public abstract class WmsMethodResult: IDisposable
    {
        string expectedDataFormat;
        bool isDisposed;
        /// <summary>
        /// Name of the format, which is expected to be contained in a response 
        /// of a request of a WMS operation, eg. "image", "xml".
        /// </summary>
        public string ExpectedDataFormat
        {
            get { return this.expectedDataFormat; }
        }

        /// <summary>
        ///  Indicates whether current object has been dispoded.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

        /// <summary>
        /// Initializes a new instance of the WmsMethodResult class.
        /// </summary>
        public WmsMethodResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the WmsMethodResult class.
        /// </summary>
        /// <param name="response">
        /// HTTP response from WMS service.
        /// </param>
        /// <param name="expectedDataFormat">
        /// Expected data format (MIME type), eg. 'text/xml'.
        /// </param>
        /// <param name="requestUrl">
        /// URL request, eg. for error reporting.
        /// </param>
        public WmsMethodResult(HttpWebResponse response, string expectedDataFormat,
            string requestUrl)
        {
            this.expectedDataFormat = expectedDataFormat;

            // jeżeli nie zwrócono nic, to i tak trzeba ustawić expectedDataFormat, więc
            // jeżeli response == null, wtedy nic nie rób.
            if (response != null)
                Load(response, requestUrl);
        }

        /// <summary>
        /// Loads input data from the response method result from the response.
        /// </summary>
        /// <param name="response">
        /// Operation result response.
        /// </param>
        /// <param name="requestUrl">
        /// URL request, eg. for error reporting.
        /// </param>
        public void Load(HttpWebResponse response, string requestUrl)
        {
            // response.ContentType, w XML:
            // image/tiff; charset=iso-8859-1
            // text/xml; charset=iso-8859-1

            string exceptionText = null;

            // The whole body is buffered into memory so it can be read twice: once to look for a
            // service exception and again by LoadCore or the error message.
            using (Stream responseStream = response.GetResponseStream())
            using (MemoryStream responseMemoryStream = responseStream.ToMemoryStream())
            {
                // sprawdzanie, czy zwrócono wyjątek

                if (IsExceptionResponse(responseMemoryStream, 
                    response.ContentType, requestUrl, out exceptionText))
                    throw new WmsResponseException(exceptionText);

                // przetwarzanie odpowiedzi

                if (expectedDataFormat.Contains(response.ContentType) ||
                    response.ContentType.Contains(expectedDataFormat))
                    LoadCore(responseMemoryStream);
                else
                {
                    // The message embeds the full response body, so the caller sees what the
                    // server sent instead of the expected format.
                    string s = string.Format("Format danych zwróconych przez serwer jest niewłaściwy!" +
                        "{0}Format zwróconych danych: '{1}', oczekiwany format danych: '{2}'." +
                        "{0}Żądanie: {3}" +
                        "{0}Odpowiedź:{0}{4}", Environment.NewLine, response.ContentType, expectedDataFormat, requestUrl,
                        new StreamReader(responseMemoryStream).ReadToEnd());
                    // Raised for any reply whose content type matches the expected format in
                    // neither direction.
                    throw new WmsResponseException(s);
                }
            }
        }

        /// <summary>
        /// Performs actual loading from the reponse.
        /// </summary>
        /// <param name="responseStream">
        /// Stream from the web response.
        /// </param>
        protected abstract void LoadCore(Stream responseStream);

        /// <summary>
        /// Checks if the response is an exception.
        /// </summary>
        /// <param name="responseStream">
        /// Response stream..
        /// </param>
        /// <param name="contentType">
        /// Response content type.
        /// </param>
        /// <param name="requestUrl">
        /// Request URL.
        /// </param>
        /// <param name="exceptionText">
        /// Constructed exception text.
        /// </param>
        /// <returns>
        /// 'true' if the response is an exception; otherwise 'false'.
        /// </returns>
        private bool IsExceptionResponse(Stream responseStream,
            string contentType, string requestUrl, out string exceptionText)
        {
            // Only XML replies are inspected for service exceptions; an image reply skips straight
            // to the format check.
            if (contentType.Contains("xml"))
            {
                // A reply labelled as XML that does not parse fails here, before the format check
                // runs.
                XDocument xmlDocument = XmlSerializationHelper.LoadDocument(responseStream);
                // Rewinds the stream after parsing so LoadCore or the error message reads the body
                // from the start.
                responseStream.Seek(0, SeekOrigin.Begin);

                // Only a direct child of the root is looked for, so an exception nested deeper is
                // not reported here.
                XElement serviceExceptionXml = GetExceptionElement(xmlDocument);
                if (serviceExceptionXml != null)
                {
                    exceptionText = "Serwer WMS zwrócił błąd przetwarzania!" +
                        Environment.NewLine + "Żądanie: " + requestUrl + Environment.NewLine;

                    // The code attribute is optional; without it the message carries only the
                    // exception text.
                    if (serviceExceptionXml.Attribute("code") != null)
                        exceptionText += "Kod: " +
                            serviceExceptionXml.Attribute("code").Value + Environment.NewLine;

                    // Value concatenates all descendant text of the element.
                    exceptionText += "Komunikat: " + serviceExceptionXml.Value;
                    return true;
                }
            }

            exceptionText = null;
            return false;
        }

        private XElement GetExceptionElement(XDocument xmlDocument)
        {
            // The root's namespace is reused so the lookup matches both un-namespaced and
            // namespaced exception reports.
            XNamespace ns = xmlDocument.Root.Name.Namespace;

            XElement serviceExceptionXml =
                xmlDocument.Root.Element(XName.Get("ServiceException", ns.NamespaceName));

            // "ServiceException" is tried first, then "Exception"; whichever is found first is
            // used.
            if (serviceExceptionXml == null)
                serviceExceptionXml =
                    xmlDocument.Root.Element(XName.Get("Exception", ns.NamespaceName));

            return serviceExceptionXml;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // Repeated calls do nothing after the first.
            if (!isDisposed)
            {
                try
                {
                    DisposeCore();
                }
                finally
                {
                    // Set in finally so a throwing DisposeCore still marks the object disposed and
                    // is not retried.
                    isDisposed = true;
                }
            }
        }

        /// <summary>
        /// Performs acual disposal.
        /// </summary>
        protected virtual void DisposeCore()
        {
        }
    }
}
