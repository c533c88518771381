/*
 * Encodes a frame into the XACS byte layout and decodes received bytes back into a header,
 * extension headers and raw XML. GetBytes first computes the total length and stores it in the
 * header, then writes each Int32 field through Put with BitConverter. GetFrame calls GetHeader for
 * the fixed part and the receivers, then reads the extension headers and the data, checking each
 * length against the buffer; any mismatch raises BadFrameException through Check. The frame it
 * returns still needs DeserializeFrameData(xmlMsg) to fill its data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obvetor.XACCv3.Exceptions;
using Obvetor.XACCv3.Frames.Headers;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Turns a frame into the bytes sent to the XACS server and back. Layout: the synch string,
    /// the header (see XHeaderRec), the receiver ids, the extension headers, the UTF-8 XML data.
    /// </summary>
    public static class XFrameUtil
    {
        /// <summary>
        /// Exactly 20 ASCII characters, matching SynchStringSize; GetBytes copies that many and
        /// GetHeader compares that many.
        /// </summary>
        public const string SynchString = "XACS_SynchStr_v02.00";
        public const int SynchStringSize = 20;

        public static byte[] GetBytes(XFrame frame, List<XExtHeader> headerList)
        {
            XHeaderRec header = frame.Header;
            // A frame without data still gets a valid layout, with a zero-length XML part.
            byte[] data = new UTF8Encoding(false).GetBytes(frame.FrameData != null ? frame.SerializeFrameData() : string.Empty);
            List<int> receivers = header.ReceiverIDList;
            int extCount = headerList != null ? headerList.Count : 0;
            int extSize = 0;
            // Each extension header takes 8 bytes for its type and byte count, plus its data.
            for (int i = 0; i < extCount; i++)
                extSize += 8 + headerList[i].Data.Length;

            // Example: one receiver, no extension headers and 100 bytes of XML give 20 + 28 + 4 +
            // 0 + 100 = 152 bytes.
            int length = SynchStringSize + XFrame.XFHeaderSize + 4 * receivers.Count + extSize + data.Length;
            // The header object is changed in place, so Length and, when there is data,
            // CommandNumber match what is sent.
            header.Length = length;
            if (frame.FrameData != null)
                header.CommandNumber = (byte)frame.FrameData.CommandNumber;

            byte[] bytes = new byte[length];
            Encoding.ASCII.GetBytes(SynchString, 0, SynchStringSize, bytes, 0);
            int pos = SynchStringSize;
            pos = Put(bytes, pos, length);
            pos = Put(bytes, pos, header.CommandClass);
            // CommandNumber and Priority fill two bytes and pos skips 4, so the two padding bytes
            // keep the zero of the new array.
            bytes[pos] = header.CommandNumber;
            bytes[pos + 1] = header.Priority;
            pos += 4;
            pos = Put(bytes, pos, header.SenderID);
            pos = Put(bytes, pos, receivers.Count);
            pos = Put(bytes, pos, extCount);
            pos = Put(bytes, pos, data.Length);
            foreach (int receiver in receivers)
                pos = Put(bytes, pos, receiver);
            for (int i = 0; i < extCount; i++)
            {
                pos = Put(bytes, pos, headerList[i].HeaderType);
                pos = Put(bytes, pos, headerList[i].Data.Length);
                Array.Copy(headerList[i].Data, 0, bytes, pos, headerList[i].Data.Length);
                pos += headerList[i].Data.Length;
            }
            Array.Copy(data, 0, bytes, pos, data.Length);
            return bytes;
        }

        /// <summary>
        /// Reads the header of a whole received frame (synch string included). Returns null for a
        /// command class that no frame of this program carries; the data stays as xmlMsg until
        /// the frame deserialises it.
        /// </summary>
        public static XFrame GetFrame(byte[] rawMsg, out List<XExtHeader> headerList, out string xmlMsg)
        {
            headerList = new List<XExtHeader>();
            xmlMsg = null;
            XHeaderRec header = GetHeader(rawMsg);

            int pos = SynchStringSize + XFrame.XFHeaderSize + 4 * header.ReceiverIDList.Count;
            // These counts are read directly from offsets 20 and 24 of the fixed header, because
            // XHeaderRec does not keep them.
            int extCount = BitConverter.ToInt32(rawMsg, SynchStringSize + 20);
            int dataLength = BitConverter.ToInt32(rawMsg, SynchStringSize + 24);
            for (int i = 0; i < extCount; i++)
            {
                // Each bound is checked before reading, so a truncated frame or a wrong count ends
                // in BadFrameException rather than an out-of-range read.
                Check(pos + 8 <= rawMsg.Length);
                XExtHeader extHeader = new XExtHeader();
                extHeader.HeaderType = BitConverter.ToInt32(rawMsg, pos);
                int size = BitConverter.ToInt32(rawMsg, pos + 4);
                pos += 8;
                Check(size >= 0 && pos + size <= rawMsg.Length);
                byte[] extData = new byte[size];
                Array.Copy(rawMsg, pos, extData, 0, size);
                extHeader.Data = extData;
                headerList.Add(extHeader);
                pos += size;
            }
            // The XML must end the frame exactly; leftover or missing bytes also make a bad frame.
            Check(dataLength >= 0 && pos + dataLength == rawMsg.Length);
            xmlMsg = new UTF8Encoding(false).GetString(rawMsg, pos, dataLength);

            // An unknown command class gives null, but the extension headers and xmlMsg are still
            // returned through the out parameters.
            XFrame frame = XFrameFactory.CreateFrame((XCommandClass)header.CommandClass);
            if (frame != null)
                frame.Header = header;
            return frame;
        }

        /// <summary>
        /// The fixed header and the receiver list of a whole received frame.
        /// </summary>
        public static XHeaderRec GetHeader(byte[] rawMsg)
        {
            // The minimum of 48 bytes and the synch string are checked before any field is read.
            Check(rawMsg != null && rawMsg.Length >= SynchStringSize + XFrame.XFHeaderSize
                && Encoding.ASCII.GetString(rawMsg, 0, SynchStringSize) == SynchString);
            int pos = SynchStringSize;
            XHeaderRec header = new XHeaderRec();
            header.Length = BitConverter.ToInt32(rawMsg, pos);
            // The declared length must equal the buffer size, so the caller must pass exactly one
            // whole frame.
            Check(header.Length == rawMsg.Length);
            header.CommandClass = BitConverter.ToInt32(rawMsg, pos + 4);
            header.CommandNumber = rawMsg[pos + 8];
            header.Priority = rawMsg[pos + 9];
            header.SenderID = BitConverter.ToInt32(rawMsg, pos + 12);
            int receiverCount = BitConverter.ToInt32(rawMsg, pos + 16);
            pos += XFrame.XFHeaderSize;
            // A negative receiver count, or one that runs past the buffer, is refused before any
            // entry is added.
            Check(receiverCount >= 0 && pos + 4 * receiverCount <= rawMsg.Length);
            for (int i = 0; i < receiverCount; i++)
                header.ReceiverIDList.Add(BitConverter.ToInt32(rawMsg, pos + 4 * i));
            return header;
        }

        private static int Put(byte[] bytes, int pos, int value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, bytes, pos, 4);
            return pos + 4;
        }

        private static void Check(bool condition)
        {
            if (!condition)
                throw new BadFrameException("Błąd dekodowania ramki!");
        }
    }
}
