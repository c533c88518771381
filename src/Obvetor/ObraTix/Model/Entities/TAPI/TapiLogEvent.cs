/*
 * Stores one telephony log event as a persistent entity. Each setter passes the old and the new
 * value to SetChanged before it overwrites the field. The base entity does the persistence; this
 * class supplies its table name and copies all eleven fields when it is cloned.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.TAPI
{
    /// <summary>
    /// One telephony (TAPI) log event of a line: the source, the call it belongs to, the logged
    /// XML and the result of checking it.
    /// </summary>
    public class TapiLogEvent : StandardPersistentEntity
    {
        private DateTime eventTime;
        private string eventSrc;
        private string logFormat;
        private long lineId;
        /// <summary>
        /// CallId is nullable, so an event can be stored without a numeric call id, with CallKey
        /// held beside it.
        /// </summary>
        private long? callId;
        private string callKey;
        private string logXml;
        private TapiCheckStatus logCheckStatus;
        private bool isAlarm;
        private bool isNewCall;
        private string mappedTo;

        public DateTime EventTime
        {
            get { return eventTime; }
            // SetChanged receives the current field value and the new one, so it must run before
            // the assignment; every setter in this class keeps that order.
            set { SetChanged(eventTime, value); eventTime = value; }
        }

        public string EventSrc
        {
            get { return eventSrc; }
            set { SetChanged(eventSrc, value); eventSrc = value; }
        }

        public string LogFormat
        {
            get { return logFormat; }
            set { SetChanged(logFormat, value); logFormat = value; }
        }

        public long LineId
        {
            get { return lineId; }
            set { SetChanged(lineId, value); lineId = value; }
        }

        public long? CallId
        {
            get { return callId; }
            set { SetChanged(callId, value); callId = value; }
        }

        public string CallKey
        {
            get { return callKey; }
            set { SetChanged(callKey, value); callKey = value; }
        }

        public string LogXml
        {
            get { return logXml; }
            set { SetChanged(logXml, value); logXml = value; }
        }

        public TapiCheckStatus LogCheckStatus
        {
            get { return logCheckStatus; }
            set { SetChanged(logCheckStatus, value); logCheckStatus = value; }
        }

        public bool IsAlarm
        {
            get { return isAlarm; }
            set { SetChanged(isAlarm, value); isAlarm = value; }
        }

        public bool IsNewCall
        {
            get { return isNewCall; }
            set { SetChanged(isNewCall, value); isNewCall = value; }
        }

        public string MappedTo
        {
            get { return mappedTo; }
            set { SetChanged(mappedTo, value); mappedTo = value; }
        }

        public override string GetDBTableName()
        {
            // Name of the table that holds rows of this entity, returned to the base entity.
            return @"SWD_DEV_TAPI_LOG";
        }

        protected override object InternalClone(bool readOnly)
        {
            TapiLogEvent retVal = new TapiLogEvent();
            // CloneEntity copies the base state and the readOnly flag onto the new instance first.
            CloneEntity(retVal, readOnly);
            // The fields are assigned directly rather than through the setters, so no SetChanged
            // call runs for the copy.
            retVal.eventTime = eventTime;
            retVal.eventSrc = eventSrc;
            retVal.logFormat = logFormat;
            retVal.lineId = lineId;
            retVal.callId = callId;
            retVal.callKey = callKey;
            retVal.logXml = logXml;
            retVal.logCheckStatus = logCheckStatus;
            retVal.isAlarm = isAlarm;
            retVal.isNewCall = isNewCall;
            retVal.mappedTo = mappedTo;
            return retVal;
        }
    }
}
