/*
 * System message about a BSIS element exceeding its dispatch time during an incident. It holds
 * optional element and incident ids as attributes and can build links to them. GetMsgHyperlinks
 * loads the element from storage to label its link and rebuilds the dictionary on each call.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMWDDispatchOvertime : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysMWDDispatchOvertime() { }

        /// <summary>
        /// Returns -1 when bsisId is missing or has no value, so callers and GetMsgHyperlinks can
        /// test for "no element" without catching exceptions.
        /// </summary>
        public long BsisId
        {
            get
            {
                if (Attributes.ContainsKey("bsisId"))
                    if (Attributes["bsisId"].LongVal != null)
                        return (long)Attributes["bsisId"].LongVal;
                return -1;
            }
            set
            {
                SetLongAttribute("bsisId", value);
            }
        }

        /// <summary>
        /// Uses the same -1 rule as BsisId: a message with no incidentId attribute yields -1 and
        /// gets no incident link.
        /// </summary>
        public long IncidentId
        {
            get
            {
                if (Attributes.ContainsKey("incidentId"))
                    if (Attributes["incidentId"].LongVal != null)
                        return (long)Attributes["incidentId"].LongVal;
                return -1;
            }
            set
            {
                SetLongAttribute("incidentId", value);
            }
        }

        Dictionary<string, string> links;
        /// <summary>
        /// Nothing is cached here: each call assigns a new dictionary and reads the element again.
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
                if (BsisId != -1)
                {
                    Obvetor.ObraTix.Model.Entities.BSIS.BSISElement e = new Obvetor.ObraTix.Model.Entities.BSIS.BSISElement();
                    e.Id = BsisId;
                    // If the element cannot be read, for example because it was deleted, the link
                    // is left out and no error is raised.
                    if (e.Read())
                    {
                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(e.Cryptonym))
                            cryptonim = string.Format(" ({0})", e.Cryptonym);
                        // The label is the name plus the cryptonym in brackets when there is one:
                        // name "X" with cryptonym "K1" gives "X (K1)", while an empty cryptonym
                        // gives just "X". The URL uses the element's own UserOuId as ou.
                        links.Add(string.Format("{0}{1}", e.Name, cryptonim), string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", e.UserOuId, BsisId));
                    }
                }
                if (IncidentId != -1)
                {
                    links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
                }
            }
            return links;
        }
    }
}
