/*
 * Keeps, per XCommandClass, the list of handlers that receive incoming frames, and tells the
 * server through XACC.Send which classes this client wants. The first handler added for a class
 * other than System sends a system frame with command number 9 naming that class; removing the
 * last handler of such a class sends command number 10. OnNewFrameReceived delivers each frame to
 * a snapshot of its class's handlers. A separate list of BSIS OU ids is kept by the
 * Add/RemoveBsisOuSubscription pair, which send command numbers 13 and 14 with the given ids.
 * Where both locks are taken, the dictionary lock comes first.
 */
using System;
using System.Collections.Generic;
using Obvetor.XACCv3.Frames;
using Obvetor.Geo.Common.Threading;

namespace Obvetor.XACCv3
{
    internal class XSubscriptionManager
    {
        #region fields
        private XACC xacc;
        private Dictionary<XCommandClass, List<ACCNewFrameEventHandler>> subscriptionDict = new Dictionary<XCommandClass, List<ACCNewFrameEventHandler>>();
        private List<long> bsisOuIds = new List<long>();
        #endregion

        #region constructor
        public XSubscriptionManager(XACC xacc)
        {
            this.xacc = xacc;
        }
        #endregion

        #region public functions

        #region registering
        public void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc, Boolean useCallerContext)
        {
            // A null handler is ignored.
            if (getFrameFunc == null) return;
            // The lock covers only the if/else that follows.
            lock (subscriptionDict)
            if (subscriptionDict.ContainsKey(cmdClass))
            {
                List<ACCNewFrameEventHandler> delList;
                subscriptionDict.TryGetValue(cmdClass, out delList);
                lock (delList)
                {
                    // With useCallerContext the handler is wrapped by ContextDelegate.Create, and
                    // RemoveSubscription recognizes such wrappers through IDelegateProxy. The same
                    // handler can be added more than once and is then called once per entry.
                    if (useCallerContext)
                        getFrameFunc = ContextDelegate.Create(getFrameFunc) as ACCNewFrameEventHandler;
                    delList.Add(getFrameFunc);
                }
            }
            else
            {
                //to create a new list of ACCNewFrameEventHandler
                List<ACCNewFrameEventHandler> delList = new List<ACCNewFrameEventHandler>();
                if (useCallerContext)
                    getFrameFunc = ContextDelegate.Create(getFrameFunc) as ACCNewFrameEventHandler;
                delList.Add(getFrameFunc);
                subscriptionDict.Add(cmdClass, delList);
                // System-class handlers are kept locally only; no registration frame is sent for
                // them.
                if (cmdClass != XCommandClass.System)
                {
                    //register only the first time you add subscription
                    XSystemFrame.XSystemData frameData = new XSystemFrame.XSystemData();
                    frameData.CommandNumber = 9;
                    frameData.Subscription = cmdClass;
                    xacc.Send(frameData, 200);
                }
            }
        }

