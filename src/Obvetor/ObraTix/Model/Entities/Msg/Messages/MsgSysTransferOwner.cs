/*
 * Creates and persists a system message that announces a transfer of BSIS elements to a new owner
 * unit, and reads back its stored values and links. The constructor fills the attributes, stores
 * each element id with its text as a numbered item attribute, and saves. BsisRecIds rebuilds the
 * dictionary from ItemCount and those items, and GetMsgHyperlinks turns the ids into numbered
 * links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.DAO.Implementation.Msg;


namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
	public class MsgSysTransferOwner : MsgBaseMessage, IMsgHyperlinkContainer
	{
		private Dictionary<string, string> links;
		#region public API

		#region Constructors
		public MsgSysTransferOwner()
		{
		}
		public MsgSysTransferOwner(OrganizationUnit newOwner, Dictionary<long, string> bsisRecIds, long creatorId, long expirationTime, string content,
					OrganizationUnit senderOU, long transferId)
		{
			MessageTypeId = (long)MessageTypeEnum.BSIS_OWNER_TRANSFER;
			this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
			PriorityId = (long)MessagePriorityEnum.PRIORITY_1;

			this.MessageTitle = String.Format("Przekazanie właściciela otrzymane z {0}.", senderOU.Name);

			this.MsgCreatorId = creatorId;
			this.ExpirationTime = expirationTime;
			this.MessageContent = content;
			this.SenderOuId = senderOU.Id;			
			this.TransferId = transferId;
			ConfirmExecution = true;

			// ItemCount is set before the items because the BsisRecIds getter reads exactly
			// ItemCount entries.
			ItemCount = bsisRecIds.Count;
			this.BsisRecIds = bsisRecIds;
			this.NewOwner = newOwner.Id;

			Save();
		}

		#endregion
		public long NewOwner
		{
			get
			{
				return Attributes["newOwner"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("newOwner", value);
			}
		}

		public long MsgCreatorId
		{
			get
			{
				return Attributes["creatorId"].LongVal.Value;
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
				return Attributes["expirationTime"].LongVal.Value;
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
				return Attributes["transferId"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("transferId", value);
			}
		}

		public long ItemCount
		{
			get
			{
				return Attributes["itemCount"].LongVal.Value;
			}
			set
			{
				SetLongAttribute("itemCount", value);
			} 
		}

		public Dictionary<long, String> BsisRecIds
		{
			get
			{
				Dictionary<long, String> items = new Dictionary<long, String>();

				// Entries are keyed "item_0000", "item_0001" and so on, so index 12 gives
				// "item_0012". Each of these attributes holds both the id and its text.
				for (long i = 0; i < ItemCount; i++)
				{
					items.Add(
						Attributes[string.Format("item_{0:0000}", i)].LongVal.Value,
						Attributes[string.Format("item_{0:0000}", i)].StringVal);
				}
				return items;
			}

			set
			{
				// Indexes follow the dictionary's enumeration order. The setter does not update
				// ItemCount and does not remove items beyond the new count, so ItemCount must be
				// set to match.
				long i = 0;

				foreach(KeyValuePair<long, String> kvp in value)
				{
					SetLongStringAttribute(string.Format("item_{0:0000}", i), kvp.Key, kvp.Value);

					i++;
				}
			}
		}

		public Dictionary<string,string> GetMsgHyperlinks()
		{
			// With SmartLinks set, the links are parsed from Content. Otherwise they are built
			// from BsisRecIds, and an empty list leaves the map empty.
			if (SmartLinks)
				links = StandardOperations.GetLinksFromText(this.Content);
			else
			{
				links = new Dictionary<string, string>();

				if (BsisRecIds.Count > 0)
				{

					// The elements are fetched in one call by their ids. Labels are numbered from
					// 1 in the order that call returns them, for example "1. Name (K)".
					List<BSISElement> bsisElems = (DAO as MsgMessageDAOImpl).GetBaseBSISByIdList(BsisRecIds.Keys.ToList());
					int i = 1;
					foreach (BSISElement b in bsisElems)
					{
						string crypt = string.Empty;
						if (!String.IsNullOrEmpty(b.Cryptonym))
							crypt = String.Format(" ({0})", b.Cryptonym);
						links.Add(String.Format("{0}. {1}{2}", i++, b.Name, crypt), String.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", b.UserOuId, b.Id));
					}
				}
			}
			return links;
		}


		#endregion

	}
}
