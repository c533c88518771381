/*
 * Round-trips the AVL Universal request models through XmlSerializer. A TextDataRequest is
 * serialized, loaded into an XmlDocument, and its root element is carried as the Any of a
 * BaseRequest inside AVLUData. Both layers are then read back and compared. A second test checks
 * that Request.RequestBodyXML follows changes to RequestBody and yields null for empty or
 * malformed text.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Obvetor.AVLUniversal.DataModel.RequestModel;
using Obvetor.AVLUniversal.XsdModel.Requests;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class AvlUniversalTests
    {
        /// <summary>
        /// A new XmlSerializer is built for type T on each call, and the XML text is written
        /// through a StringWriter.
        /// </summary>
        static string Serialize<T>(T value)
        {
            using (StringWriter w = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(w, value);
                return w.ToString();
            }
        }

        static T Deserialize<T>(string xml)
        {
            using (StringReader r = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(r);
        }

        [Fact]
        public void TextRequest_RoundTripsInsideTheRequestList()
        {
            TextDataRequest text = new TextDataRequest
            {
                RequestTime = new DateTime(2026, 3, 5, 10, 20, 30),
                TextTitle = "Alarm",
                TextValue = "Wyjazd do zdarzenia",
                TextPriority = TextPriorityType.HIGH,
                TextDestination = TextDestinationType.DISPLAYandPRINTER,
                Dev_swd_id = "42"
            };
            XmlDocument body = new XmlDocument();
            // LoadXml parses the serialized text so its root element can be placed in the Any
            // slot.
            body.LoadXml(Serialize(text));
            AVLUData list = new AVLUData
            {
                Request = new[] { new BaseRequest { RequestID = "7", RequestTime = text.RequestTime, AckURI = "http://127.0.0.1/ack", Any = body.DocumentElement } }
            };

            // The whole list goes through one serialize and deserialize cycle, with the text
            // request riding inside it as a raw element.
            AVLUData back = Deserialize<AVLUData>(Serialize(list));

            BaseRequest request = Assert.Single(back.Request);
            Assert.Equal("7", request.RequestID);
            Assert.Equal("http://127.0.0.1/ack", request.AckURI);
            Assert.Equal(text.RequestTime, request.RequestTime);
            // OuterXml gives back the inner element's text, which is deserialized on its own as a
            // TextDataRequest.
            TextDataRequest textBack = Deserialize<TextDataRequest>(request.Any.OuterXml);
            Assert.Equal("Wyjazd do zdarzenia", textBack.TextValue);
            Assert.Equal(TextPriorityType.HIGH, textBack.TextPriority);
            Assert.Equal(TextDestinationType.DISPLAYandPRINTER, textBack.TextDestination);
            Assert.Equal("42", textBack.Dev_swd_id);
        }

        [Fact]
        public void RequestBodyXml_FollowsTheBodyAndMalformedGivesNull()
        {
            Request request = new Request();
            // A new Request has no body, so there is nothing to parse.
            Assert.Null(request.RequestBodyXML);

            request.RequestBody = "<a><b/></a>";
            Assert.Equal("a", request.RequestBodyXML.DocumentElement.Name);
            // Setting an empty body after a valid one must clear the parsed document rather than
            // keep the old one. The sequence is repeated to show that parsing resumes after a
            // clear.
            request.RequestBody = string.Empty;
            Assert.Null(request.RequestBodyXML);
            request.RequestBody = "<c/>";
            Assert.Equal("c", request.RequestBodyXML.DocumentElement.Name);
            request.RequestBody = string.Empty;
            Assert.Null(request.RequestBodyXML);
            request.RequestBody = "<broken";
            // Unparseable text yields null instead of throwing.
            Assert.Null(request.RequestBodyXML);
        }
    }
}
