/*
 * Message that carries an incident id as a stored attribute and can turn it into a clickable
 * incident link. GetMsgHyperlinks either parses links out of Content or builds the single incident
 * link, then keeps the result in the links field.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgAgendaPlannedIncident : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgAgendaPlannedIncident() { }

        /// <summary>
        /// Id zdarzenia, ktore zaraz ma sie zaczac
        /// </summary>
        public long IncidentId
        {
            get
            {
                
                // The attribute is read with no presence check, so incidentId must already be set
                // or loaded, or this getter fails.
                return (long)Attributes["incidentId"].LongVal;                
            }
            set
            {
                SetLongAttribute("incidentId", value);
            }
        }

        /// <summary>
        /// Null until the first GetMsgHyperlinks call and never cleared, so later changes to
        /// Content or IncidentId do not change the returned links.
        /// </summary>
        Dictionary<string, string> links;
        public Dictionary<string, string> GetMsgHyperlinks()
        {
            if (links == null)
            {
                if (SmartLinks)
                {
                    links = StandardOperations.GetLinksFromText(Content);
                }
                else
                {
                    links = new Dictionary<string, string>();
                    if (Attributes.ContainsKey("incidentId"))
                    {
                        links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
                    }
                }
            }
            return links;
        }
    }
}
