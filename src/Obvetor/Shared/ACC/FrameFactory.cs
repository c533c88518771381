/*
 * Builds outgoing protocol frames and turns incoming raw buffers back into typed frame objects.
 * Each builder fills a frame header (command class, command number, a four-character preamble,
 * recipient and sender address bytes) and a body. It then sets Header.Length last, either from a
 * fixed body size or as 20 plus the byte count of the body text in the frame's encoding. XML
 * bodies come from a caller's XmlDocument, from a document built with DOM calls, or from a string
 * assembled with StringBuilder and re-parsed by LoadXml, and these documents pass through
 * SetTextFromXML before being counted. Overloads taking RodzajAdresu turn each enum into a
 * two-byte Int16 array and then delegate to, or repeat, the byte[] logic. On the receive side
 * IsListenFrame screens a buffer by its class byte, and CreateFrame parses the header and
 * dispatches to the matching frame type's buffer constructor.
 */
namespace Obvetor.Shared.ACC {
    using System;
    using System.Text;
    using System.Security;
    using System.Xml;
    using System.Collections.Generic;

    using Obvetor.Shared.ACC.Frames;

    /// <summary>
    /// Has no fields, so each result depends only on the arguments, plus the clock for log frames.
    /// Every builder allocates a new frame and returns it without keeping a reference to it.
    /// </summary>
    public static class FrameFactory
    {

