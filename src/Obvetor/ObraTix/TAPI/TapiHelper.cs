/*
 * Turns CTI event XML into Call objects and maps call origins, call states and event types to
 * Polish display texts. The parser reads the line and event type from the CTIEvent root, then
 * reads the call element's callID attribute and its children, converting state, origin and reason
 * names through Enum.Parse. The description methods return an empty string for any value they have
 * no case for, and the parser returns null instead of throwing on any failure.
 */
using System;
using System.Xml;
using SelnoVex.Enums;

namespace Obvetor.ObraTix.TAPI
{
    public static class TapiHelper
    {
        /// <summary>
        /// Convenience overload for callers that only need the Call; the line name and event
        /// description are discarded.
        /// </summary>
        public static Call GetCallDataFromXml(string xml)
        {
            string l;
            string e;
            return GetCallDataFromXml(xml, out l, out e);
        }

        /// <summary>
        /// Both out values are set to empty first, so they are defined even when parsing fails. The
        /// returned Call is null unless the XML has a CTIEvent root with a call element that has
        /// child nodes and a callID attribute.
        /// </summary>
        public static Call GetCallDataFromXml(string xml, out string line, out string eventType)
        {
            eventType = string.Empty;
            line = string.Empty;

            Call c = null;

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the document are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                XmlNode root = doc.SelectSingleNode("/CTIEvent");
                if (root != null)
                {
                    // The line is taken from the name attribute, or from linePID only when name is
                    // absent; with neither attribute, line stays empty.
                    XmlAttribute lineAtr = root.Attributes["name"];
                    if (lineAtr != null)
                    {
                        line = lineAtr.Value;
                    }
                    else if ((lineAtr = root.Attributes["linePID"]) != null)
                    {
                        line = lineAtr.Value;
                    }

                    XmlAttribute eventTypeAtr = root.Attributes["type"];
                    if (eventTypeAtr != null)
                    {
                        // An unknown event type gives an empty description.
                        eventType = GetEventTypeDescription(eventTypeAtr.Value);
                    }

                    // The SelnoVexCall element is preferred, and ObvetorTapiCTICall is read only
                    // when it is missing. An element that exists but has no child nodes also
                    // yields null.
                    root = doc.SelectSingleNode("/CTIEvent/SelnoVexCall");
                    if (root == null)
                        root = doc.SelectSingleNode("/CTIEvent/ObvetorTapiCTICall");
                    if (root != null && root.HasChildNodes)
                    {
                        XmlAttribute idAtr = root.Attributes["callID"];
                        if (idAtr != null)
                        {
                            c = new Call();
                            // Convert.ToUInt32 throws for a negative, non-numeric or out-of-range
                            // value, and the catch turns that into a null result.
                            c.ID = Convert.ToUInt32(root.Attributes["callID"].Value);
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                // Element names are compared in lower case, so CallerID and
                                // callerid both match. Elements with other names are ignored, and
                                // a repeated element overwrites the earlier value.
                                switch (child.Name.ToLower())
                                {
                                    case "calledid":
                                        c.CalledID = child.InnerText;
                                        break;

                                    case "callerid":
                                        c.CallerID = child.InnerText;
                                        break;

                                    case "callorigin":
                                        c.CallOrigins = GetOriginFromString(child.InnerText);
                                        break;

                                    case "callreason":
                                        c.CallReasons = GetReasonFromString(child.InnerText);
                                        break;

                                    case "callstate":
                                        c.CallStates = GetStateFromString(child.InnerText);
                                        break;

                                    case "connectedid":
                                        c.ConnectedID = child.InnerText;
                                        break;

                                    case "redirectingid":
                                        c.RedirectingID = child.InnerText;
                                        break;

                                    case "redirectionid":
                                        c.RedirectionID = child.InnerText;
                                        break;

                                    case "relatedid":
                                        c.RelatedCallID = Convert.ToUInt32(child.InnerText);
                                        break;

                                    case "mappedto":
                                        c.MappedTo = child.InnerText;
                                        break;

                                    case "isalarm":
                                        // Convert.ToBoolean accepts only true or false, in any
                                        // letter case; text such as 1 throws, and the whole call
                                        // is dropped.
                                        c.IsAlarm = Convert.ToBoolean(child.InnerText);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, from malformed XML to an unparsable enum or number, discards the
                // partly filled call. line and eventType keep whatever was read before the
                // failure.
                c = null;
            }

            return c;
        }

        /// <summary>
        /// Outbound and External share one text, as do Internal and Inbound; any other value
        /// returns an empty string.
        /// </summary>
        public static string GetOriginDescription(ObvetorCallOrigins origin)
        {
            string result = string.Empty;

            switch (origin)
            {
                case ObvetorCallOrigins.Conference:
                    result = "konferencja";
                    break;

                case ObvetorCallOrigins.Outbound:
                case ObvetorCallOrigins.External:
                    result = "połączenie zewnętrzne";
                    break;

                case ObvetorCallOrigins.Internal:
                case ObvetorCallOrigins.Inbound:
                    result = "połączenie wewnętrzne";
                    break;

                case ObvetorCallOrigins.Unknown:
                    result = "nieznane";
                    break;

                case ObvetorCallOrigins.Unavailable:
                    result = "niedostępne";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Idle and Disconnected share the ended text, the three hold states share one text, and
        /// Dialtone, Dialing and Proceeding share the dialing text. Unknown maps to the free-line
        /// text.
        /// </summary>
        public static string GetStateDescription(ObvetorCallStates state)
        {
            string result = string.Empty;

            switch (state)
            {
                case ObvetorCallStates.Unknown:
                    result = "linia wolna";
                    break;

                case ObvetorCallStates.Idle:
                case ObvetorCallStates.Disconnected:
                    result = "zakończono";
                    break;

                case ObvetorCallStates.OnHold:
                case ObvetorCallStates.OnHoldPendingConference:
                case ObvetorCallStates.OnHoldPendingTransfer:
                    result = "rozmowa wstrzymana";
                    break;

                case ObvetorCallStates.Busy:
                    result = "numer zajęty";
                    break;

                case ObvetorCallStates.Connected:
                    result = "połączono";
                    break;

                case ObvetorCallStates.Dialtone:
                case ObvetorCallStates.Dialing:
                case ObvetorCallStates.Proceeding:
                    result = "wybieranie";
                    break;

                case ObvetorCallStates.Ringback:
                    result = "łączenie";
                    break;

                case ObvetorCallStates.Offering:
                    result = "dzwoni";
                    break;

                case ObvetorCallStates.Conferenced:
                    result = "konferencja";
                    break;
            }

            return result;
        }

        private static string GetEventTypeDescription(string eventType)
        {
            string result = string.Empty;

            switch (eventType)
            {
                case "CallStateChanged":
                    result = "zmiana stanu rozmowy";
                    break;

                case "NewCall":
                    result = "nowa rozmowa";
                    break;

                case "CallInfoChanged":
                    result = "zmiana parametrów rozmowy";
                    break;
            }

            return result; 
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and also accepts a numeric string; an unknown name
        /// throws, which GetCallDataFromXml catches.
        /// </summary>
        private static ObvetorCallStates GetStateFromString(string state)
        { 
            return (ObvetorCallStates)Enum.Parse(typeof(ObvetorCallStates), state);
        }

        private static ObvetorCallOrigins GetOriginFromString(string origin)
        { 
            return (ObvetorCallOrigins)Enum.Parse(typeof(ObvetorCallOrigins), origin);
        }

        private static ObvetorCallReasons GetReasonFromString(string reason)
        { 
            return (ObvetorCallReasons)Enum.Parse(typeof(ObvetorCallReasons), reason);
        }
    }
}
