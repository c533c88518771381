/*
 * Collects deferred actions keyed by id and replays them to a handler when the Windows Forms
 * application goes idle. SetAction records or overwrites an id's data, and on each Idle event
 * every pending action is passed to the handler in sorted key order before the queue is emptied.
 * Subscribing to and unsubscribing from Application.Idle both go through the thread synchronizer's
 * DoAction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker.Native {
  #region DeferredActionsManager
  public class DeferredActionsManager<TActionId> : IDisposable where TActionId : struct {
    readonly IDeferredActionsHandler<TActionId> handler;
    readonly IThreadSynchronizer threadSynchronizer;

    bool isDisposed;
    /// <summary>
    /// Setting the same id twice keeps only the last data: SetAction(k, a) followed by SetAction(k,
    /// b) hands only b to the handler.
    /// </summary>
    SortedDictionary<TActionId, object> actions = new SortedDictionary<TActionId, object>();

    public DeferredActionsManager(IDeferredActionsHandler<TActionId> handler, IThreadSynchronizer threadSynchronizer) {
      this.handler = handler;
      this.threadSynchronizer = threadSynchronizer;
      SubscribeToIdleEvent();
    }
    void OnApplicationIdle(object sender, EventArgs e) {
      // Guards against an Idle event raised after Dispose, when actions is already null.
      if (isDisposed)
        return;
      foreach (KeyValuePair<TActionId, object> action in actions)
        handler.HandleAction(action.Key, action.Value);
      ClearActionsQueueCore();
    }
    public void SetAction(TActionId actionId, object data) {
      CheckIsDisposed();
      actions[actionId] = data;
    }
    public void SetAction(TActionId actionId) {
      CheckIsDisposed();
      SetAction(actionId, null);
    }
    public void ClearActionsQueue() {
      CheckIsDisposed();
      ClearActionsQueueCore();
    }
    void ClearActionsQueueCore() {
      actions.Clear();
    }
    void CheckIsDisposed() {
      if (isDisposed)
        throw new ObjectDisposedException(GetType().Name);
    }
    void SubscribeToIdleEvent() {
      threadSynchronizer.DoAction(SubscribeToIdleEventCore);
    }
    void SubscribeToIdleEventCore() {
      Application.Idle += OnApplicationIdle;
    }
    void UnsubscribeFromIdleEvent() {
      threadSynchronizer.DoAction(UnsubscribeFromIdleEventCore);
    }
    void UnsubscribeFromIdleEventCore() {
      Application.Idle -= OnApplicationIdle;
    }

    public void Dispose() {
      if (!isDisposed) {
        if (actions != null) {
          UnsubscribeFromIdleEvent();
          ClearActionsQueueCore();
          actions = null;
        }
        isDisposed = true;
      }
    }
  }
  #endregion DeferredActionsManager
}
