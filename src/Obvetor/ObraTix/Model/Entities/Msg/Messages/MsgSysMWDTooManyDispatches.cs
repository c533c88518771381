/*
 * System message warning that a BSIS element has too many dispatches, optionally linked to an
 * incident. Element and incident ids are optional attributes with -1 for absent. GetMsgHyperlinks
 * builds up to two links, reading the element from storage each time, and keeps no cache.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMWDTooManyDispatches : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysMWDTooManyDispatches() { }

        public long BsisId
        {
            get
            {
                // The nested checks return the stored id only when the key exists and its value is
                // non-null; every other case gives -1.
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

        public long IncidentId
        {
            get
            {
                // Same -1 rule, so a message raised without an incident has no incident link.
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
        public Dictionary<string, string> GetMsgHyperlinks()
        {
            if (SmartLinks)
            {
                // With SmartLinks set, the links come only from Content and the stored ids are
                // ignored.
                links = StandardOperations.GetLinksFromText(Content);
            }
            else
            {
                links = new Dictionary<string, string>();
                if (BsisId != -1)
                {
                    Obvetor.ObraTix.Model.Entities.BSIS.BSISElement e = new Obvetor.ObraTix.Model.Entities.BSIS.BSISElement();
                    e.Id = BsisId;
                    // An element that cannot be read is left out, and the incident link is still
                    // added.
                    if (e.Read())
                    {
                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(e.Cryptonym))
                            cryptonim = string.Format(" ({0})", e.Cryptonym);
                        // For example, name "X" with cryptonym "K1" becomes "X (K1)"; the link
                        // opens the element within the unit from its UserOuId.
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
