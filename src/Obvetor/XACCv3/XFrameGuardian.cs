/*
 * Watches an IXACC connection and tests it with a ping when no frame has arrived lately. Start
 * runs a polling loop on the calling thread. Every 5 seconds, while the client type is not None
 * and the connection is up, the loop starts a test if LastFrameRecived is older than 10 seconds.
 * Each test runs on its own thread: it subscribes to System frames, sends a frame carrying this
 * guardian's GUID, waits 15 seconds and raises OnPingTimeout unless the reply handler saw that
 * GUID echoed back. The testPending flag keeps at most one test in flight.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.Frames.Headers;
using System.IO;

namespace Obvetor.XACCv3
{
    class XFrameGuardian
    {
        #region fields
        private IXACC xaccInstance; 
        private Boolean shouldStop = false;

        //Ping fields
        private readonly int noSecondsWithNoFrame = 10;
        /// <summary>
        /// Time the test thread waits for a reply after sending the ask frame; the idle threshold
        /// above is checked on each 5-second poll.
        /// </summary>
        private readonly int noSecondsWaitingForPing = 15;
        private Thread thrTest = null;
        private Guid testData;
        private volatile Boolean ok = false;
        private volatile Boolean testPending = false;
        private readonly Object synchData = new Object();
        #endregion

        #region constructor
        public XFrameGuardian(IXACC xacc)
        {
            xaccInstance = xacc;
        }
        #endregion

        #region public functions
        public void Start()
        {
            // A fresh token per Start, so only replies carrying this guardian's GUID pass; the
            // loop started below blocks until RequestStop, and any exception from it is swallowed.
            testData = System.Guid.NewGuid();
            try
            {
                //Start the ping mechanism
                RunThread();
            }
            catch
            { }
        }

        public void RequestStop()
        {
            // Ends the polling loop once its current 5-second sleep is over.
            shouldStop = true;
            // A time-out closes the connection from the test thread itself, which must not abort
            // itself before the close is done.
            if (thrTest != null && thrTest.IsAlive && thrTest != Thread.CurrentThread)
            {
                thrTest.Abort();
            }
        }
        #endregion

        #region ping
        private void DoTest()
        {
            lock (synchData)
            {
                // Checked and set under the lock so two polls cannot start overlapping tests;
                // Check clears the flag in its finally block.
                if (testPending)
                    return;
                else
                    testPending = true;
            }
            // Reset before the thread starts, so this test passes only on a reply seen from now
            // on.
            ok = false;
            thrTest = new Thread(Check);
            thrTest.Name = "SystemPingTestThread";
            thrTest.Start();
        }

        private void RunThread()
        {
            shouldStop = false;
            while (!shouldStop)
            {
                Thread.Sleep(5000);
                if (xaccInstance.ClientType != XClientType.None && xaccInstance.Connected)
                {
                    if (xaccInstance.LastFrameRecived < DateTime.Now.AddSeconds(-noSecondsWithNoFrame))
                        DoTest();
                }
            }
        }

        private void Check()
        {
            if (xaccInstance != null && xaccInstance.ClientType != XClientType.None && xaccInstance.Connected)
            {
                try
                {
                    //set subscription to receive system service notifications
                    xaccInstance.AddSubscription(Obvetor.XACCv3.Frames.XCommandClass.System, XACC_NewFrameReceived, true);
                    
                    //ask system to confirm data
                    xaccInstance.Send(GeneratePingAskFrame());
                    // The reply arrives on another thread, which sets ok; this thread looks at it
                    // only after the full 15 seconds have passed.
                    Thread.Sleep(noSecondsWaitingForPing * 1000);
                    if (ok == false)
                    {
                        if (OnPingTimeout != null)
                            OnPingTimeout(noSecondsWaitingForPing);
                    }
                }
                catch
                { }
                finally
                {
                    if (xaccInstance != null)
                    {
                        // Runs even when sending throws, so the handler does not stay subscribed
                        // and clearing testPending lets the next idle poll start a new test.
                        xaccInstance.RemoveSubscription(XACC_NewFrameReceived);
                    }
                    testPending = false;
                }
            }
        }

        private void XACC_NewFrameReceived(object sender, FrameDataEventArgs eventArgs)
        {
            if (eventArgs.FrameData != null && eventArgs.FrameData.CommandNumber == 19)
            {
                string data = ((XSystemFrame.XSystemData) eventArgs.FrameData).CheckData;
                if (!string.IsNullOrEmpty(data))
                {
                    string returnedData = null;
                    using (StringReader reader = new StringReader(data))
                    {
                        // CheckData is read as lines: the text before the first comma of the
                        // second line must equal the GUID. For example, "host" followed by
                        // "<guid>,more" passes; a missing second line leaves returnedData null and
                        // fails.
                        reader.ReadLine();//first line is the name of the computer
                        returnedData = reader.ReadLine();
                    }

                    if (returnedData != null && String.Compare(returnedData.Split(',')[0], testData.ToString()) == 0)
                    {
                        ok = true;
                    }
                }
            }
        }

        private XSystemFrame.XSystemData GeneratePingAskFrame()
        {
            XSystemFrame.XSystemData frameData = new XSystemFrame.XSystemData();
            frameData.CommandNumber = 18;
            frameData.CheckData = testData.ToString();
            return frameData;
        }
        #endregion

        #region events
        public event PingTimeoutDelegate OnPingTimeout;
        #endregion
    }
}