        public void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc, Boolean useCallerContext)
        {
            // Each class is added on its own, so an exception partway leaves the earlier classes
            // subscribed.
            foreach (XCommandClass cmdClass in cmdClassLst)
            {
                AddSubscription(cmdClass, getFrameFunc, useCallerContext);
            }
        }

        public void RemoveBsisOuSubscription(List<long> ouIds)
        {
            // Ids not held locally are skipped here but are still included in the frame sent
            // below.
            foreach (long item in ouIds)
            {
                if (bsisOuIds.Contains(item))
                    bsisOuIds.Remove(item);
            }
            // An empty list sends no frame.
            if (ouIds.Count > 0)
            {
                //send remove BSIS message to server
                XSystemFrame.XSystemData frameData = new XSystemFrame.XSystemData();
                frameData.CommandNumber = 14;
                frameData.BSISOUIds = ouIds;
                xacc.Send(frameData, 200);
            }
        }

        public void AddBsisOuSubscription(List<long> ouIds)
        {
            foreach (long item in ouIds)
            {
                // Duplicates are kept out of the local list, but the frame sent carries the
                // caller's list as given, already-held ids included.
                if (!bsisOuIds.Contains(item))
                    bsisOuIds.Add(item);
            }
            if (ouIds.Count > 0)
            {
                //send subscribe BSIS message to server
                XSystemFrame.XSystemData frameData = new XSystemFrame.XSystemData();
                frameData.CommandNumber = 13;
                frameData.BSISOUIds = ouIds;
                xacc.Send(frameData, 200);
            }
        }

        public void RemoveSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc)
        {
            if (getFrameFunc == null) return;
            lock (subscriptionDict)
            if (subscriptionDict.ContainsKey(cmdClass))
            {
                List<ACCNewFrameEventHandler> delList;
                subscriptionDict.TryGetValue(cmdClass, out delList);
                lock (delList)
                {
                    // Walking backwards keeps indexes valid as entries are removed; every matching
                    // entry is removed, wrapped or not.
                    for (int i = delList.Count - 1; i >= 0; i--)
                    {
                        // A wrapped handler is compared by the Method and Target it wraps, because
                        // the wrapper delegate itself differs from the caller's delegate.
                        if (delList[i].Target is IDelegateProxy)
                        {
                            if ((delList[i].Target as IDelegateProxy).Method.Equals(getFrameFunc.Method) && (delList[i].Target as IDelegateProxy).Target.Equals(getFrameFunc.Target))
                            {
                                delList.RemoveAt(i);
                            }
                        }
                        else
                        {
                            if (delList[i].Method.Equals(getFrameFunc.Method) && delList[i].Target.Equals(getFrameFunc.Target))
                            {
                                delList.RemoveAt(i);
                            }
                        }
                    }
                }
                // The class and its server registration are dropped only when no handlers remain.
                if (delList.Count == 0)
                {
                    //unregister only if there is no more subscription for the command class
                    subscriptionDict.Remove(cmdClass);
                    if (cmdClass != XCommandClass.System)
                    {
                        //unregister only if there is no more subscription for the command class
                        XSystemFrame.XSystemData frameData = new XSystemFrame.XSystemData();
                        frameData.CommandNumber = 10;
                        frameData.Subscription = cmdClass;
                        xacc.Send(frameData, 200);
                    }
                }
            }
        }

        public void RemoveSubscription(ACCNewFrameEventHandler getFrameFunc)
        {
            if (getFrameFunc == null) return;
            // Classes are collected first and removed afterwards, because removing them inside the
            // dictionary enumeration would change the collection mid-loop; a class listed twice
            // finds nothing to remove the second time.
            List<XCommandClass> xCmdLst = new List<XCommandClass>();
            lock (subscriptionDict)
            foreach (KeyValuePair<XCommandClass, List<ACCNewFrameEventHandler>> item in subscriptionDict)
            {
                for (int i = 0; i < item.Value.Count; i++)
                {
                    if (item.Value[i].Target is IDelegateProxy)
                    {
                        if ((item.Value[i].Target as IDelegateProxy).Method.Equals(getFrameFunc.Method) && (item.Value[i].Target as IDelegateProxy).Target.Equals(getFrameFunc.Target))
                        {
                            xCmdLst.Add(item.Key);
                        }
                    }
                    else
                    {
                        if (item.Value[i].Method.Equals(getFrameFunc.Method) && item.Value[i].Target.Equals(getFrameFunc.Target))
                        {
                            xCmdLst.Add(item.Key);
                        }
                    }
                }
            }
            foreach (XCommandClass item in xCmdLst)
            {
                RemoveSubscription(item, getFrameFunc);
            }
        }
        #endregion

        #region propagation
        public void OnNewFrameReceived(object sender, FrameDataEventArgs eventArgs)
        {
            // FrameData is dereferenced without a check, and its CommandClass picks the handler
            // list.
            XCommandClass xCmdClass = eventArgs.FrameData.CommandClass;
            ACCNewFrameEventHandler[] handlers = null;
            lock (subscriptionDict)
            {
                List<ACCNewFrameEventHandler> delList;
                if (subscriptionDict.TryGetValue(xCmdClass, out delList))
                {
                    lock (delList)
                    {
                        // Handlers are copied under the locks and called after the locks are
                        // released, so a handler may add or remove subscriptions, as the ping
                        // check does, without changing the list being walked.
                        handlers = delList.ToArray();
                    }
                }
            }
            // With no handlers for the class, the frame is not passed on.
            if (handlers != null)
            {
                foreach (ACCNewFrameEventHandler item in handlers)
                {
                    // Handlers are called one after another, in the order they were added.
                    item(sender, eventArgs);
                }
            }
        }
        #endregion
        #endregion
    }
}
