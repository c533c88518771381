/*
 * Defines the CTI payload that XSelnoVexFrame serializes. XSelnoVexData carries a client IP plus
 * lists of LineInfo and CallInfo; each CallInfo may hold a CallParty and a CallPartyEx, and each
 * party name is a CallPartyName. The System.Xml.Serialization attributes shape the XML: lists and
 * nested objects become child elements, PID, CallID, isNewCall and RelatedCallID become
 * attributes, and a name becomes element text with a nameSRC attribute. Constructors set the
 * values used when a field is never assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obvetor.XACCv3.Frames
{
    public partial class XSelnoVexFrame : XFrame
    {
        #region Subtypes

        /// <summary>
        /// Klasa przkazujca dane dla CommandClass CcSelnoVex
        /// </summary>
        public partial class XSelnoVexData : XFrameData
        {
            /// <summary>
            /// ClientIP is a plain string with no format check. Under XmlSerializer, IsNullable =
            /// false drops a null value from the XML instead of writing an xsi:nil element.
            /// </summary>
            private String clientIP;

            /// <summary>
            /// IP
            /// </summary>
            [XmlElement(IsNullable = false)]
            public String ClientIP
            {
                get { return clientIP; }
                set { clientIP = value; }
            }
            

            /// <summary>
            /// With XmlElement on a list, XmlSerializer writes each LineInfo as its own LinesInfo
            /// element directly under the data element, with no wrapping list element. Two lines
            /// give two sibling LinesInfo elements, and a null list writes nothing.
            /// </summary>
            private List<LineInfo> linesInfo;

            /// <summary>
            /// Informacje o liniach
            /// </summary>
            [XmlElement(IsNullable = false)]
            public List<LineInfo> LinesInfo
            {
                get { return linesInfo; }
                set { linesInfo = value; }
            }
            
            
            /// <summary>
            /// Flattened like LinesInfo: each call becomes a CallsInfo element under the data
            /// element.
            /// </summary>
            private List<CallInfo> callsInfo;

            /// <summary>
            /// Informacje o polaczeniach
            /// </summary>
            [XmlElement(IsNullable = false)]
            public List<CallInfo> CallsInfo
            {
                get { return callsInfo; }
                set { callsInfo = value; }
            }

                             
            #region XFrameData overrides

            public override XCommandClass CommandClass
            {
                get { return XCommandClass.CcSelnoVex; }
            }

            #endregion
        }

        /// <summary>
        /// Describes one telephone line. Only PID and LineServiceProvider are XML attributes; the
        /// other properties become child elements named after the property.
        /// </summary>
        public class LineInfo
        {
            /// <summary>
            /// XmlSerializer calls this constructor first and then sets only the elements present.
            /// So if SupportsVoiceCalls is missing it stays true, while the other flags stay false
            /// and the counts stay 0.
            /// </summary>
            public LineInfo()
            {
                this.activeCallCount = 0;
                this.name = String.Empty;
                this.supportsVoiceCalls = true;
                this.maxActiveCallCount = 0;
                this.mediaModes = 0;
                this.pid = 0;
                this.lineServiceProvider = String.Empty;
                this.canDial = false;
                this.isDefault = false;
            }
            
            private bool isDefault;

            public bool IsDefault
            {
                get { return isDefault; }
                set { isDefault = value; }
            }
            private bool canDial;

            public bool CanDial
            {
                get { return canDial; }
                set { canDial = value; }
            }

            /// <summary>
            /// Unsigned count; XmlSerializer cannot parse a negative number into uint, so such XML
            /// fails to deserialize.
            /// </summary>
            private uint activeCallCount;

            public uint ActiveCallCount
            {
                get { return activeCallCount; }
                set { activeCallCount = value; }
            }

            private String name;

            public String Name
            {
                get { return name; }
                set { name = value; }
            }
            

            private bool supportsVoiceCalls;

            public bool SupportsVoiceCalls
            {
                get { return supportsVoiceCalls; }
                set { supportsVoiceCalls = value; }
            }
            


            private uint maxActiveCallCount;

            public uint MaxActiveCallCount
            {
                get { return maxActiveCallCount; }
                set { maxActiveCallCount = value; }
            }
            
            private uint mediaModes;

            public uint MediaModes
            {
                get { return mediaModes; }
                set { mediaModes = value; }
            }
            

            private uint pid;

            /// <summary>
            /// Written as a PID attribute on the line element; the attribute name is given
            /// explicitly, so renaming the property leaves the XML unchanged.
            /// </summary>
            [XmlAttribute("PID")]
            public uint PID
            {
                get { return pid; }
                set { pid = value; }
            }
            

            private String lineServiceProvider;

            /// <summary>
            /// Starts as an empty string, so a fresh LineInfo writes LineServiceProvider="" rather
            /// than leaving the attribute out.
            /// </summary>
            [XmlAttribute("LineServiceProvider")]
            public String LineServiceProvider
            {
                get { return lineServiceProvider; }
                set { lineServiceProvider = value; }
            }
        }

        /// <summary>
        /// Describes one call. CallOrigin, CallReason and CallState are child elements holding
        /// numeric codes, while PID, CallID, isNewCall and RelatedCallID are attributes.
        /// </summary>
        public class CallInfo
        {
            /// <summary>
            /// Both party objects start null, so a new CallInfo serializes with no party elements
            /// until one is assigned; all numbers start at 0.
            /// </summary>
            public CallInfo()
            {
                callID = 0;
                callOrigin = 0;
                callParty = null;
                callPartyEx = null;
                callReason = 0;
                callState = 0;
                isNewCall = false;
                relatedCallID = 0;
            }
            
            private uint callOrigin;

            public uint CallOrigin
            {
                get { return callOrigin; }
                set { callOrigin = value; }
            }
            
            
            private uint callReason;

            public uint CallReason
            {
                get { return callReason; }
                set { callReason = value; }
            }
            
            private uint callState;

            public uint CallState
            {
                get { return callState; }
                set { callState = value; }
            }
            
            
            private CallParty callParty;

            [XmlElement(IsNullable = false)]
            public CallParty CallParty
            {
                get { return callParty; }
                set { callParty = value; }
            }
            

            private CallPartyEx callPartyEx;

            /// <summary>
            /// CallPartyEx derives from CallParty, so this element carries every CallParty field
            /// plus the redirect fields. It is a separate object from CallParty above, and the two
            /// can hold different values.
            /// </summary>
            [XmlElement(IsNullable = false)]
            public CallPartyEx CallPartyEx
            {
                get { return callPartyEx; }
                set { callPartyEx = value; }
            }
            
            private uint pid;

            [XmlAttribute("PID")]
            public uint PID
            {
                get { return pid; }
                set { pid = value; }
            }
            

            /// <summary>
            /// Nothing here checks that RelatedCallID refers to another CallInfo in the same list.
            /// </summary>
            private uint callID;

            [XmlAttribute("CallID")]
            public uint CallID            
            {
                get { return callID; }
                set { callID = value; }
            }
            

            private bool isNewCall;

            /// <summary>
            /// The XML attribute is spelled isNewCall with a lowercase first letter, while the
            /// property is IsNewCall.
            /// </summary>
            [XmlAttribute("isNewCall")]
            public bool IsNewCall
            {
                get { return isNewCall; }
                set { isNewCall = value; }
            }
            

            private uint relatedCallID;

            [XmlAttribute("RelatedCallID")]
            public uint RelatedCallID
            {
                get { return relatedCallID; }
                set { relatedCallID = value; }
            }            
        }

        /// <summary>
        /// One party name with its source marker. For example, Name "A" and NameSrc "B" inside
        /// CallerName serialize as a CallerName element with attribute nameSRC="B" and text A.
        /// </summary>
        public class CallPartyName
        {
            /// <summary>
            /// Both strings start empty, so a new CallPartyName writes an empty element with
            /// nameSRC="" rather than dropping the attribute.
            /// </summary>
            public CallPartyName()
            {
                name = string.Empty;
                nameSrc = string.Empty;
            }
            
            string name;

            [XmlText]
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            

            string nameSrc;

            [XmlAttribute(AttributeName = "nameSRC")]
            public string NameSrc
            {
                get { return nameSrc; }
                set { nameSrc = value; }
            }
            
        }

        /// <summary>
        /// The caller, called and connected parties each have an ID string and an optional
        /// CallPartyName, and MappedTo and IsAlarm are stored as given. No member has an XML
        /// attribute, so each becomes a child element named after its property.
        /// </summary>
        public class CallParty
        {
            /// <summary>
            /// IDs and MappedTo start empty but the name objects start null. An unset ID is
            /// therefore still written as an empty element, while an unset name is left out.
            /// </summary>
            public CallParty()
            {
                calledID = string.Empty;
                calledName = null;
                callerID = string.Empty;
                callerName = null;
                connectedID = string.Empty;
                connectedName = null;
                mappedTo = string.Empty;
                isAlarm = false;
            }
            
            string callerID;
            public string CallerID
            {
                get { return callerID; }
                set { callerID = value; }
            }
            

            CallPartyName callerName;

            public CallPartyName CallerName
            {
                get { return callerName; }
                set { callerName = value; }
            }
            

            string calledID;

            public string CalledID
            {
                get { return calledID; }
                set { calledID = value; }
            }
            
            
            CallPartyName calledName;

            public CallPartyName CalledName
            {
                get { return calledName; }
                set { calledName = value; }
            }            
            

            string mappedTo;

            public string MappedTo
            {
                get { return mappedTo; }
                set { mappedTo = value; }
            }
            

            bool isAlarm;
            public bool IsAlarm
            {
                get { return isAlarm; }
                set { isAlarm = value; }
            }
            

            string connectedID;

            public string ConnectedID
            {
                get { return connectedID; }
                set { connectedID = value; }
            }
            

            CallPartyName connectedName;

            public CallPartyName ConnectedName
            {
                get { return connectedName; }
                set { connectedName = value; }
            }         
        }

        /// <summary>
        /// Adds a redirecting party and a redirection party, each again an ID string with an
        /// optional name.
        /// </summary>
        public class CallPartyEx : CallParty
        {
            /// <summary>
            /// C# runs the CallParty constructor first, so a new instance also has empty inherited
            /// IDs and null inherited names.
            /// </summary>
            public CallPartyEx()
            {
                redirectingID = string.Empty;
                redirectingName = null;
                redirectionID = string.Empty;
                redirectionName = null;
            }

            string redirectingID;

            public string RedirectingID
            {
                get { return redirectingID; }
                set { redirectingID = value; }
            }
            
            CallPartyName redirectingName;

            public CallPartyName RedirectingName
            {
                get { return redirectingName; }
                set { redirectingName = value; }
            }
            

            string redirectionID;

            public string RedirectionID
            {
                get { return redirectionID; }
                set { redirectionID = value; }
            }
            

            CallPartyName redirectionName;

            public CallPartyName RedirectionName
            {
                get { return redirectionName; }
                set { redirectionName = value; }
            }
            
        }

        #endregion
    }
}
