/*
 * Request sent to a unit asking for a report identified by MeldunekId to be changed. The full
 * constructor stores the report id and the id of the unit behind the original request as
 * attributes, takes the sender from the logged-in user, and saves only when asked.
 * GetMsgHyperlinks turns the report id into one link and caches it.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysMeldunekChangeReq : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysMeldunekChangeReq()
        { }

        /// <summary>
        /// With shouldSave false the message is built but not persisted, so the caller must save it
        /// if needed. ConfirmExecution is always set.
        /// </summary>
        public MsgSysMeldunekChangeReq(long meldunekId, long originalReqOuId, bool shouldSave, string content)
        {
            this.MessageTypeId = 7244100001;
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.PriorityId = 6934100001; //normalny
            this.MessageTitle = string.Format("Żądanie zmiany treści meldunku od {0}.", DataFramework.LoggedUser.OU.Name);
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.ConfirmExecution = true;
            this.MeldunekId = meldunekId;
            // Stored as given; nothing checks it against the logged-in unit, so it can name a unit
            // other than the sender.
            this.OriginalReqOUId = originalReqOuId;
            this.MessageContent = content;
            if (shouldSave)
            {
                this.Save();
            }
        }

        public long MeldunekId
        {
            get
            {
                // Reads the attribute with no presence check, unlike GetMsgHyperlinks, which
                // checks ContainsKey first.
                return (long)Attributes["meldunekId"].LongVal;
            }
            set
            {
                SetLongAttribute("meldunekId", value);
            }
        }

        public long OriginalReqOUId
        {
            get
            {
                return (long)Attributes["originalReqOUId"].LongVal;
            }
            set
            {
                SetLongAttribute("originalReqOUId", value);
            }
        }

        /// <summary>
        /// Built once on the first call and then returned unchanged.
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
                    // The presence check lets a message without meldunekId return an empty
                    // dictionary instead of failing in the MeldunekId getter.
                    if (Attributes.ContainsKey("meldunekId"))
                    {
                        // The report link targets the EWID view with the stored id.
                        links.Add("Meldunek", string.Format("swd://EWID?subaction=Show&id={0}", MeldunekId));
                    }
                }
            }
            return links;
        }
    }
}
