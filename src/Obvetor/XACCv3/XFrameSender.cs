/*
 * Sends queued frames over a socket on a dedicated loop. Producers add XExtFrame items to the
 * shared framesToSendList under its lock and set the shared AutoResetEvent. Start waits on that
 * event, then takes frames from the front one at a time and writes each one fully to the socket. A
 * send error stops the loop and is reported through ExceptionOccured unless a stop was already
 * requested. NoFramesSended and LastFrameSended count only frames that were written completely.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;

namespace Obvetor.XACCv3
{
    class XFrameSender
    {
        #region XExtFrame
        /// <summary>
        /// Pairs a frame with the extension headers that are serialized together with it.
        /// </summary>
        public class XExtFrame
        {
            #region fields
            private XFrame frame;
            private List<XExtHeader> headerList = new List<XExtHeader>();
            #endregion

            #region constructor
            public XExtFrame(XFrame frame, List<XExtHeader> headerList)
            {
                this.frame = frame;
                this.headerList = headerList;
            }
            #endregion

            #region properties
            public XFrame Frame
            {
                get { return frame; }
                set { frame = value; }
            }

            public List<XExtHeader> HeaderList
            {
                get { return headerList; }
                set 
                {
                    // Assigning null empties the current list instead of storing null; the
                    // constructor, though, stores whatever list it is given.
                    if (value != null)
                    {
                        headerList = value;
                    }
                    else
                    {
                        headerList.Clear();
                    }
                }
            }
            #endregion
        }
        #endregion

        #region fields
        private List<XExtFrame> framesToSendList;
        private volatile Boolean shouldStop;
        private AutoResetEvent senderThreadBlocker;
        private Socket clientSocket;

        private long noFramesSended = 0;
        private DateTime lastFrameSended;
        #endregion

        #region constructors
        /// <summary>
        /// Keeps the caller's list, event and socket objects, so the queue and the wake-up signal
        /// are shared with whoever enqueues frames.
        /// </summary>
        public XFrameSender(ref Socket socket, ref AutoResetEvent threadBlocker, ref List<XExtFrame> framesToSendList)
        {
            this.framesToSendList = framesToSendList;
            senderThreadBlocker = threadBlocker;
            clientSocket = socket;
        }

        #endregion

        #region events
        public event FrameSenderErrorEventHandler ExceptionOccured;
        #endregion

        #region properties
        public long NoFramesSended
        {
            get { return noFramesSended; }
        }

        public DateTime LastFrameSended
        {
            get { return lastFrameSended; }
        }
        #endregion

        #region public functions
        public void Start()
        {
            shouldStop = false;
            while (!shouldStop)
            {
                try
                {
                    // One Set can cover several queued frames, since the inner loop keeps draining
                    // until the list is empty.
                    senderThreadBlocker.WaitOne();
                    // The unlocked Count check only decides whether to keep going; the item itself
                    // is taken under the lock, where Count is checked again.
                    while (framesToSendList.Count > 0 && shouldStop == false)
                    {
                        XExtFrame frameExt;
                        lock (framesToSendList)
                        {
                            if (framesToSendList.Count > 0)
                            {
                                // Frames leave in the order they were added.
                                frameExt = framesToSendList[0];
                                framesToSendList.RemoveAt(0);
                            }
                            else
                                frameExt = null;
                        }

                        if (frameExt != null && shouldStop == false)
                        {
                            SendFrame(frameExt);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // OnExceptionOccured sets shouldStop, so the outer loop ends after reporting.
                    if (shouldStop == false)
                        OnExceptionOccured(ex);
                }
            }
        }

        public void RequestStop()
        {
            // Only sets the flag; a loop blocked in WaitOne sees it once the event is set again,
            // and frames still queued stay in the list.
            shouldStop = true;
        }

        public void SetClientSocket(ref Socket socket)
        {
            // Later frames go to the new socket; the queue and the event are kept.
            clientSocket = socket;
        }
        #endregion

        #region private functions
        private void SendFrame(XExtFrame extFrame)
        {
            byte[] bytesToSend;
            try
            {
                bytesToSend = XFrameUtil.GetBytes(extFrame.Frame, extFrame.HeaderList);
                // Socket.Send may write fewer bytes than asked, so the loop resends the remainder;
                // for example, with 100 bytes and 60 written first, the next call sends 40 bytes
                // from offset 60.
                int sended = clientSocket.Send(bytesToSend, 0, bytesToSend.Length, SocketFlags.None);
                while (sended < bytesToSend.Length)
                    sended += clientSocket.Send(bytesToSend, sended, bytesToSend.Length - sended, SocketFlags.None);

                // Counted only after every byte of the frame has been handed to the socket.
                noFramesSended++;
                lastFrameSended = DateTime.Now;

            }
            catch (Exception ex)
            {
                if (shouldStop == false)
                    OnExceptionOccured(ex);
            }
        }

        private void OnExceptionOccured(Exception e)
        {
            // Stops first, so errors raised while the loop winds down are not reported again.
            RequestStop();
            if (ExceptionOccured != null)
                ExceptionOccured(this, new ExceptionEventArgs(e));
        }
        #endregion
    }
}
