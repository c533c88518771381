/*
 * Holds the state of one telephony call as filled in from a CTI event, and builds two strings from
 * it: a key joining the call number, called number and line number, and a one-line status text.
 * ToString reads the owning Line's name and uses TapiHelper to turn the call state into a
 * description, so Line must be set before ToString is called.
 */
using System;
using SelnoVex.Enums;

namespace Obvetor.ObraTix.TAPI
{
    public class Call
    {
        private ObvetorCallOrigins callOrigins;
        private ObvetorCallStates callStates;
        private ObvetorCallReasons callReasons;
        private uint linePID;
        private uint id;
        private bool isNewCall;
        private uint relatedCallID;
        private string callerID;
        private string callerMatchedNames;
        private string calledID;
        private string mappedTo;
        private bool isAlarm;
        private string connectedID;
        private string redirectingID;
        private string redirectionID;
        private DateTime modified;
        private long? callerSpecialGroup;
        /// <summary>
        /// Owning line; ToString dereferences it without a null check, so a call without a line
        /// throws there.
        /// </summary>
        private Line line;

        public Line Line
        {
            get { return line; }
            set { line = value; }
        }

        public long? CallerSpecialGroup
        {
            get { return callerSpecialGroup; }
            set { callerSpecialGroup = value; }
        }

        public string CallerMatchedNames
        {
            get { return callerMatchedNames; }
            set { callerMatchedNames = value; }
        }

        public DateTime Modified
        {
            get { return modified; }
            set { modified = value; }
        }
        public ObvetorCallOrigins CallOrigins
        {
            get { return callOrigins; }
            set { callOrigins = value; }
        }

        public ObvetorCallStates CallStates
        {
            get { return callStates; }
            set { callStates = value; }
        }

        public ObvetorCallReasons CallReasons
        {
            get { return callReasons; }
            set { callReasons = value; }
        }

        public uint LinePID
        {
            get { return linePID; }
            set { linePID = value; }
        }

        public uint ID
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsNewCall
        {
            get { return isNewCall; }
            set { isNewCall = value; }
        }

        public uint RelatedCallID
        {
            get { return relatedCallID; }
            set { relatedCallID = value; }
        }

        public string CallerID
        {
            get { return callerID; }
            set { callerID = value; }
        }

        public string CalledID
        {
            get { return calledID; }
            set { calledID = value; }
        }

        public string MappedTo
        {
            get { return mappedTo; }
            set { mappedTo = value; }
        }

        public bool IsAlarm
        {
            get { return isAlarm; }
            set { isAlarm = value; }
        }

        public string ConnectedID
        {
            get { return connectedID; }
            set { connectedID = value; }
        }

        public string RedirectingID
        {
            get { return redirectingID; }
            set { redirectingID = value; }
        }

        public string RedirectionID
        {
            get { return redirectionID; }
            set { redirectionID = value; }
        }

        /// <summary>
        /// Joins the three values with no separator: with id 12, calledID "345" and linePID 6 the
        /// key is "123456". A null calledID is formatted as an empty string, which gives "126".
        /// </summary>
        public string GetCallKey()
        {
            return String.Format("{0}{1}{2}", id.ToString() , calledID, linePID.ToString()); 
        }

        /// <summary>
        /// Builds the status line from the line name, the caller, the party chosen as answering and
        /// the state description.
        /// </summary>
        public override string ToString()
        {
            string cid = string.Empty;
            // A non-empty redirection number takes priority over every other candidate for the
            // answering party.
            if (!string.IsNullOrEmpty(redirectionID))
            {
                cid = redirectionID;
            }
            else
            {
                // For an internal or external call that is connected or idle and has a connected
                // number, the called number is shown instead of that connected number. Every other
                // case, including an empty connectedID, falls back to connectedID, which may
                // itself be null or empty.
                if ((this.callOrigins == ObvetorCallOrigins.Internal || this.callOrigins == ObvetorCallOrigins.External) &&
                    (this.callStates == ObvetorCallStates.Connected || this.callStates == ObvetorCallStates.Idle) && 
                    !string.IsNullOrEmpty(this.connectedID))
                {
                    cid = this.calledID;
                }
                else
                {
                    cid = this.connectedID;
                }
            }

            return string.Format("Linia {0} - dzwoni: {1}; odebrał: {2}; status: {3}", this.line.Name, this.callerID, cid, TapiHelper.GetStateDescription(this.callStates));
        }
    }
}
