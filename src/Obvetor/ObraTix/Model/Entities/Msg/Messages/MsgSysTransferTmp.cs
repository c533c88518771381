/*
 * Models a temporary transfer of forces and resources from one unit to another. The constructor
 * records the new temporary user unit, the new operator unit, the creator, the expiration value
 * and the transfer id. It then writes each transferred item as a numbered attribute with their
 * count, and saves. BsisRecIds reads the numbered attributes back using ItemCount, so the count
 * and the items must stay in step. GetMsgHyperlinks fetches the listed elements through the
 * message's DAO in one call and numbers them in the link labels.
 */
using System.Collections.Generic;
using System.Linq;
using Obvetor.Devices;
using Obvetor.ObraTix.DAO.Implementation.Msg;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Wiadomość SysTransferTmp reprezentuje siły i środki przekazywane tymcasowo
    /// z jednostki do jednostki
    /// </summary>
    public class MsgSysTransferTmp : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// Replaced on each GetMsgHyperlinks call.
        /// </summary>
        private Dictionary<string, string> links;
        public MsgSysTransferTmp()
            : base()
        { }

        /// <summary>
        /// Konstruktor tworzący wiadomość z żądaniem przekazania siły i środków
        /// </summary>
        /// <param name="newTmpUser"></param>
        /// <param name="newOperator"></param>
        /// <param name="bsisRecIds"></param>
        /// <param name="creatorId"></param>
        /// <param name="expirationTime"></param>
        /// <param name="content"></param>
        /// <param name="senderOU"></param>
        /// <param name="transferId"></param>
        public MsgSysTransferTmp(OrganizationUnit newTmpUser, OrganizationUnit newOperator, Dictionary<long, string> bsisRecIds,
            long creatorId, long expirationTime, string content, OrganizationUnit senderOU, long transferId)
            : base()
        {
            MessageTypeId = 8214100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            // The title names the sender unit passed in, which is also stored as SenderOuId.
            MessageTitle = string.Format("Tymczasowe przekazanie otrzymane z {0}.", senderOU.Name);
            NewTmpUser = newTmpUser.Id;
            NewOperator = newOperator.Id;
            MsgCreatorId = creatorId;
            ExpirationTime = expirationTime;
            MessageContent = content;
            SenderOuId = senderOU.Id;
            TransferId = transferId;
            ConfirmExecution = true;
            // ItemCount must match the written items, because the BsisRecIds getter uses it to
            // know how many item attributes to read.
            ItemCount = bsisRecIds.Count;
            BsisRecIds = bsisRecIds;
            // Save runs after the items are written, so the stored message holds both the items
            // and their count.
            Save();
        }

        /// <summary>
        /// This and the id properties below hold unit or record ids as longs and are indexed
        /// without a presence check.
        /// </summary>
        public long NewTmpUser
        {
            get { return Attributes["newTmpUser"].LongVal.Value; }
            set { SetLongAttribute("newTmpUser", value); }
        }

        public long NewOperator
        {
            get { return Attributes["newOperator"].LongVal.Value; }
            set { SetLongAttribute("newOperator", value); }
        }

        public long MsgCreatorId
        {
            get { return Attributes["creatorId"].LongVal.Value; }
            set { SetLongAttribute("creatorId", value); }
        }

        public long ExpirationTime
        {
            get { return Attributes["expirationTime"].LongVal.Value; }
            set { SetLongAttribute("expirationTime", value); }
        }

        public long TransferId
        {
            get { return Attributes["transferId"].LongVal.Value; }
            set { SetLongAttribute("transferId", value); }
        }

        /// <summary>
        /// Ilość elementów sił i środków
        /// </summary>
        public long ItemCount
        {
            get { return Attributes["itemCount"].LongVal.Value; }
            set { SetLongAttribute("itemCount", value); }
        }

        /// <summary>
        /// Atrybut krotki zawierający ID sił i środków. Traktować jako readonly!
        /// </summary>
        public Dictionary<long, string> BsisRecIds
        {
            // Builds a new dictionary on each access from item_0000 up to the last index below
            // ItemCount; for ItemCount 3 it reads item_0000, item_0001 and item_0002. Editing the
            // returned dictionary does not change the message.
            get
            {
                Dictionary<long, string> dict = new Dictionary<long, string>();
                for (long i = 0; i < ItemCount; i++)
                {
                    // Each item attribute holds the record id as its long value and a text as its
                    // string value; these become the key and the value.
                    dict.Add(Attributes[string.Format("item_{0:0000}", i)].LongVal.Value, Attributes[string.Format("item_{0:0000}", i)].StringVal);
                }
                return dict;
            }
            // Writes items in the dictionary's enumeration order under a four-digit zero-padded
            // index, so the first item goes to item_0000. It does not set ItemCount, so callers
            // must set that as well, as the constructor does.
            set
            {
                long c = 0;
                foreach (KeyValuePair<long, string> item in value)
                {
                    SetLongStringAttribute(string.Format("item_{0:0000}", c), item.Key, item.Value);
                    c++;
                }
            }
        }

        #region IMsgHyperlinkContainer members
        public Dictionary<string, string> GetMsgHyperlinks()
        {
            if (SmartLinks)
            {
                links = StandardOperations.GetLinksFromText(Content);
            }
            else
            {
                links = new Dictionary<string, string>();
                // When the message holds no items, the DAO is not queried and no links are added.
                if (BsisRecIds.Count > 0)
                {

                    // The DAO is cast to MsgMessageDAOImpl, and all item ids are passed to a
                    // single lookup.
                    MsgMessageDAOImpl dao = DAO as MsgMessageDAOImpl;
                    var list = dao.GetBaseBSISByIdList(BsisRecIds.Keys.ToList());
                    // Labels are numbered from 1 in the order the lookup returns the elements, for
                    // example "1. Alpha (A1)". The number also keeps the dictionary keys distinct
                    // when two elements share a name.
                    int i = 1;
                    foreach (var element in list)
                    {
                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(element.Cryptonym))
                            cryptonim = string.Format(" ({0})", element.Cryptonym);

                        links.Add(string.Format("{0}. {1}{2}", i++, element.Name, cryptonim),
                        string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", element.UserOuId, element.Id));
                    }
                }
            }
            return links;
        }
        #endregion
    }
}
