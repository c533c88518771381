/*
 * Keeps one TCP connection to the server. The reader thread started by Open cuts the incoming
 * stream into frames by the length field of each header, handles handshake answers itself and
 * queues the rest in framesIn. The outbound queue's OnNewFrame handler writes queued frames to the
 * socket under sendLock. Open must run before Send, because Send needs the FrameChecker that Open
 * creates, and Close clears the connected flag before it closes the socket.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Obvetor.Shared.ACC.Frames;

namespace Obvetor.Shared.ACC
{
    /// <summary>
    /// Client of the XACS server over the frames of this library. Open connects, starts the reading
    /// thread and introduces the client with a handshake frame (FrameFactory.CreateFrameIAm). The
    /// server's handshake answer gives the client's address (the answer's recipient address), the
    /// database server (DBIP element of its text) and the database path; OnGetDBInfo tells that it
    /// came. Every other frame received goes through the inbound queue and the FrameChecker to
    /// OnGetFrame; Send puts a frame on the outbound queue, which writes it to the socket.
    /// </summary>
    public class ACC
    {
        public event ReceiveNewFrame OnGetFrame;
        public event ReceiveDBInfo OnGetDBInfo;
        public event ErrorEventHandler OnError;

        /// <summary>
        /// Identity values that Open sends once in the handshake frame; they do not change
        /// afterwards.
        /// </summary>
        private readonly string clientName;
        private readonly ApplicationType appType;
        private readonly RodzajAdresu rodzaj;
        private readonly decimal userId;
        private readonly int userIdProd;
        private readonly string mapsServer;
        private readonly string exeVer;

        /// <summary>
        /// Held while the outbound queue is drained, so only one thread writes to the stream at a
        /// time and the bytes of two frames are not interleaved.
        /// </summary>
        private readonly object sendLock = new object();
        private TcpClient client;
        private NetworkStream stream;
        private Thread readerThread;
        private FramesQueueIn framesIn;
        private FramesQueueOut framesOut;
        private FrameChecker checker;
        /// <summary>
        /// Read by the reader loop and written by Open, Close and the reader's error path, hence
        /// volatile; false ends the loop after its current read.
        /// </summary>
        private volatile bool connected;

        /// <summary>
        /// Two zero bytes until the handshake answer replaces the array with a copy of its
        /// recipient address.
        /// </summary>
        private byte[] address = new byte[2];
        /// <summary>
        /// Null until the handshake answer arrives, and it stays null when the answer has no
        /// HS/DBIP element.
        /// </summary>
        private string dbIP;
        private string dbPath;

        /// <summary>
        /// Leaves the user ids at 0 and the maps server and version empty, and they go into the
        /// handshake as they are.
        /// </summary>
        public ACC(string clientName, ApplicationType appType, RodzajAdresu rodzaj)
            : this(clientName, appType, rodzaj, 0, 0, string.Empty, string.Empty)
        {
        }

        public ACC(string clientName, ApplicationType appType, RodzajAdresu rodzaj, decimal userId, int userIdProd, string mapsServer, string exeVer)
        {
            this.clientName = clientName;
            this.appType = appType;
            this.rodzaj = rodzaj;
            this.userId = userId;
            this.userIdProd = userIdProd;
            this.mapsServer = mapsServer ?? string.Empty;
            this.exeVer = exeVer ?? string.Empty;
        }

        /// <summary>
        /// The client's address on the server (Int16), given by the handshake answer.
        /// </summary>
        public byte[] Address { get { return address; } }

        /// <summary>
        /// The application type as an Int16.
        /// </summary>
        public byte[] AppType { get { return BitConverter.GetBytes((short)appType); } }

        public string ClientName { get { return clientName; } }

        /// <summary>
        /// True only while the flag is set, a client exists and the socket reports itself
        /// connected; the flag drops as soon as the reader fails or Close runs.
        /// </summary>
        public bool IsConnected { get { return connected && client != null && client.Connected; } }

        public string DBIP { get { return dbIP; } }

        public string DBPath { get { return dbPath; } }

        /// <summary>
        /// Connect throws when the server cannot be reached, and then no queue, checker or thread
        /// has been created, so Send still throws.
        /// </summary>
        public void Open(string host, int port)
        {
            client = new TcpClient();
            client.Connect(host, port);
            stream = client.GetStream();
            connected = true;

            // The queues and the checker exist before the reader thread starts, so the first frame
            // it reads has somewhere to go.
            framesIn = new FramesQueueIn();
            framesOut = new FramesQueueOut();
            framesOut.OnNewFrame += FramesOut_OnNewFrame;
            checker = new FrameChecker(framesOut, framesIn);
            checker.OnGetFrame += Checker_OnGetFrame;

            // A background thread, so it does not keep the process alive once the foreground
            // threads end.
            readerThread = new Thread(Read);
            readerThread.Name = "ACCReaderThread";
            readerThread.IsBackground = true;
            readerThread.Start();

            // Sent last, once the checker it goes through exists; the server's answer is handled
            // by ProcessHandShaking on the reader thread.
            Send(FrameFactory.CreateFrameIAm(clientName, 0, (byte)rodzaj, (byte)appType, userId, userIdProd, mapsServer, exeVer));
        }

        public void Close()
        {
            // Cleared first, so the reader, whose blocked read fails when the socket closes, ends
            // quietly instead of raising OnError.
            connected = false;
            if (checker != null)
                checker.Stop();
            if (client != null)
                client.Close();
            // The join is skipped when Close runs on the reader thread itself, for example from an
            // OnError or OnGetDBInfo handler, since waiting for itself would only block; otherwise
            // it waits at most one second.
            if (readerThread != null && readerThread.IsAlive && readerThread != Thread.CurrentThread)
                readerThread.Join(1000);
        }

        public void Send(CFrame frame)
        {
            // Throws until Open has created the checker.
            if (checker == null)
                throw new InvalidOperationException("Brak połączenia z serwerem XACS!");
            checker.Send(frame);
        }

        private void FramesOut_OnNewFrame(FrameListEventArgs e)
        {
            lock (sendLock)
            {
                CFrame frame;
                // Drains everything queued, so frames added while another thread holds the lock
                // are written by that thread's loop or by the next event.
                while ((frame = framesOut.Dequeue()) != null)
                {
                    try
                    {
                        // Whatever length the header held, the 4 bytes at FrameHeader.LengthPos
                        // are then replaced with the real size in the machine's byte order, e.g.
                        // 47 for a handshake with 10 text bytes and 5 path bytes.
                        byte[] bytes = frame.GetByteStream();
                        // The length field tells the reader where the next frame starts.
                        Array.Copy(BitConverter.GetBytes(bytes.Length), 0, bytes, FrameHeader.LengthPos, 4);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                    catch (Exception ex)
                    {
                        // A failed write is reported and the loop goes on with the next queued
                        // frame, so one frame does not stall the queue.
                        ReportError(ex);
                    }
                }
            }
        }

        private void Checker_OnGetFrame(CFrame frame, FrameListEventArgs e)
        {
            if (OnGetFrame != null)
                OnGetFrame(frame, e);
        }

        private void Read()
        {
            try
            {
                while (connected)
                {
                    // Each frame starts with a fixed-size header whose length field counts the
                    // whole frame, header included.
                    byte[] header = ReadExactly(FrameHeader.HeaderLength, null);
                    int length = BitConverter.ToInt32(header, FrameHeader.LengthPos);
                    // A length below the header size cannot be a frame; the exception leaves the
                    // loop and marks the connection lost, since the next header's position is then
                    // unknown.
                    if (length < FrameHeader.HeaderLength)
                        throw new InvalidDataException("Błędna długość ramki: " + length);
                    // The header already read becomes the start of the buffer, so the buffer holds
                    // the whole frame from byte 0.
                    byte[] buffer = ReadExactly(length, header);
                    // A skipped frame has still been read to its end, which keeps the stream
                    // aligned on the next header.
                    if (!FrameFactory.IsListenFrame(buffer))
                        continue;

                    CFrame frame;
                    try
                    {
                        frame = FrameFactory.CreateFrame(buffer);
                        if (frame is FrameHandShaking)
                        {
                            // Handshake answers never reach framesIn or OnGetFrame; a failure in
                            // ProcessHandShaking, such as bad XML, lands in the catch below like a
                            // decoding error.
                            ProcessHandShaking((FrameHandShaking)frame);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A frame that fails to decode is reported and dropped, but the connection
                        // stays open because its bytes were consumed in full.
                        ReportError(ex is BadFrameException ? ex : new BadFrameException(null, "Błąd dekodowania ramki!", ex));
                        continue;
                    }
                    framesIn.Enqueue(frame);
                }
            }
            catch (Exception ex)
            {
                // Reported only when the loss was unexpected; after Close the flag is already
                // false and the loop ends silently.
                if (connected)
                {
                    connected = false;
                    ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Reads until exactly length bytes are in the buffer, since one NetworkStream.Read may
        /// return fewer; start, when given, counts as already read and must not be longer than
        /// length.
        /// </summary>
        private byte[] ReadExactly(int length, byte[] start)
        {
            byte[] buffer = new byte[length];
            int read = 0;
            if (start != null)
            {
                Array.Copy(start, buffer, start.Length);
                read = start.Length;
            }
            while (read < length)
            {
                int count = stream.Read(buffer, read, length - read);
                // Zero bytes means the peer closed the connection, raised as a reset so that Read
                // treats it like any other socket failure.
                if (count == 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                read += count;
            }
            return buffer;
        }

        private void ProcessHandShaking(FrameHandShaking frame)
        {
            // The answer's text and path are windows-1250 bytes.
            Encoding coder = Encoding.GetEncoding("windows-1250");
            // Copied, so the stored address does not change with the frame's header.
            address = (byte[])frame.Header.RecipientAddress.Clone();
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // text.
            doc.XmlResolver = null;
            doc.LoadXml(coder.GetString(frame.Text));
            XmlNode ip = doc.SelectSingleNode("HS/DBIP");
            dbIP = ip != null ? ip.InnerText : null;
            dbPath = coder.GetString(frame.DBPath);
            // Raised on the reader thread, after Address, DBIP and DBPath have all been set.
            if (OnGetDBInfo != null)
                OnGetDBInfo();
        }

        private void ReportError(Exception ex)
        {
            // Handlers run on the reader thread or on whichever thread drained the outbound queue.
            if (OnError != null)
                OnError(this, ex);
        }
    }
}
