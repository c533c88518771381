/*
 * Two thread-safe FIFO queues of frames, identical except for their event delegate types. A Mutex
 * guards every queue operation; Enqueue raises OnNewFrame after releasing it, synchronously on the
 * enqueuing thread, and Dequeue returns null when empty, which FrameChecker uses to stop draining.
 */
using System.Collections.Generic;
using System.Threading;


namespace Obvetor.Shared.ACC
{
    public class FramesQueueIn
    {
        private Queue<CFrame> _fQueue = new Queue<CFrame>();

        /// <summary>
        /// A Mutex must be released on the thread that acquired it; each method here waits and
        /// releases within the same call.
        /// </summary>
        private Mutex mutex = new Mutex();

        public event NewFrameIn OnNewFrame;

        public void Enqueue(CFrame newFrame)
        {
            mutex.WaitOne();
            _fQueue.Enqueue(newFrame);
            mutex.ReleaseMutex();

            // Count is read outside the lock, so another thread may already have emptied the queue
            // by the time handlers run; handlers must accept a null from Dequeue.
            if( OnNewFrame != null && _fQueue.Count > 0 )
               OnNewFrame( new FrameListEventArgs( ) );
        }

        public CFrame Dequeue()
        {
            mutex.WaitOne();
            CFrame frame = null;
            if (_fQueue.Count > 0)
                frame = _fQueue.Dequeue();
            mutex.ReleaseMutex();
            return frame;
        }

        public void Clear()
        {
            mutex.WaitOne();
            _fQueue.Clear();
            mutex.ReleaseMutex();
        }
    }

    public class FramesQueueOut
    {
        private Queue<CFrame> _fQueue = new Queue<CFrame>();

        private Mutex mutex = new Mutex();
        public event NewFrameOut OnNewFrame;

        public void Enqueue(CFrame newFrame)
        {
            mutex.WaitOne();
            _fQueue.Enqueue(newFrame);
            mutex.ReleaseMutex();

            if (OnNewFrame != null && _fQueue.Count > 0)
                OnNewFrame(new FrameListEventArgs());
        }

        public CFrame Dequeue()
        {
            mutex.WaitOne();
            CFrame frame = null;
            if (_fQueue.Count > 0)
                frame = _fQueue.Dequeue();
            mutex.ReleaseMutex();
            return frame;
        }

        public void Clear()
        {
            mutex.WaitOne();
            _fQueue.Clear();
            mutex.ReleaseMutex();
        }

    }   
}
