/*
 * Answer to a request to change a report, recording the report id and whether the change was
 * accepted. The constructor stores both as attributes, writes a title that depends on the
 * decision, and saves right away. GetMsgHyperlinks offers one link to the report and caches it.
 */
using System.Collections.Generic;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMeldunekChangeReqReply: MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysMeldunekChangeReqReply()
        { }


        public MsgSysMeldunekChangeReqReply(long meldunekId, bool accepted)
        {
            this.MessageTypeId = 7274100001;
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.PriorityId = 6934100001; //normalny
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MeldunekId = meldunekId;
            this.Accepted = accepted;
            // accepted true gives the title "Zaakceptowano żądanie zmiany treści meldunku."; false
            // starts with "Odrzucono". No MessageContent is set, so the title carries the whole
            // answer.
            this.MessageTitle = string.Format("{0} żądanie zmiany treści meldunku.", (accepted ? "Zaakceptowano" : "Odrzucono"));
            this.Save();
        }

        public long MeldunekId
        {
            get
            {
                return (long)Attributes["meldunekId"].LongVal;
            }
            set
            {
                SetLongAttribute("meldunekId", value);
            }
        }

        public bool Accepted
        {
            get
            {
                // Casts the stored value directly, so the accepted attribute must be present.
                return (bool)Attributes["accepted"].BoolVal;
            }
            set
            {
                SetBoolAttribute("accepted", value);
            }
        }

        Dictionary<string, string> links;
        /// <summary>
        /// Same rules as the request type: the result is cached on first use, and the report link
        /// is added only when meldunekId is stored.
        /// </summary>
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
                    if (Attributes.ContainsKey("meldunekId"))
                    {
                        links.Add("Meldunek", string.Format("swd://EWID?subaction=Show&id={0}", MeldunekId));
                    }
                }
            }
            return links;
        }
    }
}
