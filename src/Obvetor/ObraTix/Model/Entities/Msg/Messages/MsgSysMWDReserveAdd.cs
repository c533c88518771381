/*
 * System message reporting that a BSIS element was added to a reserve. It holds only an optional
 * element id, with -1 meaning none. GetMsgHyperlinks turns that id into one link labelled with the
 * element's name, reading the element from storage on every call.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMWDReserveAdd : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysMWDReserveAdd() { }

        public long BsisId
        {
            get
            {
                // Both a missing attribute and a null value fall through to -1.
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

        Dictionary<string, string> links;
        public Dictionary<string, string> GetMsgHyperlinks()
        {
            // The result is not cached, so the element is read again each time links are
            // requested.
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
                    // When Read fails the dictionary is returned empty rather than with a broken
                    // link.
                    if (e.Read())
                    {
                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(e.Cryptonym))
                            cryptonim = string.Format(" ({0})", e.Cryptonym);
                        // The label is "Name (Cryptonym)", or just the name when the cryptonym is
                        // null or empty; the URL takes ou from the element's UserOuId.
                        links.Add(string.Format("{0}{1}", e.Name, cryptonim), string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", e.UserOuId, BsisId));
                    }
                }
            }
            return links;
        }
    }
}
