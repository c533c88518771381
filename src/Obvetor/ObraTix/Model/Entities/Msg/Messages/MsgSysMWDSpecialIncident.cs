/*
 * Defines a system message for a special incident whose typed properties read and write entries in
 * the base message's Attributes store. GetMsgHyperlinks turns those entries into pairs of display
 * label and link. The getters fall back to UNKNOWN or -1 when an attribute is absent or has no
 * long value, so a message with only some fields set still yields defaults. Link building prefers
 * the TypeId and RecordId pair and uses the separate BsisId and IncidentId attributes only when
 * that pair is incomplete.
 */
using System.Collections.Generic;
using Obvetor.Devices;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// MsgSysMWDSpecialIncident - wiadomość systemowa podróżujące między modułami SWD i MWD
    /// powiadamiająca o wystąpieniu Incydentu specjalnego
    /// </summary>
    public class MsgSysMWDSpecialIncident : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// Replaced on every GetMsgHyperlinks call and handed to the caller, so it only ever holds
        /// the result of the latest call.
        /// </summary>
        private Dictionary<string, string> links;
        public MsgSysMWDSpecialIncident()
            : base()
        { }

        /// <summary>
        /// Typ odniesienia Incydentu specjalnego
        /// </summary>
        public enum IncidentTypeEnum : long
        {
            /// <summary>
            /// These numbers are what gets stored under typeId, so changing them changes how
            /// already stored messages are read back.
            /// </summary>
            BSIS = 0,
            INCIDENT = 1,
            UNKNOWN = 2
        }

        /// <summary>
        /// Stored as a long and cast back without a range check, so a stored number outside the
        /// enum comes back as an unnamed enum value rather than UNKNOWN.
        /// </summary>
        public IncidentTypeEnum TypeId
        {
            get
            {
                if (Attributes.ContainsKey("typeId") && Attributes["typeId"].LongVal.HasValue)
                    return (MsgSysMWDSpecialIncident.IncidentTypeEnum) Attributes["typeId"].LongVal.Value;

                return IncidentTypeEnum.UNKNOWN;
            }
            set
            {
                SetLongAttribute("typeId", (long)value);
            }
        }

        /// <summary>
        /// -1 means not set; together with TypeId it decides which branch of GetMsgHyperlinks
        /// builds the links.
        /// </summary>
        public long RecordId
        {
            get
            {
                if (Attributes.ContainsKey("recordId") && Attributes["recordId"].LongVal.HasValue)
                    return Attributes["recordId"].LongVal.Value;

                return -1;
            }
            set
            {
                SetLongAttribute("recordId", value);
            }
        }

        /// <summary>
        /// Consulted only when TypeId is UNKNOWN or RecordId is -1.
        /// </summary>
        public long BsisId
        {
            get
            {
                if (Attributes.ContainsKey("bsisId") && Attributes["bsisId"].LongVal.HasValue)
                    return Attributes["bsisId"].LongVal.Value;

                return -1;
            }
            set
            {
                SetLongAttribute("bsisId", value);
            }
        }

        /// <summary>
        /// Like BsisId, read only in the fallback branch of GetMsgHyperlinks, where it adds the
        /// incident link when it is not -1.
        /// </summary>
        public long IncidentId
        {
            get
            {
                if (Attributes.ContainsKey("incidentId") && Attributes["incidentId"].LongVal.HasValue)
                    return Attributes["incidentId"].LongVal.Value;

                return -1;
            }
            set
            {
                SetLongAttribute("incidentId", value);
            }
        }

        #region IMsgHyperlinkContainer members
        /// <summary>
        /// With SmartLinks set, links are taken from the Content text and the id attributes are
        /// ignored.
        /// </summary>
        public Dictionary<string, string> GetMsgHyperlinks()
        {
            if (SmartLinks)
            {
                links = StandardOperations.GetLinksFromText(Content);
            }
            else
            {
                links = new Dictionary<string, string>();
                // Example: TypeId INCIDENT with RecordId 42 gives one link labelled Zdarzenie
                // pointing at id 42. TypeId UNKNOWN with BsisId 7 and IncidentId 42 goes to the
                // else branch and can give both a BSIS link and an incident link.
                if (TypeId != IncidentTypeEnum.UNKNOWN && RecordId != -1)
                {
                    if (TypeId == (long)IncidentTypeEnum.BSIS)
                    {
                        BSISElement element = new BSISElement();
                        element.Id = RecordId;
                        // Read reports whether the element was loaded; when it fails no link is
                        // added, and the dictionary can come back empty.
                        if (element.Read())
                        {
                            // The cryptonym is appended in parentheses only when present, so name
                            // Alpha with cryptonym A1 gives the label "Alpha (A1)".
                            string cryptonim = string.Empty;
                            if (!string.IsNullOrEmpty(element.Cryptonym))
                                cryptonim = string.Format(" ({0})", element.Cryptonym);

                            // The link carries the element's UserOuId as the ou parameter and the
                            // record id as the id.
                            links.Add(string.Format("{0}{1}", element.Name, cryptonim),
                                string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", element.UserOuId, RecordId));
                        }
                    }
                    else if (TypeId == IncidentTypeEnum.INCIDENT)
                    {
                        links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", RecordId));
                    }
                }
                else
                {

                    if (BsisId != -1)
                    {
                        BSISElement element = new BSISElement();
                        element.Id = BsisId;
                        if (element.Read())
                        {
                            string cryptonim = string.Empty;
                            if (!string.IsNullOrEmpty(element.Cryptonym))
                                cryptonim = string.Format(" ({0})", element.Cryptonym);

                            links.Add(string.Format("{0}{1}", element.Name, cryptonim),
                                string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", element.UserOuId, BsisId));
                        }
                    }

                    if (IncidentId != -1)
                    {
                        links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
                    }
                }

            }
            return links;
        }
        #endregion
    }
}
