/*
 * Connects an inbound and an outbound frame queue: each time the inbound queue reports a frame,
 * every queued frame is dequeued and passed to OnGetFrame subscribers, while Send only enqueues on
 * the outbound queue. Start blocks its calling thread until Stop clears the run flag and signals
 * the event.
 */
using System.Threading;

namespace Obvetor.Shared.ACC
{
    public class FrameChecker
    {
        //event handlers
        /// <since version="1.0.1.1"/>
        public event ReceiveNewFrame OnGetFrame;

        /// <since version="1.0.1.1"/>
        public event ReceiveDBInfo OnGetDBInfo;

        /// <since version="1.0.1.1"/>
        public FrameChecker(FramesQueueOut framesQueueOut, FramesQueueIn framesQueueIn)
        {
            _framesQueueOut = framesQueueOut;
            _framesQueueIn = framesQueueIn;
            _framesQueueIn.OnNewFrame += new NewFrameIn(FramesQueueIn_OnNewFrame);
        }

        private void FramesQueueIn_OnNewFrame(FrameListEventArgs e)
        {
            CFrame frame = null;
            // Drains until Dequeue returns null, so one event may deliver several frames and a
            // later event may find the queue already empty.
            while ((frame = _framesQueueIn.Dequeue()) != null)
            {
                autoReset.Set();
                if (OnGetFrame != null)
                    OnGetFrame(frame, e);
            }
        }

        /// <since version="1.0.1.1"/>
        public void Start()
        {
            while (_run)
            {
                autoReset.WaitOne();
            }
        }

        /// <since version="1.0.1.1"/>
        public void Stop()
        {
            _run = false;
            // A freshly built delegate still detaches the handler, because delegates compare equal
            // by target and method.
            _framesQueueIn.OnNewFrame -= new NewFrameIn(FramesQueueIn_OnNewFrame);
            autoReset.Set();
        }

        /// <since version="1.0.1.1"/>
        public void Send(CFrame frame)
        {
            _framesQueueOut.Enqueue(frame);
        }

        private AutoResetEvent autoReset = new AutoResetEvent(false);
        private volatile bool _run = true;

        private FramesQueueIn _framesQueueIn;
        private FramesQueueOut _framesQueueOut;
    }
}