        /// <summary>
        /// Wraps a document the caller has already built, without checking its root or elements.
        /// The four header assignments are independent of the body, so the only order that matters
        /// is SetTextFromXML first, then the two counts.
        /// </summary>
        public static FrameActe CreateFrameActe(CmdNoActe cmdActe, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            // The frame starts with its own defaults. Enc is not assigned here, so the body is
            // counted in whatever encoding FrameActe starts with.
            FrameActe frm = new FrameActe();
            frm.Header.CmdClass = CmdClass.ccActe;
            // The enum is narrowed to a byte for the header. An underlying value above 255 would
            // keep only its low eight bits, since the cast is unchecked by default.
            frm.Header.CmdNo = (byte)cmdActe;
            // A fresh array is made for each frame, so no two frames built here share one preamble
            // array. Most builders in this class write the same four characters.
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // Address arrays are passed through as given, so their length and byte order are
            // whatever the caller produced. The RodzajAdresu overloads, by contrast, always make
            // two bytes.
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // Treść ramki

            frm.SetTextFromXML(xml);            
            // TextLength is the byte count of the serialized XML in the frame's own encoding.
            // Header.Length adds the 20-byte header, so a 100-byte text gives 120. Both must be
            // computed after SetTextFromXML, and in the same encoding the frame will write.
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            // GetByteCount runs again instead of reusing TextLength. Both give the same number
            // because neither Text nor Enc changes between the two lines.
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds the Acte document itself from optional counters. Each non-null argument becomes
        /// one child element, in the fixed order AlarmId, Total, Delivered, UAnswer1, UAnswer2,
        /// UAnswer3. For alarmId 5, delivered 3 and the rest null, the document is
        /// &lt;Acte_Frame&gt;&lt;AlarmId&gt;5&lt;/AlarmId&gt;&lt;Delivered&gt;3&lt;/Delivered&gt;&lt;/Acte_Frame&gt;.
        /// With every argument null it is a bare root element.
        /// </summary>
        public static FrameActe CreateFrameActe(CmdNoActe cmdActe, byte[] recepientAddress, byte[] senderAddress, Int32? alarmId, Int32? total, Int32? delivered, Int32? uanswer1, Int32? uanswer2, Int32? uanswer3) {
            // From here to the preamble, the header set-up is the same as in the XmlDocument
            // overload.
            FrameActe frm = new FrameActe();
            frm.Header.CmdClass = CmdClass.ccActe;
            frm.Header.CmdNo = (byte)cmdActe;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // Treść ramki
            XmlDocument xml = new XmlDocument();

            // The receiver locates fields by the root name Acte_Frame and the child element names
            // below.
            XmlElement actFrameE = xml.CreateElement("Acte_Frame");
            // The root must be attached before any child is added to it. An XmlDocument accepts
            // only one root element, so every field goes under this one.
            xml.AppendChild(actFrameE);

            if (alarmId != null) {
                // Each element is created by the document that will own it, since a node from
                // another XmlDocument could not be appended here.
                XmlElement alarmIdE = xml.CreateElement("AlarmId");
                // The ternary is always true inside the if. Absent values are left out entirely
                // rather than sent as empty elements.
                XmlText alarmIdET = xml.CreateTextNode((alarmId != null) ? alarmId.Value.ToString() : null);
                // Appending the empty element first and its text second gives the same tree as the
                // reverse order. Only the order of the AppendChild calls on the root fixes the
                // element order.
                actFrameE.AppendChild(alarmIdE);
                alarmIdE.AppendChild(alarmIdET);
            }
            // Total follows the same rule as AlarmId: an int formatted with ToString, left out
            // when null, and sent as 0 when zero.
            if (total != null) {
                XmlElement totalE = xml.CreateElement("Total");
                XmlText totalT = xml.CreateTextNode((total != null) ? total.Value.ToString() : null);
                actFrameE.AppendChild(totalE);
                totalE.AppendChild(totalT);
            }
            // Because each field is tested on its own, any subset of the six can be sent, and a
            // receiver has to treat every element as optional.
            if (delivered != null) {
                XmlElement deliveredE = xml.CreateElement("Delivered");
                XmlText deliveredT = xml.CreateTextNode((delivered != null) ? delivered.Value.ToString() : null);
                actFrameE.AppendChild(deliveredE);
                deliveredE.AppendChild(deliveredT);
            }
            // The three UAnswer fields are handled one by one in the same way, with names that
            // differ only in the trailing digit.
            if (uanswer1 != null) {
                XmlElement uanswer1E = xml.CreateElement("UAnswer1");
                XmlText uanswer1T = xml.CreateTextNode((uanswer1 != null) ? uanswer1.Value.ToString() : null);
                actFrameE.AppendChild(uanswer1E);
                uanswer1E.AppendChild(uanswer1T);
            }
            if (uanswer2 != null) {
                XmlElement uanswer2E = xml.CreateElement("UAnswer2");
                XmlText uanswer2T = xml.CreateTextNode((uanswer2 != null) ? uanswer2.Value.ToString() : null);
                actFrameE.AppendChild(uanswer2E);
                uanswer2E.AppendChild(uanswer2T);
            }
            if (uanswer3 != null) {
                XmlElement uanswer3E = xml.CreateElement("UAnswer3");
                XmlText uanswer3T = xml.CreateTextNode((uanswer3 != null) ? uanswer3.Value.ToString() : null);
                actFrameE.AppendChild(uanswer3E);
                uanswer3E.AppendChild(uanswer3T);
            }

            // From here on the steps of the XmlDocument overload are repeated: the built document
            // is copied into Text and then counted.
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds a reply to inFrame: it keeps the sender IDs and address of the incoming frame and
        /// clears the recipient IDs. Command number 2 and addresses 100 and 71 are fixed, so the
        /// reply always goes the same route whatever inFrame's header held.
        /// </summary>
        public static FrameDSP CreateFrameDSP(FrameDSP inFrame, int response, int error = 0, byte cardNo = 0, Int16 userNo = 0) {
            // FrameDSP is not XML-based, so its size comes from TotalFrameSize rather than from a
            // text byte count.
            FrameDSP frm = new FrameDSP();
            // SetDefault runs first so that every explicit assignment below overrides it.
            // Preambula is not set in this method, so its value comes from SetDefault or from the
            // frame's own defaults.
            frm.Header.SetDefault();
            frm.Header.CmdClass = CmdClass.ccDSP;
            // The command number is written as a literal here, not taken from an enum as in most
            // other builders.
            frm.Header.CmdNo = 2;
            // Addresses are two-byte Int16 values in machine byte order from BitConverter, the
            // same form the RodzajAdresu overloads produce.
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)100);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)71);
            // Address and addrLength are copied as a pair from inFrame, not recomputed, so the
            // reply's address length is right only if it was right in inFrame.
            frm.Address = inFrame.Address;
            frm.addrLength = inFrame.addrLength;
            // The sender ID and product number are copied from the incoming frame. The recipient
            // pair below is zeroed rather than swapped with them.
            frm.sndrID = inFrame.sndrID;
            frm.sndrPROD = inFrame.sndrPROD;
            frm.rcpntID = 0;
            frm.rcpntPROD = 0;
            // Resp is the caller's result code. error, cardNo and userNo fall back to 0 when their
            // optional parameters are omitted.
            frm.Resp = response;
            frm.Err = error;
            frm.cardNo = cardNo;
            frm.userNo = userNo;
            // TotalFrameSize is read only after every field is set, because it depends on the
            // address copied from the incoming frame.
            frm.Header.Length = frm.TotalFrameSize;
            return frm;
        }

        /// <summary>
        /// Status request with every body field set to zero and an empty address; command number 0
        /// distinguishes it from the response built above.
        /// </summary>
        public static FrameDSP CreateFrameDSPStatus() {
            // Creates a fresh frame from no input, so two calls give frames with equal contents.
            FrameDSP frm = new FrameDSP();
            // The header set-up is the same as in CreateFrameDSP: defaults first, then the class,
            // then the fixed addresses 100 and 71 as two-byte Int16 arrays.
            frm.Header.SetDefault();
            frm.Header.CmdClass = CmdClass.ccDSP;
            frm.Header.CmdNo = 0;
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)100);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)71);
            // The empty address and the zero addrLength agree with each other, so TotalFrameSize
            // is read with no address content.
            frm.Address = "";
            frm.addrLength = 0;
            frm.sndrID = 0;
            frm.sndrPROD = 0;
            frm.rcpntID = 0;
            frm.rcpntPROD = 0;
            frm.Resp = 0;
            frm.Err = 0;
            frm.cardNo = 0;
            frm.userNo = 0;
            // Length is taken after all body fields are assigned, as in the reply builder.
            frm.Header.Length = frm.TotalFrameSize;
            return frm;
        }
        /// <summary>
        /// Takes RodzajAdresu values instead of byte arrays and sets no body fields, so the body
        /// holds FramePing's own defaults.
        /// </summary>
        public static FramePing CreateFramePing(RodzajAdresu recepientAddress, RodzajAdresu senderAddress)
        {
            FramePing frm = new FramePing();
            frm.Header.CmdClass = CmdClass.ccPing;
            // Ping always uses command number 0 within its class.
            frm.Header.CmdNo = 0;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // A ping has a fixed 28-byte body after the 20-byte header, so its length never
            // depends on content.
            frm.Header.Length = 20 + 28;
            // The enum is cast to Int16 and split into two bytes in machine order. For a value of
            // 100 that gives {100, 0} on a little-endian machine and {0, 100} on a big-endian one.
            // A value outside the Int16 range wraps in the cast.
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)recepientAddress);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)senderAddress);
            return frm;
        }

        /// <summary>
        /// Copies the caller's values into the fixed body fields, then fills the header. The IDs
        /// are doubles and the product numbers are ints, paired as sender and recipient, next to
        /// info and the DWA id.
        /// </summary>
        public static FrameDWA CreateFrameDWA(CmdNoDWA cmdDWA, byte[] recepientAddress, byte[] senderAddress, int info, double sndrId, int sndrProd, double rcpntId, int rcpntProd, int id_dwa)
        {
            // The body fields are set on a new frame before any header field, because nothing in
            // the header depends on them.
            FrameDWA frm = new FrameDWA();
            frm.Info = info;
            frm.SndrID = sndrId;
            frm.RcpntID = rcpntId;
            frm.SndrPROD = sndrProd;
            frm.RcpntPROD = rcpntProd;
            frm.Id_DWA = id_dwa;
            // CmdClass is set explicitly, so it does not rely on FrameDWA's default.
            frm.Header.CmdClass = CmdClass.ccDWA;
            frm.Header.CmdNo = (byte)cmdDWA;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // DWA uses the same fixed 20 + 28 layout as ping. The body values are set on the frame
            // before the header, but the order does not matter because the length is constant.
            frm.Header.Length = 20 + 28;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        public static FrameDWA CreateFrameDWA(CmdNoDWA cmdDWA, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, int info, double sndrId, int sndrProd, double rcpntId, int rcpntProd, int id_dwa)
        {
            // Converts both enums to two-byte arrays and delegates, so the two overloads give
            // identical frames for equivalent addresses.
            return CreateFrameDWA(cmdDWA, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), info, sndrId, sndrProd, rcpntId, rcpntProd, id_dwa);
        }

        /// <summary>
        /// Follows the same steps as the other XmlDocument-based builders, under the ERemiza class.
        /// The document is used as given.
        /// </summary>
        public static FrameERemiza CreateFrameERemiza(CmdNoERemiza cmdERemiza, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameERemiza frm = new FrameERemiza();
            frm.Header.CmdClass = CmdClass.ccERemiza;
            frm.Header.CmdNo = (byte)cmdERemiza;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// This overload takes only the list. It reaches the full builder with id, recVerNo and
        /// ouId all set to 0 and bsisName set to null.
        /// </summary>
        public static FrameERemiza CreateFrameERemiza(CmdNoERemiza cmdERemiza, byte[] recepientAddress, byte[] senderAddress, List<long> activeOuIdList) {
            // The numeric fields are sent as 0 and BsisName is left out, so only the active OU
            // list carries data.
            return CreateFrameERemiza(cmdERemiza, recepientAddress, senderAddress, 0, 0, 0, null, activeOuIdList);
        }
        /// <summary>
        /// This overload passes a null list, so ActiveOuIdList is left out of the document. Id,
        /// RecVerNo and OuId are always written.
        /// </summary>
        public static FrameERemiza CreateFrameERemiza(CmdNoERemiza cmdERemiza, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, long id, long recVerNo, long ouId, string bsisName)
        {
            return CreateFrameERemiza(cmdERemiza, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, recVerNo, ouId, bsisName, null);
        }
        /// <summary>
        /// Assembles the body as a string in a fixed order (Id, RecVerNo, OuId, optional BsisName,
        /// optional ActiveOuIdList) and re-parses it, so the string must be well-formed before
        /// LoadXml runs. For id 1, recVerNo 2, ouId 3, bsisName null and list [3, 7], the text is
        /// &lt;ERemiza_Frame&gt;&lt;Id&gt;1&lt;/Id&gt;&lt;RecVerNo&gt;2&lt;/RecVerNo&gt;&lt;OuId&gt;3&lt;/OuId&gt;&lt;ActiveOuIdList&gt;3,7&lt;/ActiveOuIdList&gt;&lt;/ERemiza_Frame&gt;.
        /// </summary>
        public static FrameERemiza CreateFrameERemiza(CmdNoERemiza cmdERemiza, byte[] recepientAddress, byte[] senderAddress, long id, long recVerNo, long ouId, string bsisName, List<long> activeOuIdList)
        {
            FrameERemiza frm = new FrameERemiza();
            frm.Header.CmdClass = CmdClass.ccERemiza;
            frm.Header.CmdNo = (byte)cmdERemiza;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            StringBuilder xmlStr = new StringBuilder();
            // The root tag is opened here and closed at the end. Every Append in between must keep
            // the tags balanced, or LoadXml throws an XmlException.
            xmlStr.Append("<ERemiza_Frame>");
            xmlStr.Append("<Id>");
            // The long values are appended without escaping, since digits and a minus sign cannot
            // break the markup.
            xmlStr.Append(id);
            xmlStr.Append("</Id>");
            xmlStr.Append("<RecVerNo>");
            xmlStr.Append(recVerNo);
            xmlStr.Append("</RecVerNo>");
            xmlStr.Append("<OuId>");
            xmlStr.Append(ouId);
            xmlStr.Append("</OuId>");
            // BsisName is sent only when it is non-empty. ActiveOuIdList is sent whenever the list
            // is not null; an empty list gives an empty element. The IDs are joined with commas,
            // for example [3, 7] becomes "3,7".
            if (!string.IsNullOrEmpty(bsisName)) {
                xmlStr.Append("<BsisName>");
                // The name is escaped because the XML is assembled as a string and then re-parsed
                // by LoadXml. An unescaped '<' or '&' would make LoadXml throw.
                xmlStr.Append(SecurityElement.Escape(bsisName));
                xmlStr.Append("</BsisName>");
            }
            if(activeOuIdList != null) {
                xmlStr.Append("<ActiveOuIdList>");
                // string.Join writes each long with its default formatting. The result holds only
                // digits, minus signs and commas, so it needs no escaping.
                xmlStr.Append(string.Join(",", activeOuIdList));
                xmlStr.Append("</ActiveOuIdList>");
            }
            xmlStr.Append("</ERemiza_Frame>");
            XmlDocument xdoc = new XmlDocument();
            // LoadXml both checks the assembled string and turns it into the DOM that
            // SetTextFromXML expects. A malformed string stops the method here with an
            // XmlException, before Text is set.
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            // Counting happens after SetTextFromXML, on the text as the frame holds it, not on
            // xmlStr.
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// A plain wrapper for a caller's document under the FileDB class; no element names are
        /// imposed.
        /// </summary>
        public static FrameFileDB CreateFrameFileDB(CmdNoFileDB cmdFileDB, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameFileDB frm = new FrameFileDB();
            frm.Header.CmdClass = CmdClass.ccFileDB;
            frm.Header.CmdNo = (byte)cmdFileDB;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Repeats the byte[] overload line for line instead of delegating. The only difference is
        /// that the addresses are built from the enums as two-byte Int16 arrays.
        /// </summary>
        public static FrameFileDB CreateFrameFileDB(CmdNoFileDB cmdFileDB, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, XmlDocument xml)
        {
            FrameFileDB frm = new FrameFileDB();
            frm.Header.CmdClass = CmdClass.ccFileDB;
            frm.Header.CmdNo = (byte)cmdFileDB;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)recepientAddress);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)senderAddress);
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Map frames follow the shared XmlDocument pattern. The list overload below builds its
        /// document and then calls this one.
        /// </summary>
        public static FrameMap CreateFrameMap(CmdNoMap cmdMap, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameMap frm = new FrameMap();
            frm.Header.CmdClass = CmdClass.ccMap;
            frm.Header.CmdNo = (byte)cmdMap;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Builds a MapaST_Frame document from layer names, keeping the list order. For ["roads",
        /// "rivers"] the document is
        /// &lt;MapaST_Frame&gt;&lt;LayerNameList&gt;&lt;LayerName&gt;roads&lt;/LayerName&gt;&lt;LayerName&gt;rivers&lt;/LayerName&gt;&lt;/LayerNameList&gt;&lt;/MapaST_Frame&gt;.
        /// </summary>
        public static FrameMap CreateFrameMap(CmdNoMap cmdMap, byte[] recepientAddress, byte[] senderAddress, List<string> layerNameList) {
            XmlDocument xdoc = new XmlDocument();
            XmlElement frmEl = xdoc.CreateElement("MapaST_Frame");
            xdoc.AppendChild(frmEl);
            // A null list gives a bare MapaST_Frame root; an empty list gives an empty
            // LayerNameList element.
            if(layerNameList != null) {
                XmlElement layerListE = xdoc.CreateElement("LayerNameList");
                frmEl.AppendChild(layerListE);
                // Duplicate names are kept, because each list entry gives its own LayerName
                // element.
                foreach (string layerName in layerNameList) {
                    XmlElement layerNameE = xdoc.CreateElement("LayerName");
                    // A text node is escaped when the document is written out. Names containing
                    // '<' or '&' therefore need no manual escaping here, unlike in the
                    // StringBuilder builders.
                    XmlText layerNameET = xdoc.CreateTextNode(layerName);
                    layerListE.AppendChild(layerNameE);
                    layerNameE.AppendChild(layerNameET);
                }
            }
            // Delegates so that the header fields and the length follow the same path as for a
            // caller-built document.
            return CreateFrameMap(cmdMap, recepientAddress, senderAddress, xdoc);
        }

        /// <summary>
        /// PLICBD frames only wrap a caller's document; no element names are imposed.
        /// </summary>
        public static FramePLICBD CreateFramePLICBD(CmdNoPLICBD cmdPLICBD, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FramePLICBD frm = new FramePLICBD();
            frm.Header.CmdClass = CmdClass.ccPLICBD;
            frm.Header.CmdNo = (byte)cmdPLICBD;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// All four SMS builders set only CmdNo and the two addresses in the header, and take
        /// CmdClass and Preambula from the frame classes.
        /// </summary>
        public static FrameSmsNoXml CreateFrameSmsNoXml(CmdNoSms cmdSms, byte[] recepientAddress, byte[] senderAddress)
        {
            FrameSmsNoXml frm = new FrameSmsNoXml();
            // The SMS command enum is cast to a byte like the other command enums.
            frm.Header.CmdNo = (byte)cmdSms;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // No XML is set, so the length counts whatever default Text FrameSmsNoXml holds.
            // Unlike the other builders, this one also leaves CmdClass and Preambula at the frame
            // defaults.
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// The return type is widened to FrameSms even though the method builds a FrameSmsNoXml.
        /// </summary>
        public static FrameSms CreateFrameSmsNoXml(CmdNoSms cmdSms, RodzajAdresu recepientAddress, RodzajAdresu senderAddress) {
            // Converts the enums to two-byte arrays and delegates, so the result is the same
            // FrameSmsNoXml object, typed more loosely.
            return CreateFrameSmsNoXml(cmdSms, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress));
        }

        public static FrameSmsStatus CreateFrameSmsStatus(CmdNoSms cmdSms, byte[] recepientAddress, byte[] senderAddress, long id, int status, string statusDesc)
        {
            // The constructor builds Text from the arguments, so it is counted only after
            // construction. The class and preamble come from the frame defaults.
            FrameSmsStatus frm = new FrameSmsStatus(id, status, statusDesc);
            // The header fields are written after construction, so any CmdNo or address the
            // constructor placed there is overwritten.
            frm.Header.CmdNo = (byte)cmdSms;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// The enum-address form of the status builder; it delegates with two-byte Int16 arrays.
        /// </summary>
        public static FrameSmsStatus CreateFrameSmsStatus(CmdNoSms cmdSms, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, long id, int status, string statusDesc) {
            return CreateFrameSmsStatus(cmdSms, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, status, statusDesc);
        }

        /// <summary>
        /// Follows the same order as the status builder: construct with the data, write the
        /// header's CmdNo and addresses, then count Text.
        /// </summary>
        public static FrameSmsStatusReceived CreateFrameSmsStatusReceived(CmdNoSms cmdSms, byte[] recepientAddress, byte[] senderAddress, long id, string sender, string text, string timestamp)
        {
            // All four values go to the constructor; this method does not read, escape or check
            // them.
            FrameSmsStatusReceived frm = new FrameSmsStatusReceived(id, sender, text, timestamp);
            frm.Header.CmdNo = (byte)cmdSms;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Delegates with two-byte address arrays and returns the result under the wider FrameSms
        /// type.
        /// </summary>
        public static FrameSms CreateFrameSmsStatusReceived(CmdNoSms cmdSms, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, long id, string sender, string text, string timestamp) {
            return CreateFrameSmsStatusReceived(cmdSms, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, sender, text, timestamp);
        }

        /// <summary>
        /// Uses the same construct, set header, count pattern as the other SMS builders, here with
        /// a phone number and a message body.
        /// </summary>
        public static FrameSmsMessage CreateFrameSmsMessage(CmdNoSms cmdSms, byte[] recepientAddress, byte[] senderAddress, long id, string number, string messagebody)
        {
            FrameSmsMessage frm = new FrameSmsMessage(id, number, messagebody);
            frm.Header.CmdNo = (byte)cmdSms;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// An enum-address wrapper. Unlike the received-status wrapper, it keeps the
        /// FrameSmsMessage return type.
        /// </summary>
        public static FrameSmsMessage CreateFrameSmsMessage(CmdNoSms cmdSms, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, long id, string number, string messagebody) {
            return CreateFrameSmsMessage(cmdSms, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, number, messagebody);
        }

        /// <summary>
        /// Wraps a caller-built AVLU document. The field-based overload below builds the AVLU_Frame
        /// document itself and then repeats these steps.
        /// </summary>
        public static FrameAVLU CreateFrameAVLU(CmdNoAVLU cmdAVLU, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameAVLU frm = new FrameAVLU();
            frm.Header.CmdClass = CmdClass.ccAVLU;
            frm.Header.CmdNo = (byte)cmdAVLU;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds an AVLU_Frame document with the child order DeviceId, RecordId, DataNamespace,
        /// XmlData. For deviceId 7, recordId null, namespace "ns" and data "d", the document is
        /// &lt;AVLU_Frame&gt;&lt;DeviceId&gt;7&lt;/DeviceId&gt;&lt;DataNamespace&gt;ns&lt;/DataNamespace&gt;&lt;XmlData&gt;d&lt;/XmlData&gt;&lt;/AVLU_Frame&gt;.
        /// </summary>
        public static FrameAVLU CreateFrameAVLU(CmdNoAVLU cmdAVLU, byte[] recepientAddress, byte[] senderAddress, long? deviceId, long? recordId, string dataNamespace, string xmlData) {
            FrameAVLU frm = new FrameAVLU();
            frm.Header.CmdClass = CmdClass.ccAVLU;
            frm.Header.CmdNo = (byte)cmdAVLU;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            XmlDocument xml = new XmlDocument();

            XmlElement elFrame = xml.CreateElement("AVLU_Frame");
            xml.AppendChild(elFrame);

            // The two IDs are optional and left out when null. A present long is written with
            // ToString.
            if (deviceId != null) {
                XmlElement deviceIdE = xml.CreateElement("DeviceId");
                XmlText deviceIdET = xml.CreateTextNode((deviceId != null) ? deviceId.Value.ToString() : null);
                elFrame.AppendChild(deviceIdE);
                deviceIdE.AppendChild(deviceIdET);
            }
            if (recordId != null) {
                XmlElement recordIdE = xml.CreateElement("RecordId");
                XmlText recordIdET = xml.CreateTextNode((recordId != null) ? recordId.Value.ToString() : null);
                elFrame.AppendChild(recordIdE);
                recordIdE.AppendChild(recordIdET);
            }
            //required
            XmlElement dataNsE = xml.CreateElement("DataNamespace");
            // DataNamespace is emitted whatever value is passed; no check is made on it here.
            XmlText dataNsET = xml.CreateTextNode(dataNamespace);
            elFrame.AppendChild(dataNsE);
            dataNsE.AppendChild(dataNsET);

            XmlElement xmlDataE = xml.CreateElement("XmlData");
            // xmlData is stored as a text node, not parsed, so any markup inside it is escaped on
            // output. For example "<a/>" is carried as &lt;a/&gt;, and the receiver gets it back
            // as a string rather than as child elements.
            XmlText xmlDataET = xml.CreateTextNode(xmlData);
            elFrame.AppendChild(xmlDataE);
            xmlDataE.AppendChild(xmlDataET);

            // Counting follows SetTextFromXML, as in the other XML builders.
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Wraps a caller-built DTG document under the DTG class. The named builders below assemble
        /// fixed DTG_Frame layouts instead.
        /// </summary>
        public static FrameDTG CreateFrameDTG(CmdNoDTG cmdDTG, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            frm.Header.CmdNo = (byte)cmdDTG;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Builds an ID-only status refresh: five fields in a fixed order under DTG_Frame, with the
        /// DTG id as an int. For bsisId 12, bsisIdProd 1, idJedn 40, idProdJedn 1 and dtgId 5, the
        /// string is
        /// &lt;DTG_Frame&gt;&lt;id_bsis&gt;12&lt;/id_bsis&gt;&lt;id_prod_bsis&gt;1&lt;/id_prod_bsis&gt;&lt;id_jedn&gt;40&lt;/id_jedn&gt;&lt;id_prod_jedn&gt;1&lt;/id_prod_jedn&gt;&lt;DtgID&gt;5&lt;/DtgID&gt;&lt;/DTG_Frame&gt;.
        /// </summary>
        public static FrameDTG CreateFrameDTGRefreshStatus(byte[] recepientAddress, byte[] senderAddress, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int dtgId)
        {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            // The command number comes from a fixed enum member rather than from a parameter, so
            // this method only ever builds refresh-status frames.
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgRefreshStatus;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            xmlStr.Append("<id_bsis>");
            // A double appended through StringBuilder uses the current culture. Whole IDs print
            // plainly, but a fractional value could carry a comma decimal separator.
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            // The int fields need no escaping. In the DTG builders only the string fields go
            // through SecurityElement.Escape.
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<DtgID>");
            xmlStr.Append(dtgId);
            xmlStr.Append("</DtgID>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            // The assembled string is parsed before it reaches the frame, so a mistake in the tags
            // above shows up here as an XmlException.
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Uses the same body and element order as CreateFrameDTGRefreshStatus. Only the command
        /// number differs, so a receiver tells the two apart by CmdNo.
        /// </summary>
        public static FrameDTG CreateFrameDTGRefreshData(byte[] recepientAddress, byte[] senderAddress, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int dtgId) {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            // dtgRefreshData is fixed here, just as dtgRefreshStatus is fixed in the status
            // builder.
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgRefreshData;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<DtgID>");
            xmlStr.Append(dtgId);
            xmlStr.Append("</DtgID>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds a full status report: the ID fields, status, position, time, speed, course, GPS
        /// flag, DTG id and last description, in that order. It shares the dtgRefreshStatus command
        /// number with the ID-only builder, so the two layouts can only be told apart by which
        /// elements are present.
        /// </summary>
        public static FrameDTG CreateFrameDTGRefreshStatus2(byte[] recepientAddress, byte[] senderAddress, double id, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int status, double wspX, double wspY, DateTime logTime, double speed, double course, bool gpsValid, string lastDescription, string dtgId)
        {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgRefreshStatus;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            // The record id comes first, ahead of the ID pairs that the ID-only layout also
            // carries.
            xmlStr.Append("<id>");
            xmlStr.Append(id);
            xmlStr.Append("</id>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<status>");
            // status is an int and is written as given; its meaning is left to the receiver.
            xmlStr.Append(status);
            xmlStr.Append("</status>");
            xmlStr.Append("<wsp_x>");
            // Commas are replaced with dots so the coordinate is culture-neutral, for example
            // "52,25" becomes "52.25". speed and course below get the same
            // replacement.
            xmlStr.Append(Convert.ToString(wspX).Replace(',', '.'));
            xmlStr.Append("</wsp_x>");
            xmlStr.Append("<wsp_y>");
            // wsp_y gets the same comma-to-dot rewrite as wsp_x.
            xmlStr.Append(Convert.ToString(wspY).Replace(',', '.'));
            xmlStr.Append("</wsp_y>");
            xmlStr.Append("<log_time>");
            // The time is sent as an OLE Automation date, days since 1899-12-30 with the time as a
            // fraction. For example, noon on 1 January 2000 gives 36526.5.
            xmlStr.Append(Convert.ToString(logTime.ToOADate()).Replace(',', '.'));
            xmlStr.Append("</log_time>");
            xmlStr.Append("<speed>");
            xmlStr.Append(Convert.ToString(speed).Replace(',', '.'));
            xmlStr.Append("</speed>");
            xmlStr.Append("<course>");
            xmlStr.Append(Convert.ToString(course).Replace(',', '.'));
            xmlStr.Append("</course>");
            xmlStr.Append("<gps_valid>");
            // The flag is sent as 1 or 0, not as true or false.
            xmlStr.Append(gpsValid ? 1 : 0);
            xmlStr.Append("</gps_valid>");
            xmlStr.Append("<DtgID>");
            // SecurityElement.Escape returns null for null input, which StringBuilder appends as
            // nothing, so the element goes out empty.
            xmlStr.Append(SecurityElement.Escape(dtgId));
            xmlStr.Append("</DtgID>");
            xmlStr.Append("<LastDescription>");
            // LastDescription is escaped like DtgID, so '<' becomes &lt; and '&' becomes &amp; in
            // the string. LoadXml then parses them back to the original characters.
            xmlStr.Append(SecurityElement.Escape(lastDescription));
            xmlStr.Append("</LastDescription>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Builds refresh data with one beacon device block, followed by the same fields
        /// CreateFrameDTGRefreshStatus2 sends. The device block holds a type of 3, the caller's IO
        /// port and the beacon value as 1 or 0.
        /// </summary>
        public static FrameDTG CreateFrameDTGRefreshData2(byte[] recepientAddress, byte[] senderAddress, double id, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int status, double wspX, double wspY, DateTime logTime, double speed, double course, bool gpsValid, string lastDescription, string dtgId, int beaconIOPort, bool beaconValue) {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgRefreshData;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            // send info about dev device 1
            xmlStr.Append("<DEVICE_COUNT>");
            // DEVICE_COUNT is written as 1 to match the single device element below. Sending more
            // devices would need both a new count and a new device element with the next no
            // attribute.
            xmlStr.Append(1);
            xmlStr.Append("</DEVICE_COUNT>");
            // The quotes around the attribute value are escaped for the C# literal, which gives
            // <device no="1"> in the XML string.
            xmlStr.Append("<device no=\"1\">");
            xmlStr.Append("<type>");
            xmlStr.Append(3);
            xmlStr.Append("</type>");
            xmlStr.Append("<port>");
            // beaconIOPort is an int and is written as given, without a range check.
            xmlStr.Append(beaconIOPort);
            xmlStr.Append("</port>");
            xmlStr.Append("<IVALUE>");
            xmlStr.Append(beaconValue ? 1 : 0);
            xmlStr.Append("</IVALUE>");
            xmlStr.Append("</device>");

            // From here to the end of DTG_Frame, the elements and their formatting match
            // CreateFrameDTGRefreshStatus2.
            xmlStr.Append("<id>");
            xmlStr.Append(id);
            xmlStr.Append("</id>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<status>");
            xmlStr.Append(status);
            xmlStr.Append("</status>");
            xmlStr.Append("<wsp_x>");
            // The comma-to-dot rewrite applies again to the coordinates and to the OA date, speed
            // and course below.
            xmlStr.Append(Convert.ToString(wspX).Replace(',', '.'));
            xmlStr.Append("</wsp_x>");
            xmlStr.Append("<wsp_y>");
            xmlStr.Append(Convert.ToString(wspY).Replace(',', '.'));
            xmlStr.Append("</wsp_y>");
            xmlStr.Append("<log_time>");
            xmlStr.Append(Convert.ToString(logTime.ToOADate()).Replace(',', '.'));
            xmlStr.Append("</log_time>");
            xmlStr.Append("<speed>");
            xmlStr.Append(Convert.ToString(speed).Replace(',', '.'));
            xmlStr.Append("</speed>");
            xmlStr.Append("<course>");
            xmlStr.Append(Convert.ToString(course).Replace(',', '.'));
            xmlStr.Append("</course>");
            xmlStr.Append("<gps_valid>");
            xmlStr.Append(gpsValid ? 1 : 0);
            xmlStr.Append("</gps_valid>");
            xmlStr.Append("<DtgID>");
            xmlStr.Append(SecurityElement.Escape(dtgId));
            xmlStr.Append("</DtgID>");
            xmlStr.Append("<LastDescription>");
            xmlStr.Append(SecurityElement.Escape(lastDescription));
            xmlStr.Append("</LastDescription>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Builds an acknowledgement with the same body as CreateFrameDTGRefreshStatus2; only the
        /// command number, dtgAck, differs.
        /// </summary>
        public static FrameDTG CreateFrameDTGAck(byte[] recepientAddress, byte[] senderAddress, double id, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int status, double wspX, double wspY, DateTime logTime, double speed, double course, bool gpsValid, string lastDescription, string dtgId) {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            // dtgAck is the command number here. The rest of the header is set as in the other DTG
            // builders.
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgAck;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            xmlStr.Append("<id>");
            xmlStr.Append(id);
            xmlStr.Append("</id>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<status>");
            xmlStr.Append(status);
            xmlStr.Append("</status>");
            xmlStr.Append("<wsp_x>");
            xmlStr.Append(Convert.ToString(wspX).Replace(',', '.'));
            xmlStr.Append("</wsp_x>");
            xmlStr.Append("<wsp_y>");
            xmlStr.Append(Convert.ToString(wspY).Replace(',', '.'));
            xmlStr.Append("</wsp_y>");
            xmlStr.Append("<log_time>");
            xmlStr.Append(Convert.ToString(logTime.ToOADate()).Replace(',', '.'));
            xmlStr.Append("</log_time>");
            xmlStr.Append("<speed>");
            xmlStr.Append(Convert.ToString(speed).Replace(',', '.'));
            xmlStr.Append("</speed>");
            xmlStr.Append("<course>");
            xmlStr.Append(Convert.ToString(course).Replace(',', '.'));
            xmlStr.Append("</course>");
            xmlStr.Append("<gps_valid>");
            xmlStr.Append(gpsValid ? 1 : 0);
            xmlStr.Append("</gps_valid>");
            xmlStr.Append("<DtgID>");
            xmlStr.Append(SecurityElement.Escape(dtgId));
            xmlStr.Append("</DtgID>");
            xmlStr.Append("<LastDescription>");
            xmlStr.Append(SecurityElement.Escape(lastDescription));
            xmlStr.Append("</LastDescription>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// An overload of the ID-only refresh that takes the DTG identifier as an escaped string
        /// instead of an int.
        /// </summary>
        public static FrameDTG CreateFrameDTGRefreshData(byte[] recepientAddress, byte[] senderAddress, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, string dtgId)
        {
            // Uses the same header as the int overload of CreateFrameDTGRefreshData.
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgRefreshData;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<DtgID>");
            // The string id is escaped. For example "A&B" goes into the string as A&amp;B and
            // reads back as A&B after LoadXml.
            xmlStr.Append(SecurityElement.Escape(dtgId));
            xmlStr.Append("</DtgID>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Sends a free-text message for the base under the dtgMsgToBase command, together with the
        /// record id, the ID pairs and the DTG id.
        /// </summary>
        public static FrameDTG CreateFrameDTGMsgToBase(byte[] recepientAddress, byte[] senderAddress, double id, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, string dtgId, string msgToBase) {
            FrameDTG frm = new FrameDTG();
            frm.Header.CmdClass = CmdClass.ccDTG;
            frm.Header.CmdNo = (byte)CmdNoDTG.dtgMsgToBase;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<DTG_Frame>");
            xmlStr.Append("<id>");
            xmlStr.Append(id);
            xmlStr.Append("</id>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<DtgID>");
            xmlStr.Append(SecurityElement.Escape(dtgId));
            xmlStr.Append("</DtgID>");
            xmlStr.Append("<MsgToBase>");
            // The message is escaped, so free text containing '<' or '&' still parses.
            xmlStr.Append(SecurityElement.Escape(msgToBase));
            xmlStr.Append("</MsgToBase>");
            xmlStr.Append("</DTG_Frame>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds a binary DTS frame with no XML. The caller's values go straight into the frame's
        /// fields, and the length is summed from them.
        /// </summary>
        public static FrameDTS CreateFrameDTS(CmdNoDTS cmdDTS, byte[] recepientAddress, byte[] senderAddress, double id, int idProd, double sndrId, int sndrProd, double rcpntId, int rcpntProd, string address, string response, string dane)
        {
            // The body properties are assigned before the header, and the length line reads them
            // back through frm rather than from the parameters.
            FrameDTS frm = new FrameDTS();
            frm.Id = id;
            frm.IdProd = idProd;
            frm.SenderID = sndrId;
            frm.SenderIdProd = sndrProd;
            frm.RecipientID = rcpntId;
            frm.RecipientIdProd = rcpntProd;
            frm.Address = address;
            frm.Response = response;
            frm.Dane = dane;
            // CmdClass is fixed to ccDTS. The two named wrappers below only choose the command
            // number.
            frm.Header.CmdClass = CmdClass.ccDTS;
            frm.Header.CmdNo = (byte)cmdDTS;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // 44 is the fixed part after the header. The three strings add their character counts,
            // so the length assumes one byte per character in FrameDTS. If address, response or
            // dane is null, this throws after the properties have already been set.
            frm.Header.Length = 20 + 44 + frm.Address.Length + frm.Response.Length + frm.Dane.Length;
            // The addresses are assigned after Length, because the header length does not depend
            // on them.
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        public static FrameDTS CreateFrameDTSRefreshStatus(byte[] recepientAddress, byte[] senderAddress, double id, int idProd, double sndrId, int sndrProd, double rcpntId, int rcpntProd, string address, string response, string dane)
        {
            // The status form delegates with cndtsStatus and passes every other argument through
            // unchanged.
            return FrameFactory.CreateFrameDTS(CmdNoDTS.cndtsStatus, recepientAddress, senderAddress, id, idProd, sndrId, sndrProd, rcpntId, rcpntProd, address, response, dane);
        }

        public static FrameDTS CreateFrameDTSRefreshData(byte[] recepientAddress, byte[] senderAddress, double id, int idProd, double sndrId, int sndrProd, double rcpntId, int rcpntProd, string address, string response, string dane)
        {
            // The data form is the same as the status wrapper but uses cndtsData.
            return FrameFactory.CreateFrameDTS(CmdNoDTS.cndtsData, recepientAddress, senderAddress, id, idProd, sndrId, sndrProd, rcpntId, rcpntProd, address, response, dane);
        }

        /// <summary>
        /// Wraps a caller-built ISIWCPR document. The field overload below builds an ISIWCPR root
        /// element instead.
        /// </summary>
        public static FrameISIWCPR CreateFrameISIWCPR(CmdNoISIWCPR cmdISIWCPR, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameISIWCPR frm = new FrameISIWCPR();
            frm.Header.CmdClass = CmdClass.ccISIWCPR;
            frm.Header.CmdNo = (byte)cmdISIWCPR;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Delegates with operationState and sequenceNo both set to 0.
        /// </summary>
        public static FrameISIWCPR CreateFrameISIWCPR(CmdNoISIWCPR cmdISIWCPR, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, long id, int task, long recVerNo, long swdIncId, string cprEventId)
        {
            // The addresses become two-byte Int16 arrays before delegating, as in the other enum
            // overloads.
            return CreateFrameISIWCPR(cmdISIWCPR, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, task, recVerNo, swdIncId, cprEventId, 0, 0);
        }

        /// <summary>
        /// Writes seven elements in a fixed order: Id, Task, RecVerNo, CprEventId, SwdIncId,
        /// SequenceNo, OperationState. For id 1, task 2, recVerNo 3, swdIncId 4, cprEventId "E" and
        /// the defaults, the string is
        /// &lt;ISIWCPR&gt;&lt;Id&gt;1&lt;/Id&gt;&lt;Task&gt;2&lt;/Task&gt;&lt;RecVerNo&gt;3&lt;/RecVerNo&gt;&lt;CprEventId&gt;E&lt;/CprEventId&gt;&lt;SwdIncId&gt;4&lt;/SwdIncId&gt;&lt;SequenceNo&gt;0&lt;/SequenceNo&gt;&lt;OperationState&gt;0&lt;/OperationState&gt;&lt;/ISIWCPR&gt;.
        /// </summary>
        public static FrameISIWCPR CreateFrameISIWCPR(CmdNoISIWCPR cmdISIWCPR, byte[] recepientAddress, byte[] senderAddress, long id, int task, long recVerNo, long swdIncId, string cprEventId, int operationState = 0, int sequenceNo = 0)
        {
            FrameISIWCPR frm = new FrameISIWCPR();
            frm.Header.CmdClass = CmdClass.ccISIWCPR;
            frm.Header.CmdNo = (byte)cmdISIWCPR;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<ISIWCPR>");
            xmlStr.Append("<Id>");
            xmlStr.Append(id);
            xmlStr.Append("</Id>");
            xmlStr.Append("<Task>");
            xmlStr.Append(task);
            xmlStr.Append("</Task>");
            xmlStr.Append("<RecVerNo>");
            xmlStr.Append(recVerNo);
            xmlStr.Append("</RecVerNo>");
            xmlStr.Append("<CprEventId>");
            // The event id is the only string field, so it is the only value escaped. A null id
            // leaves CprEventId empty.
            xmlStr.Append(SecurityElement.Escape(cprEventId));
            xmlStr.Append("</CprEventId>");
            xmlStr.Append("<SwdIncId>");
            xmlStr.Append(swdIncId);
            xmlStr.Append("</SwdIncId>");
            // SequenceNo and OperationState are always present; they default to 0 when the caller
            // does not pass them.
            xmlStr.Append("<SequenceNo>");
            xmlStr.Append(sequenceNo);
            xmlStr.Append("</SequenceNo>");
            xmlStr.Append("<OperationState>");
            xmlStr.Append(operationState);
            xmlStr.Append("</OperationState>");
            xmlStr.Append("</ISIWCPR>");
            XmlDocument xdoc = new XmlDocument();
            // Parsing the string both checks it and gives SetTextFromXML a document. A malformed
            // string throws here, before Text is set.
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Message frames carry a title and content in a message document. This is the only XML
        /// builder here that sets Enc, to code page 1250, before calling SetTextFromXML.
        /// </summary>
        public static FrameMessage CreateFrameMessage(CmdNoMessage cmdMessage, byte[] recepientAddress, byte[] senderAddress, double id, int idProd, long typeCatId, string title, string content) {
            FrameMessage frm = new FrameMessage();
            frm.Header.CmdClass = CmdClass.ccMessenger;
            frm.Header.CmdNo = (byte)cmdMessage;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;

            // The encoding is switched to code page 1250 before SetTextFromXML, so both the text
            // and its byte count use the same encoding named in the declaration below. Setting it
            // after the text would leave the length counted in the old encoding.
            frm.Enc = System.Text.Encoding.GetEncoding(1250);
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            // This declaration has to agree with frm.Enc above. Convert.ToString turns a null
            // title or content into an empty string before escaping, so the element is then sent
            // empty.
            xmlStr.Append("<?xml version=\"1.0\" encoding=\"windows-1250\"?>");
            // The root is message, with five children: msgId, msgIdProd, msgTypeCatId, msgTitle
            // and msgContent.
            xmlStr.Append("<message>");
            // Convert.ToString of a double follows the current culture, so a fractional id can
            // come out with a comma. Whole ids print without a decimal part.
            xmlStr.Append("<msgId>" + Convert.ToString(id));
            xmlStr.Append("</msgId>");
            // The int and long fields are converted with Convert.ToString and need no escaping.
            xmlStr.Append("<msgIdProd>" + Convert.ToString(idProd));
            xmlStr.Append("</msgIdProd>");
            xmlStr.Append("<msgTypeCatId>" + Convert.ToString(typeCatId));
            xmlStr.Append("</msgTypeCatId>");
            xmlStr.Append("<msgTitle>" + SecurityElement.Escape(Convert.ToString(title)));
            xmlStr.Append("</msgTitle>");
            xmlStr.Append("<msgContent>" + SecurityElement.Escape(Convert.ToString(content)));
            xmlStr.Append("</msgContent>");
            xmlStr.Append("</message>");
            XmlDocument xdoc = new XmlDocument();
            // LoadXml reads a .NET string, so the windows-1250 named in the declaration does not
            // affect parsing. It stays in the document as its declaration node.
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// An enum-address wrapper over the byte[] message builder.
        /// </summary>
        public static FrameMessage CreateFrameMessage(CmdNoMessage cmdMessage, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, double id, int idProd, long typeCatId, string title, string content) {
            return CreateFrameMessage(cmdMessage, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), id, idProd, typeCatId, title, content);
        }

        /// <summary>
        /// TAPI frames take no addresses from the caller: recipient 100 and sender 75 are fixed,
        /// written as two-byte Int16 arrays.
        /// </summary>
        public static FrameTAPI CreateFrameTAPI(CmdNoTAPI cmdNo, uint linePID, Int32 userId, Int32 inOut, string name, string telNumber)
        {
            FrameTAPI frm = new FrameTAPI();
            // SetDefault runs first so that the assignments below override it. Preambula is left
            // to SetDefault or to the frame defaults.
            frm.Header.SetDefault();
            frm.Header.CmdClass = CmdClass.ccTAPI;
            frm.Header.CmdNo = (byte)cmdNo;
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)100);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)75);
            frm.Name = name;
            frm.TelNumber = telNumber;
            // LinePID is a uint, and UserId and InOut are Int32 values; all three are copied
            // without checks.
            frm.LinePID = linePID;
            frm.UserId = userId;
            frm.InOut = inOut;
            // 36 covers the header and the fixed TAPI fields. The name and number lengths come
            // from FrameTAPI after Name and TelNumber are set, so those two must be set before
            // this line.
            frm.Header.Length = 36 + frm.TelNumberLength + frm.NameLength;
            return frm;
        }

        /// <summary>
        /// User frames only wrap a caller-built document.
        /// </summary>
        public static FrameUser CreateFrameUser(CmdNoUser cmdUser, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml) {
            FrameUser frm = new FrameUser();
            frm.Header.CmdClass = CmdClass.ccUser;
            frm.Header.CmdNo = (byte)cmdUser;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Teleadresy frames only wrap a caller-built document.
        /// </summary>
        public static FrameTeleadresy CreateFrameTeleadresy(CmdNoTeleadresy cmdTeleadresy, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameTeleadresy frm = new FrameTeleadresy();
            frm.Header.CmdClass = CmdClass.ccTeleadresy;
            frm.Header.CmdNo = (byte)cmdTeleadresy;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// The base Adm builder. The two RodzajAdresu overloads below supply a default document and
        /// end up here.
        /// </summary>
        public static FrameAdm CreateFrameAdm(CmdNoAdm cmdAdm, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameAdm frm = new FrameAdm();
            frm.Header.CmdClass = CmdClass.ccAdm;
            frm.Header.CmdNo = (byte)cmdAdm;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        public static FrameAdm CreateFrameAdm(CmdNoAdm cmdAdm, RodzajAdresu recepientAddress, RodzajAdresu senderAddress)
        {
            // empty default xml
            XmlDocument xdoc = new XmlDocument();
            // A skeleton with empty sender elements, used when the command carries no data.
            // Receivers reading those fields get empty strings.
            xdoc.LoadXml("<Adm_Frame><SENDER_ID/><SENDER_ID_PROD/></Adm_Frame>");
            // Delegates with both addresses converted from the enums.
            return CreateFrameAdm(cmdAdm, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), xdoc);
        }

        /// <summary>
        /// The mixed form: the recipient is an enum converted to two bytes, and the sender is a
        /// ready byte array passed through unchanged.
        /// </summary>
        public static FrameAdm CreateFrameAdm(CmdNoAdm cmdAdm, RodzajAdresu recepientAddress, byte[] senderAddress)
        {
            // empty default xml
            XmlDocument xdoc = new XmlDocument();
            // The same empty skeleton as in the overload above is parsed again for this frame, so
            // the two overloads never share one XmlDocument.
            xdoc.LoadXml("<Adm_Frame><SENDER_ID/><SENDER_ID_PROD/></Adm_Frame>");
            return CreateFrameAdm(cmdAdm, BitConverter.GetBytes((Int16)recepientAddress), senderAddress, xdoc);
        }

        /// <summary>
        /// The Catalog builder is the only XML builder here that accepts a null document.
        /// </summary>
        public static FrameCatalog CreateFrameCatalog(CmdNoCatalog cmdCatalog, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameCatalog frm = new FrameCatalog();
            frm.Header.CmdClass = CmdClass.ccCatalog;
            frm.Header.CmdNo = (byte)cmdCatalog;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // A null xml is allowed here and leaves Text as the FrameCatalog default, which is
            // then counted as usual.
            if (xml != null) {
                frm.SetTextFromXML(xml);
            }
            // With a null document this counts the default Text, so Length is 20 plus that
            // default's byte count.
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        public static FrameCatalog CreateFrameCatalog(CmdNoCatalog cmdCatalog, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, XmlDocument xml)
        {
            // An enum-address wrapper. A null xml passes straight through and is handled by the
            // null check in the byte[] form.
            return CreateFrameCatalog(cmdCatalog, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), xml);
        }

        public static FrameCatalog CreateFrameCatalog(CmdNoCatalog cmdCatalog, RodzajAdresu recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            // The mixed form: the recipient is converted from the enum and the sender is passed as
            // given.
            return CreateFrameCatalog(cmdCatalog, BitConverter.GetBytes((Int16)recepientAddress), senderAddress, xml);
        }

        /// <summary>
        /// Builds a binary DBLog frame. The session ID pair, the class, the record ID pair and four
        /// single bytes are copied into the frame's fields, and the body size does not depend on
        /// them.
        /// </summary>
        public static FrameDBLog CreateFrameDBLog(CmdNoDBLog cmdDBLog, byte[] recepientAddress, byte[] senderAddress, double idSession, int idProdSession, int idClass, double id, int idProd, byte b1, byte b2, byte b3, byte b4)
        {
            FrameDBLog frm = new FrameDBLog();
            frm.IdSession = idSession;
            frm.IdProdSession = idProdSession;
            frm.IdClass = idClass;
            frm.Id = id;
            frm.IdProd = idProd;
            // The four bytes are copied as given, with no meaning attached here.
            frm.B1 = b1;
            frm.B2 = b2;
            frm.B3 = b3;
            frm.B4 = b4;
            frm.Header.CmdClass = CmdClass.ccDBLog;
            frm.Header.CmdNo = (byte)cmdDBLog;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // DBLog has a fixed 28-byte body after the header.
            frm.Header.Length = 20 + 28;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Wraps a caller-built ELTE document under the ELTE class.
        /// </summary>
        public static FrameELTE CreateFrameELTE(CmdNoELTE cmdELTE, byte[] recepientAddress, byte[] senderAddress, XmlDocument xml)
        {
            FrameELTE frm = new FrameELTE();
            frm.Header.CmdClass = CmdClass.ccELTE;
            frm.Header.CmdNo = (byte)cmdELTE;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            frm.SetTextFromXML(xml);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Builds an ELTE status refresh: four ID fields and the ELTE id as an int under the elte
        /// root, in a fixed order. For bsisId 12, bsisIdProd 1, idJedn 40, idProdJedn 1 and elteId
        /// 9, the string is
        /// &lt;elte&gt;&lt;id_bsis&gt;12&lt;/id_bsis&gt;&lt;id_prod_bsis&gt;1&lt;/id_prod_bsis&gt;&lt;id_jedn&gt;40&lt;/id_jedn&gt;&lt;id_prod_jedn&gt;1&lt;/id_prod_jedn&gt;&lt;id_elte&gt;9&lt;/id_elte&gt;&lt;/elte&gt;.
        /// </summary>
        public static FrameELTE CreateFrameELTERefreshStatus(byte[] recepientAddress, byte[] senderAddress, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int elteId)
        {
            FrameELTE frm = new FrameELTE();
            frm.Header.CmdClass = CmdClass.ccELTE;
            frm.Header.CmdNo = (byte)CmdNoELTE.elteRefreshStatus;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            // ELTE frames use the root element "elte". Refresh status and refresh data differ only
            // in the command number.
            xmlStr.Append("<elte>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<id_elte>");
            // All five values are numbers, so nothing in this body is escaped.
            xmlStr.Append(elteId);
            xmlStr.Append("</id_elte>");
            xmlStr.Append("</elte>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }
        /// <summary>
        /// Uses the same body as CreateFrameELTERefreshStatus, with elteRefreshData as the command
        /// number.
        /// </summary>
        public static FrameELTE CreateFrameELTERefreshData(byte[] recepientAddress, byte[] senderAddress, double bsisId, int bsisIdProd, double idJedn, int idProdJedn, int elteId)
        {
            FrameELTE frm = new FrameELTE();
            frm.Header.CmdClass = CmdClass.ccELTE;
            frm.Header.CmdNo = (byte)CmdNoELTE.elteRefreshData;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            // xml creation
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append("<elte>");
            xmlStr.Append("<id_bsis>");
            xmlStr.Append(bsisId);
            xmlStr.Append("</id_bsis>");
            xmlStr.Append("<id_prod_bsis>");
            xmlStr.Append(bsisIdProd);
            xmlStr.Append("</id_prod_bsis>");
            xmlStr.Append("<id_jedn>");
            xmlStr.Append(idJedn);
            xmlStr.Append("</id_jedn>");
            xmlStr.Append("<id_prod_jedn>");
            xmlStr.Append(idProdJedn);
            xmlStr.Append("</id_prod_jedn>");
            xmlStr.Append("<id_elte>");
            xmlStr.Append(elteId);
            xmlStr.Append("</id_elte>");
            xmlStr.Append("</elte>");
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlStr.ToString());
            frm.SetTextFromXML(xdoc);
            frm.TextLength = frm.Enc.GetByteCount(frm.Text);
            frm.Header.Length = 20 + frm.Enc.GetByteCount(frm.Text);
            return frm;
        }

        /// <summary>
        /// Builds a binary frame of twelve values: six double IDs, each paired with an int product
        /// number, copied to the frame one to one.
        /// </summary>
        public static FramePrzekazanie CreateFramePrzekazanie(CmdNoPrzekazanie cmdPrzekazanie, byte[] recepientAddress, byte[] senderAddress, double id_zd, int id_prod_zd, double id_przek, int id_prod_przek, double id_jedn_kto, int id_prod_jedn_kto, double id_jedn_komu, int id_prod_jedn_komu, double id_user_kto, int id_prod_user_kto, double id_user_komu, int id_prod_user_komu)
        {
            // Every body field is set before the header, because the fixed Length does not depend
            // on their values.
            FramePrzekazanie frm = new FramePrzekazanie();
            frm.Id_zd = id_zd;
            frm.Id_prod_zd = id_prod_zd;
            frm.Id_przek = id_przek;
            frm.Id_prod_przek = id_prod_przek;
            frm.Id_jedn_kto = id_jedn_kto;
            frm.Id_prod_jedn_kto = id_prod_jedn_kto;
            frm.Id_jedn_komu = id_jedn_komu;
            frm.Id_prod_jedn_komu = id_prod_jedn_komu;
            frm.Id_user_kto = id_user_kto;
            frm.Id_prod_user_kto = id_prod_user_kto;
            frm.Id_user_komu = id_user_komu;
            frm.Id_prod_user_komu = id_prod_user_komu;
            frm.Header.CmdClass = CmdClass.ccPrzekazanie;
            frm.Header.CmdNo = (byte)cmdPrzekazanie;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The twelve IDs take a fixed 68-byte body after the 20-byte header.
            frm.Header.Length = 20 + 68;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Builds a binary SMap frame with one alarm ID. ccSMAP is the same class that CreateFrame
        /// dispatches to FrameSMap.
        /// </summary>
        public static FrameSMap CreateFrameSMap(CmdNoSMap cmdMap, byte[] recepientAddress, byte[] senderAddress, double idMonAlarmu)
        {
            FrameSMap frm = new FrameSMap();
            frm.IdMonAlarm = idMonAlarmu;
            frm.Header.CmdClass = CmdClass.ccSMAP;
            frm.Header.CmdNo = (byte)cmdMap;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The body is 4 bytes even though the alarm ID is passed as a double, so its encoding
            // depends on FrameSMap.
            frm.Header.Length = 20 + 4;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Builds a header-only frame: no body fields are set, only the class, command number,
        /// preamble and addresses.
        /// </summary>
        public static FrameTrans CreateFrameTrans(CmdNoTrans cmdTrans, byte[] recepientAddress, byte[] senderAddress)
        {
            FrameTrans frm = new FrameTrans();
            frm.Header.CmdClass = CmdClass.ccTrans;
            frm.Header.CmdNo = (byte)cmdTrans;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // A header-only frame of 16 bytes. This differs from the 20 added to every other
            // frame's body, so it is not interchangeable with the 20 + body pattern used
            // elsewhere.
            frm.Header.Length = 16;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        public static FrameTrans CreateFrameTrans(CmdNoTrans cmdTrans, RodzajAdresu recepientAddress, RodzajAdresu senderAddress)
        {
            // An enum-address wrapper. The frame is identical to the byte[] form for the same
            // two-byte addresses.
            return CreateFrameTrans(cmdTrans, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress));
        }

        /// <summary>
        /// Builds a binary XWD frame: an ID with its product number and two ints, copied into the
        /// frame as given.
        /// </summary>
        public static FrameXWD CreateFrameXWD(CmdNoA2X cmdA2X, byte[] recepientAddress, byte[] senderAddress, double id, int idProd, int rInt, int xInt)
        {
            FrameXWD frm = new FrameXWD();
            frm.Id = id;
            frm.IdProd = idProd;
            frm.rInt = rInt;
            frm.xInt = xInt;
            frm.Header.CmdClass = CmdClass.ccXWD;
            frm.Header.CmdNo = (byte)cmdA2X;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The fixed body is 16 bytes: the ID, its product number, and the two ints.
            frm.Header.Length = 20 + 16;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Builds a binary log frame. The text, a timestamp taken at build time and a log type go
        /// into the frame's fields, and the length adds the text's character count to a fixed 30.
        /// </summary>
        public static FrameLog CreateFrameLog(CmdNoLog cmdLog, byte[] recepientAddress, byte[] senderAddress, short logType, string text)
        {
            FrameLog frm = new FrameLog();
            // Text is assigned before the length line reads text.Length, and both refer to the
            // same string.
            frm.Text = text;
            // The timestamp is the local time of the sender at build time, not a time supplied by
            // the caller.
            frm.TimeStamp = DateTime.Now;
            // logType is a short in this overload and is assigned without a cast.
            frm.LogType = logType;
            frm.Header.CmdClass = CmdClass.ccLog;
            frm.Header.CmdNo = (byte)cmdLog;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The text is counted in characters, not bytes, so this length matches the encoded
            // payload only if FrameLog writes one byte per character. A null text throws here only
            // after Text is already set.
            frm.Header.Length = 20 + 10 + text.Length;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// The enum overload repeats the byte[] form rather than delegating to it. It converts the
        /// addresses to two-byte arrays and narrows LogType to a byte.
        /// </summary>
        public static FrameLog CreateFrameLog(CmdNoLog cmdLog, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, LogType logType, string text)
        {
            FrameLog frm = new FrameLog();
            frm.Text = text;
            frm.TimeStamp = DateTime.Now;
            frm.LogType = (byte)logType;
            frm.Header.CmdClass = CmdClass.ccLog;
            frm.Header.CmdNo = (byte)cmdLog;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The same character-count rule as in the byte[] overload. The LogType enum is
            // narrowed to a byte, so values above 255 wrap.
            frm.Header.Length = 20 + 10 + text.Length;
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)recepientAddress);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)senderAddress);
            return frm;
        }

        /// <summary>
        /// Builds a binary unit frame: a unit ID and its product number, copied into the frame as
        /// given.
        /// </summary>
        public static FrameJedn CreateFrameJedn(CmdNoJedn cmdJedn, byte[] recepientAddress, byte[] senderAddress, double idJedn, int idProdJedn)
        {
            FrameJedn frm = new FrameJedn();
            frm.IdJedn = idJedn;
            frm.IdProdJedn = idProdJedn;
            frm.Header.CmdClass = CmdClass.ccJedn;
            frm.Header.CmdNo = (byte)cmdJedn;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // The body is 8 bytes: the unit ID and its product number.
            frm.Header.Length = 20 + 8;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        public static FrameJedn CreateFrameJedn(CmdNoJedn cmdJedn, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, double idJedn, int idProdJedn)
        {
            // Converts both addresses from the enums, then delegates.
            return CreateFrameJedn(cmdJedn, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), idJedn, idProdJedn);
        }

        public static FrameJedn CreateFrameJedn(CmdNoJedn cmdJedn, RodzajAdresu recepientAddress, byte[] senderAddress, double idJedn, int idProdJedn)
        {
            // The mixed form: the recipient comes from the enum and the sender is a ready byte
            // array.
            return CreateFrameJedn(cmdJedn, BitConverter.GetBytes((Int16)recepientAddress), senderAddress, idJedn, idProdJedn);
        }

        /// <summary>
        /// Builds a binary BSiS frame: two ID pairs, one for the unit and one for the BSiS, copied
        /// into the frame as given. The length is fixed at 40 bytes.
        /// </summary>
        public static FrameBSiS CreateFrameBSiS(CmdNoBSiS cmdBSiS, byte[] recepientAddress, byte[] senderAddress, double idJedn, int idProdJedn, double idBSiS, int idProdBSiS)
        {
            FrameBSiS frm = new FrameBSiS();
            frm.IdJedn = idJedn;
            frm.IdProdJedn = idProdJedn;
            frm.IdBSiS = idBSiS;
            frm.IdProdBSiS = idProdBSiS;
            frm.Header.CmdClass = CmdClass.ccBSiS;
            frm.Header.CmdNo = (byte)cmdBSiS;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // Written as 12 + 8 for the two ID pairs, giving a 40-byte frame. FrameRW uses the
            // same total.
            frm.Header.Length = 20 + 12 + 8;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Repeats the byte[] form instead of delegating; only the address conversion differs.
        /// </summary>
        public static FrameBSiS CreateFrameBSiS(CmdNoBSiS cmdBSiS, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, double idJedn, int idProdJedn, double idBSiS, int idProdBSiS)
        {
            FrameBSiS frm = new FrameBSiS();
            frm.IdJedn = idJedn;
            frm.IdProdJedn = idProdJedn;
            frm.IdBSiS = idBSiS;
            frm.IdProdBSiS = idProdBSiS;
            frm.Header.CmdClass = CmdClass.ccBSiS;
            frm.Header.CmdNo = (byte)cmdBSiS;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.Length = 20 + 12 + 8;
            frm.Header.RecipientAddress = BitConverter.GetBytes((Int16)recepientAddress);
            frm.Header.SenderAddress = BitConverter.GetBytes((Int16)senderAddress);
            return frm;
        }

        /// <summary>
        /// Builds a binary command frame with four ints, four doubles and four strings. Each string
        /// is stored as a length field plus an ASCII byte array sized by its character count. The
        /// header length adds those counts to a fixed 80.
        /// </summary>
        public static FrameCommand CreateFrameCommmand(CmdNoCommand cmdCommand, byte[] recepientAddress, byte[] senderAddress, int int1, int int2, int int3, int int4, double real1, double real2, double real3, double real4, string text1, string text2, string text3, string text4)
        {
            FrameCommand frm = new FrameCommand();
            // The numeric fields are copied as given, with no checks.
            frm.int1 = int1;
            frm.int2 = int2;
            frm.int3 = int3;
            frm.int4 = int4;
            frm.real1 = real1;
            frm.real2 = real2;
            frm.real3 = real3;
            frm.real4 = real4;
            // Lengths are counted in characters; this matches the byte count only because of the
            // ASCII encoding below.
            frm.textLength1 = text1.Length;
            frm.textLength2 = text2.Length;
            frm.textLength3 = text3.Length;
            frm.textLength4 = text4.Length;
            // Each buffer is sized from the character count. For text in the basic character
            // range, that is also the number of bytes the ASCII encoding yields.
            frm.text1 = new byte[text1.Length];
            frm.text2 = new byte[text2.Length];
            frm.text3 = new byte[text3.Length];
            frm.text4 = new byte[text4.Length];
            ////Bufor kolejki listenera jest kodowany w ASCII too musimy tak zrobi
            ASCIIEncoding enc = new ASCIIEncoding();

            // GetBytes maps a non-ASCII character such as 'ł' to '?', one byte each. So "zł" is
            // sent as the bytes of "z?", and the copy fills the buffer exactly.
            Array.Copy(enc.GetBytes(text1), 0, frm.text1, 0, text1.Length);
            Array.Copy(enc.GetBytes(text2), 0, frm.text2, 0, text2.Length);
            Array.Copy(enc.GetBytes(text3), 0, frm.text3, 0, text3.Length);
            Array.Copy(enc.GetBytes(text4), 0, frm.text4, 0, text4.Length);
            // The header is filled after the body, since nothing in it depends on the body fields.
            frm.Header.CmdClass = CmdClass.ccCommand;
            frm.Header.CmdNo = (byte)cmdCommand;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // 80 is the fixed part of the frame (header plus four ints, four doubles and four
            // length fields), and each text adds one byte per character. For texts "ab", "", "x"
            // and "" the length is 80 + 3 = 83. Any text that is null throws at the earlier
            // .Length call.
            frm.Header.Length = 80 + text1.Length + text2.Length + text3.Length + text4.Length;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// Builds the handshake frame. The identity fields go into a small HS XML document held as
        /// windows-1250 bytes, and the header gets fixed values, class ccHandShaking and command
        /// number 2.
        /// </summary>
        public static FrameHandShaking CreateFrameIAm(string clientName, byte address, byte rodzaj, byte appType, decimal userID, int userIdProd, string mapsServer, string exeVer) {
            FrameHandShaking frm = new FrameHandShaking();
            // address, rodzaj and appType are single bytes copied as given. The header address
            // arrays are set separately below.
            frm.Address = address;
            frm.Rodzaj = rodzaj;
            frm.AppType = appType;
            // The exeVer value is written into the DBIP element and DBP is always sent empty.
            // Receivers read the fields by these element names, so the names must stay as they
            // are. Convert.ToUInt64 and ToUInt32 throw OverflowException for negative or
            // out-of-range IDs.
            string text = "<?xml version=\"1.0\"?><HS><NAME>" +
                          SecurityElement.Escape(clientName) + "</NAME><DBIP>" + SecurityElement.Escape(exeVer) + "</DBIP><DBP></DBP><UID>" + Convert.ToUInt64(userID) + "</UID><UIDP>" +
                          Convert.ToUInt32(userIdProd) + "</UIDP><MAPS>" + SecurityElement.Escape(mapsServer) + "</MAPS></HS>";

            // The encoding is looked up by name. On .NET Core and later, windows-1250 needs a
            // registered code-pages encoding provider, while .NET Framework has it built in.
            Encoding coder = Encoding.GetEncoding("windows-1250");
            // The text goes through UTF-8 and is then converted to windows-1250, so the bytes sent
            // and the length stored match the code page named nowhere in the XML declaration,
            // which carries no encoding. Characters outside windows-1250 become the converter's
            // replacement byte.
            byte[] utf = Encoding.UTF8.GetBytes(text);
            byte[] win = Encoding.Convert(Encoding.UTF8, coder, utf);
            // Text is a new array of exactly the converted length, filled by the copy two lines
            // below.
            frm.Text = new byte[win.Length];
            // TextLength is held as four bytes from BitConverter, in machine byte order, and is
            // read back with ToInt32 for the header length.
            frm.TextLength = BitConverter.GetBytes(win.Length);
            Array.Copy(win, frm.Text, win.Length);
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            // DBPathLength is added twice here. The text itself adds to 32 its byte count in
            // windows-1250, not its UTF-8 length: for a 100-character ASCII text with empty path
            // lengths, Length is 32 + 100 = 132.
            frm.Header.Length = 32 + BitConverter.ToInt32(frm.TextLength, 0) + BitConverter.ToInt32(frm.DBPathLength, 0) + BitConverter.ToInt32(frm.DBPathLength, 0);
            // Only the first byte of each address is zeroed, so the default address arrays from
            // FrameHandShaking must already exist with at least one element.
            frm.Header.RecipientAddress[0] = 0;
            frm.Header.SenderAddress[0] = 0;
            // The handshake class and command number are set last, since nothing before them
            // depends on them.
            frm.Header.CmdClass = CmdClass.ccHandShaking;
            frm.Header.CmdNo = 2;
            return frm;
        }
        /// <summary>
        /// Builds a binary RW frame: a unit ID pair and a second ID pair copied into the frame. The
        /// fixed length is written the same way as in CreateFrameBSiS.
        /// </summary>
        public static FrameRW CreateFrameRW(CmdNoRW cmdRW, byte[] recepientAddress, byte[] senderAddress, double idJedn, int idProdJedn, double idWyj, int idProdWyj)
        {
            FrameRW frm = new FrameRW();
            frm.IdJedn = idJedn;
            frm.IdProdJedn = idProdJedn;
            frm.IdWyj = idWyj;
            frm.IdProdWyj = idProdWyj;
            frm.Header.CmdClass = CmdClass.ccRW;
            frm.Header.CmdNo = (byte)cmdRW;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.Length = 20 + 12 + 8;
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        public static FrameRW CreateFrameRW(CmdNoRW cmdRW, RodzajAdresu recepientAddress, RodzajAdresu senderAddress, double idJedn, int idProdJedn, double idWyj, int idProdWyj)
        {
            // An enum-address wrapper over the byte[] form.
            return CreateFrameRW(cmdRW, BitConverter.GetBytes((Int16)recepientAddress), BitConverter.GetBytes((Int16)senderAddress), idJedn, idProdJedn, idWyj, idProdWyj);
        }

        /// <summary>
        /// Builds a plain-text frame with no XML. Neither Text overload sets CmdNo, so it keeps the
        /// frame's default.
        /// </summary>
        public static FrameText CreateFrameText(byte[] recepientAddress, byte[] senderAddress, string text)
        {
            FrameText frm = new FrameText();
            // This overload always uses code page 1250. TextLength and Header.Length are both the
            // encoded byte count, for example 20 + 5 for "zażół", one byte per letter in 1250.
            frm.Enc = System.Text.Encoding.GetEncoding(1250);
            // Text is assigned after Enc. TextLength is counted from the parameter, which is the
            // same string.
            frm.Text = text;
            frm.TextLength = frm.Enc.GetByteCount(text);
            frm.Header.CmdClass = CmdClass.ccText;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.Length = 20 + frm.Enc.GetByteCount(text);
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        /// <summary>
        /// The caller picks the encoding. TextLength and Length are counted in it, so the receiver
        /// must decode with the same one.
        /// </summary>
        public static FrameText CreateFrameText(byte[] recepientAddress, byte[] senderAddress, string text, System.Text.Encoding enc)
        {
            // A null enc throws a NullReferenceException at the first GetByteCount, after Enc and
            // Text are already set.
            FrameText frm = new FrameText();
            frm.Enc = enc;
            frm.Text = text;
            frm.TextLength = frm.Enc.GetByteCount(text);
            frm.Header.CmdClass = CmdClass.ccText;
            frm.Header.Preambula = new char[] { 'S', 'w', 'D', '2' };
            frm.Header.Length = 20 + frm.Enc.GetByteCount(text);
            frm.Header.RecipientAddress = recepientAddress;
            frm.Header.SenderAddress = senderAddress;
            return frm;
        }

        #region Klasa Factory

        // Sprawdza, czy dana ramka jest obsługiwana przez MemorialsListenera
        public static bool IsListenFrame(byte[] buffer)
        {
            // Reads the class byte at offset 12 of the raw buffer without building a header, so
            // the buffer must hold at least 13 bytes or indexing throws. The cases listed here
            // must match the cases in CreateFrame; a class added to one switch and not the other
            // is either dropped before parsing or accepted and then rejected by CreateFrame's
            // exception.
            switch ((CmdClass)buffer[FrameHeader.CmdClassPos])
            {
                // Both switches list the same 31 classes in the same order. ccActe, which
                // CreateFrameActe builds, is in neither, so a buffer of that class gets false
                // here.
                case CmdClass.ccHandShaking:
                    return true;
                case CmdClass.ccCommand:
                    return true;     
                case CmdClass.ccText:
                    return true;
                case CmdClass.ccPing:
                    return true;
                case CmdClass.ccJedn:
                    return true;
                case CmdClass.ccBSiS:
                    return true;
                case CmdClass.ccRW:
                    return true;
                // ccGuard has no builder in this class, but it is still accepted and parsed.
                case CmdClass.ccGuard:
                    return true;
                case CmdClass.ccLog:
                    return true;
                case CmdClass.ccXWD:
                    return true;
                case CmdClass.ccSMAP:
                    return true;
                case CmdClass.ccDBLog:
                    return true;
                case CmdClass.ccELTE:
                    return true;
                case CmdClass.ccCatalog:
                    return true;
                case CmdClass.ccAdm:
                    return true;
                case CmdClass.ccTeleadresy:
                    return true;
                case CmdClass.ccUser:
                    return true;
                case CmdClass.ccTrans:
                    return true;
                case CmdClass.ccMessenger:
                    return true;			    
                case CmdClass.ccDTG:
                    return true;			    
                case CmdClass.ccDTS:
                    return true;			    
                case CmdClass.ccAVLU:
                    return true;			    
                case CmdClass.ccISIWCPR:
                    return true;
                case CmdClass.ccSMS:
                    return true;			    
                case CmdClass.ccPLICBD:
                    return true;			    
                case CmdClass.ccFileDB:
                    return true;			    
                case CmdClass.ccERemiza:
                    return true;			    
                case CmdClass.ccTAPI:
                    return true;			    
                case CmdClass.ccDWA:
                    return true;			    
                case CmdClass.ccDSP:
                    return true;			    
                case CmdClass.ccMap:
                    return true;			    
                // Casting the byte to CmdClass does not check that it names a member, so any
                // unlisted value, defined or not, lands here.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Parses the header from the start of the buffer, then hands the whole buffer to the frame
        /// type's (header, buffer) constructor, which reads the body. Only the class byte picks the
        /// type; the command number plays no part in the choice.
        /// </summary>
        public static CFrame CreateFrame(byte[] buffer)
        {
            // The parsed header object is passed on together with the raw buffer, so each frame
            // constructor receives both.
            FrameHeader hFrame = new FrameHeader(buffer);
            switch (hFrame.CmdClass)
            {
                // The case order matches IsListenFrame, which makes the two lists easier to keep
                // in step.
                case CmdClass.ccHandShaking:
                    return new FrameHandShaking(hFrame, buffer);
                case CmdClass.ccCommand:
                    return new FrameCommand(hFrame, buffer);
                case CmdClass.ccText:
                    return new FrameText(hFrame, buffer);
                case CmdClass.ccPing:
                    return new FramePing(hFrame, buffer);
                case CmdClass.ccJedn:
                    return new FrameJedn(hFrame, buffer);
                case CmdClass.ccBSiS:
                    return new FrameBSiS(hFrame, buffer);
                case CmdClass.ccRW:
                    return new FrameRW(hFrame, buffer);
                case CmdClass.ccGuard:
                    return new FrameGuard(hFrame, buffer);
                case CmdClass.ccLog:
                    return new FrameLog(hFrame, buffer);
                case CmdClass.ccXWD:
                    return new FrameXWD(hFrame, buffer);
                case CmdClass.ccSMAP:
                    return new FrameSMap(hFrame, buffer);
                case CmdClass.ccDBLog:
                    return new FrameDBLog(hFrame, buffer);
                case CmdClass.ccELTE:
                    return new FrameELTE(hFrame, buffer);
                case CmdClass.ccCatalog:
                    return new FrameCatalog(hFrame, buffer);
                case CmdClass.ccAdm:
                    return new FrameAdm(hFrame, buffer);
                case CmdClass.ccTeleadresy:
                    return new FrameTeleadresy(hFrame, buffer);
                case CmdClass.ccUser:
                    return new FrameUser(hFrame, buffer);
                case CmdClass.ccTrans:
                    return new FrameTrans(hFrame, buffer);
                case CmdClass.ccMessenger:
                    return new FrameMessage(hFrame, buffer);
                // Every DTG layout built above, ID-only or full, lands in the same FrameDTG type.
                // Telling them apart is left to that type and to the command number.
                case CmdClass.ccDTG:
                    return new FrameDTG(hFrame, buffer);
                case CmdClass.ccDTS:
                    return new FrameDTS(hFrame, buffer);
                case CmdClass.ccAVLU:
                    return new FrameAVLU(hFrame, buffer);
                case CmdClass.ccISIWCPR:
                    return new FrameISIWCPR(hFrame, buffer);
                case CmdClass.ccSMS:
                    // Every ccSMS frame is parsed as FrameSmsMessage whatever its command number,
                    // even though the builders above also produce FrameSmsStatus and
                    // FrameSmsStatusReceived under SMS command numbers.
                    return new FrameSmsMessage(hFrame, buffer);
                case CmdClass.ccPLICBD:
                    return new FramePLICBD(hFrame, buffer);
                case CmdClass.ccFileDB:
                    return new FrameFileDB(hFrame, buffer);
                case CmdClass.ccERemiza:
                    return new FrameERemiza(hFrame, buffer);
                case CmdClass.ccTAPI:
                    return new FrameTAPI(hFrame, buffer);
                case CmdClass.ccDWA:
                    return new FrameDWA(hFrame, buffer);
                case CmdClass.ccDSP:
                    return new FrameDSP(hFrame, buffer);
                case CmdClass.ccMap:
                    return new FrameMap(hFrame, buffer);
            }
            // Reached only for a class byte that has no case above. Callers are expected to filter
            // with IsListenFrame first, since any unknown class ends here as a plain Exception.
            throw new Exception("Żądana ramka nie jest obsługiwana!");
        }
        #endregion
    }
}
