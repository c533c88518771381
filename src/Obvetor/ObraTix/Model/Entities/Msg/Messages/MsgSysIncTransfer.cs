/*
 * Incident transfer request sent from one unit to another. The full constructor stores the
 * receiving unit, creator, expiry, transfer and incident ids as message attributes and saves the
 * message. GetMsgHyperlinks turns two of those attributes into links, one to the incident and one
 * to the new handling unit, and caches them. MsgSysIncTransferReply takes an instance of this
 * class as the request it answers.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysIncTransfer : MsgBaseMessage, IMsgHyperlinkContainer
    {
        public MsgSysIncTransfer()
        { }

        /// <summary>
        /// Unlike the other constructors here, the sender unit comes from the senderOU argument and
        /// not from the logged-in user. ConfirmExecution is set, and everything is stored before
        /// the final Save, so the saved row includes all attributes.
        /// </summary>
        public MsgSysIncTransfer(OrganizationUnit newHandlingOu, long incidentId, long creatorId, long expirationTime, string content, OrganizationUnit senderOU, long transferId)
        {
            this.MessageTypeId = 12104100001;
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.PriorityId = 6934100001; //priorytet normalny
            this.MessageTitle = string.Format("Przekazanie zdarzenia otrzymane z {0}.", senderOU.Name);
            // Only the Id of the new handling unit is kept; the unit object itself is not stored
            // on the message.
            this.NewHandlingOU = newHandlingOu.Id;
            this.MsgCreatorId = creatorId;
            this.ExpirationTime = expirationTime;
            this.MessageContent = content;
            this.SenderOuId = senderOU.Id;
            this.TransferId = transferId;
            this.ConfirmExecution = true;
            this.IncidentId = incidentId;
            this.Save();
        }

        /// <summary>
        /// All five attribute properties below read their value with no presence or null check, so
        /// they work only on messages built by the full constructor or loaded with those
        /// attributes.
        /// </summary>
        public long NewHandlingOU
        {
            get
            {
                return (long)Attributes["newHandlingId"].LongVal;
            }
            set
            {
                SetLongAttribute("newHandlingId", value);
            }
        }

        public long MsgCreatorId
        {
            get
            {
                return (long)Attributes["creatorId"].LongVal;
            }
            set
            {
                SetLongAttribute("creatorId", value);
            }
        }

        public long ExpirationTime
        {
            get
            {
                return (long)Attributes["expirationTime"].LongVal;
            }
            set
            {
                SetLongAttribute("expirationTime", value);
            }
        }

        public long TransferId
        {
            get
            {
                return (long)Attributes["transferId"].LongVal;
            }
            set
            {
                SetLongAttribute("transferId", value);
            }
        }

        public long IncidentId
        {
            get
            {
                return (long)Attributes["incidentId"].LongVal;
            }
            set
            {
                SetLongAttribute("incidentId", value);
            }
        }

        /// <summary>
        /// Filled on the first call and reused afterwards, even if the attributes change later.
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

                    // Both links are added without checks, so reading IncidentId and NewHandlingOU
                    // here needs both attributes to be present.
                    links.Add("Zdarzenie", string.Format("swd://INCIDENT?subaction=Show&id={0}", IncidentId));
                    // The unit link points at the BSIS view of the new handling unit, using the
                    // unit id as ou and opening its unit page.
                    links.Add("Nowa jednostka prowadząca", string.Format("swd://BSIS?subaction=Show&ou={0}&page=unit", NewHandlingOU));
                }
            }
            return links;
        }

    }
}
