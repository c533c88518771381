/*
 * Records a reply state: the time of the change, the resulting status and whether the change was
 * automatic. It also has optional slots for a RequestError deny and a NaviDataAckResponse
 * acknowledgement. Id comes from BaseEntity and reads -1 until assigned.
 */
using System;
using Obvetor.AVLUniversal.XsdModel.Base;
using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.AVLUniversal.XsdModel.Navi;

namespace Obvetor.AVLUniversal.DataModel.RequestModel
{
    public class RequestReply : BaseEntity
    {
        /// <summary>
        /// Left unset, so a new reply reports New (0).
        /// </summary>
        private RequestStatusKind currentStatus;

        public DateTime ChangeTime
        {
            get
            { return changeTime; }
            set
            { this.changeTime = value; }
        }
        private DateTime changeTime;

        public RequestStatusKind CurrentStatus
        {
            get
            { return currentStatus; }
            set
            { currentStatus = value; }
        }

        private bool automaticChange;
        public bool AutomaticChange
        {
            get
            { return automaticChange; }
            set
            { this.automaticChange = value; }
        }

        /// <summary>
        /// Deny and ack are separate fields; nothing here keeps both from being set or both from
        /// being null, so readers must check each one.
        /// </summary>
        public RequestError DenyRequest
        {
            get
            { return denyRequest; }
            set
            { this.denyRequest = value; }
        }

        private RequestError denyRequest;

        public NaviDataAckResponse AckRequest
        {
            get
            { return ackRequest; }
            set
            { ackRequest = value; }
        }
        
        private NaviDataAckResponse ackRequest;
    
    }
}
