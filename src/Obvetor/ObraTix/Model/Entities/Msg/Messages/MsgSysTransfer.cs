/*
 * Builds a system message that offers BSIS elements to a new user unit and operator, saving it as
 * soon as it is built. The element ids and their display names are kept as numbered attributes
 * item_0000, item_0001 and so on, and their count is kept separately in itemCount. BsisRecIds
 * turns these attributes into a dictionary and back. GetMsgHyperlinks loads the listed elements
 * through the message DAO to make one numbered link per element.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Implementation.Msg;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Wiadomość systemowa - przekazanie.
    /// </summary>
    public class MsgSysTransfer : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// zmienna przechowujące przetworzone linki
        /// </summary>
        Dictionary<string, string> links;

        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public MsgSysTransfer()
            : base()
        { }


        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        /// <param name="newUser"></param>
        /// <param name="newOperator"></param>
        /// <param name="bsisRecIds"></param>
        /// <param name="creatorId"></param>
        /// <param name="expirationTime"></param>
        /// <param name="content"></param>
        /// <param name="senderOU"></param>
        /// <param name="transferId"></param>
        public MsgSysTransfer(OrganizationUnit newUser, OrganizationUnit newOperator, Dictionary<long, string> bsisRecIds, long creatorId, long expirationTime, string content, OrganizationUnit senderOU, long transferId)
            : base()
        {
            // Type, plain-text content, priority 1 and the title naming the sender unit are fixed.
            // Execution confirmation is requested, but read confirmation is not set here.
            this.MessageTypeId = (long)MessageTypeEnum.BSIS_USER_TRANSFER;
            this.SetContentType(ContentType.TEXT_PLAIN);
            this.PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
            this.MessageTitle = string.Format("Przekazanie użytkownika otrzymane z {0}.", senderOU.Name);
            this.NewOperator = newOperator.Id;
            this.MsgCreatorId = creatorId;
            this.ExpirationTime = expirationTime;
            this.MessageContent = content;
            this.SenderOuId = senderOU.Id;
            this.TransferId = transferId;
            this.ConfirmExecution = true;
            // ItemCount must match the number of items written, because the BsisRecIds getter
            // reads exactly ItemCount item attributes. For example, three entries give ItemCount 3
            // and the keys item_0000 to item_0002.
            this.ItemCount = bsisRecIds.Count;
            this.BsisRecIds = bsisRecIds;
            this.NewUser = newUser.Id;
            // Construction ends by saving, so the transfer message is stored as soon as it is
            // created.
            this.Save();
        }


        /// <summary>
        /// identyfikator jednostki użytkownika przejmującej sprzęt
        /// </summary>
        public long NewUser { get { return Attributes["newUser"].LongVal.Value; } set { SetLongAttribute("newUser", value); } }

        /// <summary>
        /// identyfikator jednostki operacyjnej przejmującej sprzęt
        /// </summary>
        public long NewOperator { get { return Attributes["newOperator"].LongVal.Value; } set { SetLongAttribute("newOperator", value); } }

        /// <summary>
        /// atrybut identyfikatora wiadomości.
        /// </summary>
        public long MsgCreatorId { get { return Attributes["creatorId"].LongVal.Value; } set { SetLongAttribute("creatorId", value); } }

        /// <summary>
        /// atrybut czasu wygaśnięcia wiadomości.
        /// </summary>
        public long ExpirationTime { get { return Attributes["expirationTime"].LongVal.Value; } set { SetLongAttribute("expirationTime", value); } }

        /// <summary>
        /// atrybut identyfikatora przekazania
        /// </summary>
        public long TransferId { get { return Attributes["transferId"].LongVal.Value; } set { SetLongAttribute("transferId", value); } }

        /// <summary>
        /// atrybut przechowywujący ilość elementów BSIS w wiadomości.
        /// </summary>
        public long ItemCount { get { return Attributes["itemCount"].LongVal.Value; } set { SetLongAttribute("itemCount", value); } }

        /// <summary>
        /// atrybut przechowywujący identyfikatory elementów BSIS wraz z wyświetlaną nazwą.
        /// </summary>
        public Dictionary<long, string> BsisRecIds
        {
            get
            {
                Dictionary<long, string> items = new Dictionary<long, string>();
                // Indices run from 0 to ItemCount minus 1 and are formatted to four digits, so i =
                // 3 reads "item_0003". Each attribute carries the id as its long value and the
                // name as its string value.
                for (long i = 0; i < this.ItemCount; i++)
                {
                    items.Add(this.Attributes[string.Format("item_{0:0000}", i)].LongVal.Value, this.Attributes[string.Format("item_{0:0000}", i)].StringVal);
                }
                return items;
            }
            set
            {
                // The setter writes consecutive indices from 0 but does not change ItemCount and
                // does not remove higher indices from an earlier, longer list. Callers therefore
                // keep ItemCount in step themselves.
                long i = 0;
                foreach (KeyValuePair<long, string> item in value)
                {
                    this.SetLongStringAttribute(string.Format("item_{0:0000}", i), item.Key, item.Value);
                    i++;
                }
            }
        }

        // dodatkowe linki
        public Dictionary<string, string> GetMsgHyperlinks()
        {
			if (SmartLinks) 
			{
				links = StandardOperations.GetLinksFromText(Content);
			}
			else
			{
				links = new Dictionary<string, string>();
				// BsisRecIds is rebuilt from the attributes on each access, here once for the
				// count and again for the keys.
				if (BsisRecIds.Count > 0)
				{
                    // All elements are loaded in one DAO call by id list. The order of the links
                    // follows the list that call returns.
                    List<BSISElement> bsis = (DAO as MsgMessageDAOImpl).GetBaseBSISByIdList(BsisRecIds.Keys.ToList());
                    // The counter numbers the labels from 1, for example "1. A (K1)". Because each
                    // label starts with a different number, two elements with the same name still
                    // get distinct dictionary keys.
                    int counter = 1;
                    foreach (BSISElement el in bsis)
                    {
						string crypMsg = string.Empty;
						if (!string.IsNullOrEmpty(el.Cryptonym))
						{
							crypMsg = string.Format(" ({0})", el.Cryptonym);
						}
						// Each link opens the element under its user unit.
						links.Add(string.Format("{0}. {1}{2}", counter++, el.Name, crypMsg), string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", el.UserOuId, el.Id));
                    }
				}
			}
            return links;
        }
    }
}
