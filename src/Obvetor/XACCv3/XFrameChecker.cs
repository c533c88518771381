/*
 * Runs on its own thread, taking frames off a shared queue and passing each one to subscribers
 * through NewFrameReceived. The list and event given to the constructor are shared with whoever
 * fills the list. Start waits on the event, then empties the list from the front while holding a
 * lock on the list, and raises the event outside that lock. Failures are reported through
 * ExceptionOccured and the loop keeps running. Only a stop request ends it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;

namespace Obvetor.XACCv3
{
    /// <summary>
    /// Klasa przetwarzająca ramki
    /// </summary>
    internal class XFrameChecker
    {
        /// <summary>
        /// Zdarzenie wywoływane gdy nadejdzie ramka od serwera XACS
        /// </summary>
        public event FrameCheckerNewFrameEventHandler NewFrameReceived;

        /// <summary>
        /// Zdarzenie powiadamiające o błędzie który nastąpił podczas przetwarzania otrzymanych ramek
        /// </summary>
        public event FrameCheckerErrorEventHandler ExceptionOccured;

        /// <summary>
        /// The same instance the caller holds, so frames added elsewhere show up here; locking on
        /// this object is how access is coordinated.
        /// </summary>
        private List<XSocketListener.XFrameEncapsulator> framesToReadList;

        private volatile bool shouldStop;

        private AutoResetEvent checkerThreadBlocker;

        /// <summary>
        /// The ref parameters only copy references, so if the caller later reassigns its variables,
        /// this object does not see it.
        /// </summary>
        public XFrameChecker(ref AutoResetEvent threadBlocker, ref List<XSocketListener.XFrameEncapsulator> framesToReadList)
        {
            this.framesToReadList = framesToReadList;
            this.checkerThreadBlocker = threadBlocker;
        }

        /// <summary>
        /// Metoda rozpoczynająca proces nasłuchiwania
        /// </summary>
        public void Start()
        {
            shouldStop = false;
            while (!shouldStop)
            {
                try
                {
                    // One Set wakes one wait and extra signals merge, so the inner loop drains
                    // every queued frame rather than one per wake.
                    checkerThreadBlocker.WaitOne();

                    XFrame frame = null;
                    // Count is checked without the lock as a cheap test; the recheck inside the
                    // lock covers the list being emptied in between.
                    while (framesToReadList.Count > 0 && !shouldStop)
                    {
                        List<XExtHeader> headerList = null;

                        lock (framesToReadList)
                        {
                            if (framesToReadList.Count > 0)
                            {
                                try
                                {
                                    frame = framesToReadList[0].Frame;
                                    headerList = framesToReadList[0].HeaderList;
                                }
                                catch(Exception ex1)
                                {
                                    if (!shouldStop)
                                        OnExceptionOccured(ex1);
                                }
                                finally
                                {
                                    // Removing in finally drops an unreadable head entry too, so
                                    // it cannot stall the queue.
                                    framesToReadList.RemoveAt(0);
                                }
                            }
                            else
                                frame = null;
                        }

                        // The event is raised outside the lock so slow subscribers do not hold up
                        // whoever adds frames.
                        if (frame != null && !shouldStop)
                            OnNewFrameReceived(frame, headerList);
                    }
                }
                catch (Exception ex)
                {
                    // Errors that occur after a stop request are swallowed silently.
                    if (!shouldStop)
                        OnExceptionOccured(ex);
                }
            }
        }

        /// <summary>
        /// Zatrzymanie procesu nasłuchującego
        /// </summary>
        public void RequestStop()
        {
            // This only sets the flag. A thread blocked in WaitOne stays blocked until the event
            // is signalled.
            shouldStop = true;
        }

        /// <summary>
        /// Zdarzenie wywoływane gdy nastąpi prawidłowa odpowiedź od serwera XACS
        /// </summary>
        private void OnNewFrameReceived(XFrame frame, List<XExtHeader> headerList)
        {
            if (NewFrameReceived != null)
                NewFrameReceived(this, new FrameHeadersEventArgs(frame, headerList));
        }

        /// <summary>
        /// Zdarzenie wywoływane gdy nastąpi błąd podczas otrzymywania ramek od XACS
        /// </summary>        
        private void OnExceptionOccured(Exception e)
        {
            if (ExceptionOccured != null)
                ExceptionOccured(this, new ExceptionEventArgs(e));
        }
    }
}
