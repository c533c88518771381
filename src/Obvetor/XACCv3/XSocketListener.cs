/*
 * Reads frames from a socket byte stream and hands them to two consumer queues. Start loops on the
 * calling thread; each pass receives into mainBuf the size and offset last chosen by ScheduleRead.
 * ReadData then moves a state machine through three stages: the synch string, the fixed header
 * holding the frame length, and the frame body. A complete frame is copied out, wrapped in an
 * XFrameEncapsulator and queued under a lock, into the System list or the general list, and the
 * matching AutoResetEvent is set. A read or framing error stops the loop and is reported through
 * ExceptionOccured unless a stop was already requested.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;

namespace Obvetor.XACCv3
{
    class XSocketListener
    {
        #region XFrameEncapsulator
        /// <summary>
        /// Wraps one received frame's raw bytes, parsed once at construction into the frame, its
        /// extension headers and its XML body.
        /// </summary>
        public class XFrameEncapsulator
        {
            #region fields
            private XFrame frame;
            private string xmlMsg;
            private byte[] rawMsg;
            private List<XExtHeader> headerList;

            #endregion

            #region constructor
            public XFrameEncapsulator(byte[] rawMsg)
            {
                this.rawMsg = rawMsg;
                // Null or empty input leaves the frame, the headers and the XML null.
                if (rawMsg != null && rawMsg.Length != 0)
                {
                    frame = XFrameUtil.GetFrame(this.rawMsg, out headerList, out xmlMsg);
                }
            }
            #endregion

            #region properties
            public XFrame Frame
            {
                get 
                {
                    if (frame != null)
                    {
                        // The XML body is deserialized into the frame on every read of this
                        // property, not just once.
                        frame.DeserializeFrameData(xmlMsg);
                    }
                    return frame;
                }
            }

            public XHeaderRec FrameHeader
            {
                get
                {
                    // An unparsed frame yields a default header, so routing in ReadFrame still
                    // gets a CommandClass value.
                    return frame != null ? frame.Header : new XHeaderRec();
                }
            }

            public List<XExtHeader> HeaderList
            {
                get { return headerList; }
            }
            #endregion

            #region functions
            public bool IsRawDataEqual(byte[] rawData)
            {
                // Byte-by-byte equality, used to avoid queuing a frame identical to one already
                // waiting.
                return rawMsg != null && rawData != null && rawMsg.Length == rawData.Length && Enumerable.SequenceEqual(rawMsg, rawData);
            }
            #endregion
        }
        #endregion

        #region fields
        private List<XFrameEncapsulator> framesToReadList;
        private List<XFrameEncapsulator> systemFramesToReadList;

        #region read buffer signals
        /// <summary>
        /// Starting buffer size; longer frames make the buffer grow, and it never shrinks.
        /// </summary>
        private const int MainBufferSize = 8 * 1024;
        private enum ReadState { SYNCH_STRING_WAIT, SYNCH_STRING_READ, HEADER_READ, FRAME_READ }

        private ReadState state = ReadState.SYNCH_STRING_WAIT;
        private byte[] mainBuf = new byte[MainBufferSize];
        /// <summary>
        /// Bytes of the current frame held in mainBuf, counted from the start of the synch string;
        /// this is also the offset of the next read.
        /// </summary>
        private int readed = 0;
        /// <summary>
        /// Total frame size taken from the header, synch string and header included, since
        /// ReadFrame compares it with readed.
        /// </summary>
        private int frameLength = 0;
        /// <summary>
        /// Size and offset for the next Receive, set by ScheduleRead and used by Start's loop.
        /// </summary>
        private int nextReadSize = XFrameUtil.SynchStringSize;
        private int nextReadOffset = 0;
        #endregion

        private AutoResetEvent checkerThreadBlocker;
        private AutoResetEvent systemCheckerThreadBlocker;
        private Socket clientSocket;

        private volatile Boolean shouldStop;

        private long noFramesRecived = 0;
        private DateTime lastFrameRecived;
        #endregion

        #region constructor
        public XSocketListener(ref Socket socket, ref AutoResetEvent checkerThreadBlocker,
            ref AutoResetEvent systemCheckerThreadBlocker,
            ref List<XFrameEncapsulator> framesToReadList, ref List<XFrameEncapsulator> systemFramesToReadList)
        {
            this.clientSocket = socket;
            this.framesToReadList = framesToReadList;
            this.systemFramesToReadList = systemFramesToReadList;
            this.checkerThreadBlocker = checkerThreadBlocker;
            this.systemCheckerThreadBlocker = systemCheckerThreadBlocker;

            // Primes the state machine so the first Receive looks for the synch string at offset
            // 0.
            StartNewRead();
        }
        #endregion

        #region events
        public event SocketListenerErrorEventHandler ExceptionOccured;
        #endregion

        #region properties
        public long NoFramesRecived
        {
            get { return noFramesRecived; }
        }

        public DateTime LastFrameRecived
        {
            get { return lastFrameRecived; }
        }
        #endregion

        #region public functions
        public void Start()
        {
            shouldStop = false;
            while (!shouldStop)
            {
                WaitForData(nextReadSize, nextReadOffset);
            }
        }

        public void RequestStop()
        {
            // Only sets the flag; a Receive already blocked keeps waiting until data arrives or
            // the socket fails.
            shouldStop = true;
        }

        public void SetClientSocket(ref Socket socket)
        {
            // Later reads use the new socket; the buffer and the parse state are kept.
            clientSocket = socket;
        }
        #endregion

        #region read functions
        private void StartNewRead()
        {
            state = ReadState.SYNCH_STRING_WAIT;
            readed = 0;
            ScheduleRead(XFrameUtil.SynchStringSize, 0);
        }

        private ReadState ReadSychStr(byte[] bufSych, int funcReaded)
        {
            // Decodes the first SynchStringSize bytes of the buffer; received positions are then
            // compared one at a time with the expected string at index readed.
            string synchCheck = new System.Text.UTF8Encoding(false).GetString(bufSych, 0, XFrameUtil.SynchStringSize);
            for (int i = 0; i < funcReaded; i++)
            {
                if (readed < XFrameUtil.SynchStringSize)
                    if (synchCheck[readed] != XFrameUtil.SynchString[readed])
                    {
                        // On a mismatch the match restarts, and the next read fills the buffer
                        // again from offset 0.
                        readed = 0;
                        state = ReadState.SYNCH_STRING_WAIT;
                    }
                    else
                    {
                        state = ReadState.SYNCH_STRING_READ;
                        readed++;
                    }
            }
            // Once every synch position matches, the header is read straight after it, at offset
            // readed.
            if (readed == XFrameUtil.SynchStringSize)
                state = ReadState.HEADER_READ;

            return state;
        }

        private ReadState ReadHeader(byte[] bufHeader, int funcReaded)
        {
            readed += funcReaded;
            if (readed == XFrame.XFHeaderSize + XFrameUtil.SynchStringSize)
            {
                // The length is the Int32 just after the synch string, decoded by BitConverter in
                // the machine's byte order.
                frameLength = BitConverter.ToInt32(bufHeader, XFrameUtil.SynchStringSize);
                state = ReadState.FRAME_READ;
            }
            return state;
        }

        private ReadState ReadFrame(byte[] bufFrame, int funcReaded)
        {
            readed += funcReaded;
            if (readed == frameLength)
            {
                try
                {
                    byte[] fullFrame = new byte[frameLength];
                    // mainBuf may be larger than the frame, so exactly frameLength bytes are
                    // copied out, synch string and header included.
                    Array.Copy(bufFrame, fullFrame, frameLength);

                    noFramesRecived++;
                    lastFrameRecived = DateTime.Now;

                    XFrameEncapsulator frameEncapsulator = new XFrameEncapsulator(fullFrame);
                    // System frames go to their own queue and event, so they are processed apart
                    // from ordinary traffic.
                    if (frameEncapsulator.FrameHeader.CommandClass == (int)Frames.XCommandClass.System)
                    {
                        lock (systemFramesToReadList)
                        {
                            // A frame whose bytes equal one still queued is dropped, but the event
                            // is set either way.
                            if (!systemFramesToReadList.Any(o => o.IsRawDataEqual(fullFrame)))
                            {
                                systemFramesToReadList.Add(frameEncapsulator);
                            }
                        }
                        systemCheckerThreadBlocker.Set();
                    }
                    else
                    {
                        lock (framesToReadList)
                        {
                            if (!framesToReadList.Any(o => o.IsRawDataEqual(fullFrame)))
                            {
                                framesToReadList.Add(frameEncapsulator);
                            }
                        }
                        checkerThreadBlocker.Set();
                    }
                }
                catch (Exception ex)
                {
                    if (shouldStop == false)
                        OnExceptionOccured(ex);
                    // Both consumers are woken so neither is left waiting after the error.
                    checkerThreadBlocker.Set();
                    systemCheckerThreadBlocker.Set();
                }
                // Resets the state to SYNCH_STRING_WAIT and schedules the next synch read, so
                // ReadData schedules nothing more for this frame.
                StartNewRead();

            }
            return state;
        }

        //beginning of read processing
        private void WaitForData(int numBytes, int offset)
        {
            try
            {
                // Receive may return fewer bytes than asked; ReadData then asks for the rest at
                // the advanced offset.
                int funcReaded = clientSocket.Receive(mainBuf, offset, numBytes, SocketFlags.None); //Socket exception if the application have stopped
                ReadData(funcReaded);
            }
            catch (Exception ex)
            {
                if (shouldStop == false)
                    OnExceptionOccured(ex);
            }
        }

        private void ReadData(int funcReaded)
        {
            // Receive returning 0 means the peer closed the connection, which is reported as a
            // connection reset.
            if (funcReaded == 0)
            {
                if (!shouldStop)
                    OnExceptionOccured(new SocketException((int)SocketError.ConnectionReset));
                return;
            }

            switch (state)
            {
                case ReadState.SYNCH_STRING_WAIT:
                case ReadState.SYNCH_STRING_READ:
                    if ((state = ReadSychStr(mainBuf, funcReaded)) == ReadState.HEADER_READ)
                        ScheduleRead(XFrame.XFHeaderSize, readed);
                    else
                        ScheduleRead(XFrameUtil.SynchStringSize - readed, readed);
                    break;
                case ReadState.HEADER_READ:
                    // Header still incomplete, so the rest is requested. For example, with synch
                    // size S, header size H and readed at S+3, the next read asks for H-3 bytes at
                    // offset S+3.
                    if ((state = ReadHeader(mainBuf, funcReaded)) == ReadState.HEADER_READ)
                        ScheduleRead((XFrame.XFHeaderSize + XFrameUtil.SynchStringSize) - readed, readed);
                    else
                    {
                        // A length shorter than synch string plus header cannot hold a frame;
                        // reporting it stops the loop, and no further read is scheduled.
                        if (frameLength < XFrame.XFHeaderSize + XFrameUtil.SynchStringSize)
                        {
                            if (!shouldStop)
                                OnExceptionOccured(new InvalidDataException("Invalid frame length: " + frameLength));
                            return;
                        }

                        // For example, a frameLength of 20000 with the 8192-byte buffer grows the
                        // buffer to 20000 bytes, keeping the synch and header bytes already read.
                        if (frameLength > mainBuf.Length)
                        {
                            EnlargeMainBuffer(frameLength);
                        }

                        // Reads the body into the bytes right after the header.
                        ScheduleRead(frameLength - readed, readed);
                    }

                    break;
                case ReadState.FRAME_READ:
                    if ((state = ReadFrame(mainBuf, funcReaded)) == ReadState.FRAME_READ)
                        ScheduleRead(frameLength - readed, readed);
                    break;
            }
        }

        private void EnlargeMainBuffer(int newBufferSize)
        {
            int currBufferSize = mainBuf.Length;
            byte[] tmpBuf = mainBuf;
            mainBuf = new byte[newBufferSize];
            Array.Copy(tmpBuf, mainBuf, currBufferSize);
        }

        private void ScheduleRead(int numBytes, int offset)
        {
            nextReadSize = numBytes;
            // Only records the request; the read itself happens on Start's next pass.
            nextReadOffset = offset;
        }
        #endregion

        private void OnExceptionOccured(Exception e)
        {
            // Stops first, so Start's loop ends after this pass.
            RequestStop();
            if (ExceptionOccured != null)
                ExceptionOccured(this, new ExceptionEventArgs(e));
        }
    }
}
