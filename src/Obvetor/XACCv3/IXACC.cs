/*
 * Declares the contract for a client connection to a message server, with the delegate types that
 * its events and callbacks use. The interface fixes only signatures. An implementation is set up
 * through the settable address, port, client id and user properties, and is started with Open and
 * stopped with Close. It reports through three events and exposes counters and timestamps of
 * frames received and sent. Incoming frames reach ACCNewFrameEventHandler callbacks registered for
 * one command class or a list of them. Outgoing frames go through the Send overloads, which can
 * add a byte priority, a list of receiver ids, or both.
 */
using System;
using System.Collections.Generic;
using Obvetor.XACCv3.Frames;

namespace Obvetor.XACCv3
{
    public delegate void ACCNewFrameEventHandler(object sender, FrameDataEventArgs eventArgs);

    public delegate void ACCNotifyEventHandler(object sender, EventArgs eventArgs);

    /// <summary>
    /// ACCErrorEventHandler, SocketListenerErrorEventHandler, FrameSenderErrorEventHandler and
    /// FrameCheckerErrorEventHandler share one signature but are distinct delegate types. One
    /// method can be subscribed to any of them, but a delegate instance of one type cannot be
    /// assigned to an event of another without wrapping it.
    /// </summary>
    public delegate void ACCErrorEventHandler(object sender, ExceptionEventArgs eventArgs);

    public delegate void SocketListenerErrorEventHandler(object sender, ExceptionEventArgs eventArgs);

    public delegate void FrameSenderErrorEventHandler(object sender, ExceptionEventArgs eventArgs);

    public delegate void FrameCheckerErrorEventHandler(object sender, ExceptionEventArgs eventArgs);

    public delegate void FrameCheckerNewFrameEventHandler(object sender, FrameHeadersEventArgs eventArgs);

    public delegate void PingTimeoutDelegate(int pingTime);

    /// <summary>
    /// A connection to the XACS message server: XACC, or AccAdapter over the older ACC client.
    /// </summary>
    public interface IXACC
    {
        event ACCNotifyEventHandler SocketConnectionEstablished;
        event ACCNotifyEventHandler ConnectionEstablished;
        event ACCErrorEventHandler ExceptionOccured;

        long NoFramesRecived { get; }
        DateTime LastFrameRecived { get; }
        DateTime LastFrameSended { get; }
        long NoFramesSended { get; }
        bool Connected { get; }
        string RemoteAddress { get; set; }
        int RemotePort { get; set; }
        long? ClientOuId { get; set; }
        long? ClientUserId { get; set; }
        string MapWcfPath { get; set; }
        int ClientID { get; }
        string DBAddress { get; }
        int DBPort { get; }
        string DBPath { get; }
        XClientType ClientType { get; }
        string ClientUsername { get; set; }
        string AdditionalInfo { get; set; }
        List<int> ClientGrups { get; set; }

        DateTime GetCurrentTime();
        bool IsTimeSynchronized();
        void Open();
        void Close();

        void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc);
        void AddSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext);
        void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc);
        void AddSubscription(List<XCommandClass> cmdClassLst, ACCNewFrameEventHandler getFrameFunc, bool useCallerContext);
        void RemoveSubscription(XCommandClass cmdClass, ACCNewFrameEventHandler getFrameFunc);
        void RemoveSubscription(ACCNewFrameEventHandler getFrameFunc);
        void AddBsisOuSubscription(List<long> ouIds);
        void RemoveBsisOuSubscription(List<long> ouIds);

        void Send(XFrame.XFrameData frameData);
        void Send(XFrame.XFrameData frameData, byte priority);
        void Send(XFrame.XFrameData frameData, List<int> receiverIDList);
        void Send(XFrame.XFrameData frameData, List<int> receiverIDList, byte priority);

        void SendIDAsk();
        void SendUserListAsk();
        void SendServerListAsk();
        void SendTimeAsk();
    }
}
