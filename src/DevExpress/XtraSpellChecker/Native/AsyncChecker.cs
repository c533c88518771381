/*
 * Runs spell checks on one low-priority background thread and returns each result as a Task of the
 * error list. DoWork waits for the previous run to end, loads the text, visible range and options
 * into the shared search strategy, then signals the worker. The worker loop checks, completes the
 * task through OnCallBack and signals completion again. The three events pass control between
 * caller and worker, so at most one check runs at a time. Dispose only signals exit; the worker
 * thread then closes the events and disposes the strategy.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;

using DevExpress.XtraSpellChecker;

using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker.Native {
    public class AsyncChecker : IDisposable {
        Thread workingThread;
        TaskCompletionSource<ArrayList> currentSource;
        AutoResetEvent startEvent;
        AutoResetEvent completeEvent;
        ManualResetEvent exitEvent;
        bool isWorking;
        SpellChecker spellChecker;
        AsyncSearchStrategy searchStrategy;
        bool isDisposed;

        public AsyncChecker(SpellChecker spellChecker) {
            this.spellChecker = spellChecker;
            startEvent = new AutoResetEvent(false);
            // Starts signaled so the first DoWork call passes its wait without any earlier run.
            completeEvent = new AutoResetEvent(true);
            exitEvent = new ManualResetEvent(false);
            this.workingThread = new Thread(new ThreadStart(DoBackgroundWork));
            // As a background thread it does not keep the process alive, and lowest priority lets
            // other threads go first.
            this.WorkingThread.Priority = ThreadPriority.Lowest;
            this.WorkingThread.IsBackground = true;
            searchStrategy = CreateSearchStrategy();
            this.WorkingThread.Start();
        }
        Thread WorkingThread { get { return this.workingThread; } }
        public ManualResetEvent ExitEvent { get { return this.exitEvent; } }
        public bool IsWorking { get { return this.isWorking; } }
        AsyncSearchStrategy SearchStrategy { get { return this.searchStrategy; } }
        public SpellChecker SpellChecker { get { return this.spellChecker; } }
        public string Text { get { return this.SearchStrategy.Text; } }
        public Position Start { get { return this.SearchStrategy.StartPosition; } }
        public Position Finish { get { return this.SearchStrategy.FinishPosition; } }
        /// <summary>
        /// Returns null once disposed. Otherwise it blocks until any running check ends, because
        /// the strategy's text and positions are shared with the worker and must not change during
        /// a check.
        /// </summary>
        public virtual Task<ArrayList> DoWork(string text, PositionRange visibleRange, OptionsSpellingBase options) {
            if (isDisposed)
                return null;
            CheckCurrentThread();
            completeEvent.WaitOne();
            TaskCompletionSource<ArrayList> source = new TaskCompletionSource<ArrayList>();
            this.currentSource = source;
            this.SearchStrategy.OptionsSpelling.Assign(options);
            this.SearchStrategy.Text = text;
            this.SearchStrategy.StartPosition = visibleRange.Start;
            this.SearchStrategy.FinishPosition = visibleRange.Finish;
            startEvent.Set();
            return source.Task;
        }
        protected virtual AsyncSearchStrategy CreateSearchStrategy() { return new AsyncSearchStrategy(SpellChecker); }
        /// <summary>
        /// Hands back a clone of the error list, because the worker clears the live list at the
        /// start of its next run. If disposal has begun, the task is cancelled instead, and any
        /// exception thrown here is passed to TrySetException.
        /// </summary>
        protected internal virtual void OnCallBack() {
            if (currentSource != null)
                try {
                    if (!isDisposed)
                        currentSource.SetResult((ArrayList)SearchStrategy.ErrorList.Clone());
                    else
                        currentSource.SetCanceled();
                } catch (Exception e) {
                    currentSource.TrySetException(e);
                }
        }
        void DoBackgroundWork() {
            while (true) {
                if (ExitCondition())
                    break;
                try {
                    isWorking = true;
                    this.SearchStrategy.ClearErrorList();
                    SearchStrategy.Check();
                } catch {
                    this.SearchStrategy.ClearErrorList();
                } finally {
                    OnCallBack();
                    // Set only after the callback, so a DoWork waiting on it finds currentSource
                    // already completed.
                    completeEvent.Set();
                    isWorking = false;
                }
            }
            this.startEvent.Close();
            this.exitEvent.Close();
            this.completeEvent.Close();
            DisposeSearchStrategy();
        }
        bool ExitCondition() {
            // WaitAny returns the lowest signaled index, so a pending start still runs before an
            // exit is seen.
            return WaitHandle.WaitAny(new WaitHandle[] { startEvent, exitEvent }) == 1;
        }
        public void Dispose() {
            if (isDisposed)
                return;
            isDisposed = true;
            exitEvent.Set();
        }
        /// <summary>
        /// Called from the worker itself, DoWork would wait on completeEvent, which only that
        /// thread sets after its current check, so it would block forever; throwing prevents that.
        /// </summary>
        void CheckCurrentThread() {
            if (System.Threading.Thread.CurrentThread == workingThread)
                throw new InvalidOperationException();
        }
        protected virtual void DisposeSearchStrategy() {
            if (this.searchStrategy != null) {
                SearchStrategy.Dispose();
                this.searchStrategy = null;
            }
        }
        public SpellCheckErrorBase GetErrorByWord(string word) {
            return this.SearchStrategy.GetErrorByWord(word);
        }
    }
}
