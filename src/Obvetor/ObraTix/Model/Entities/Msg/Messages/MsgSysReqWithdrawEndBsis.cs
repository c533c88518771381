/*
 * Models a request to restore a withdrawn BSIS element and is tied to one BSISWithdraw record by
 * its id. The constructor stores the requesting author, the restore time and the withdraw id as
 * attributes. It takes the sender from its unit argument rather than from the logged-in user, and
 * it does not save. GetMsgHyperlinks reads the withdraw record back by WithdrawId and links to the
 * element that record references.
 */
using System;
using System.Collections.Generic;
using Obvetor.Devices;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysReqWithdrawEndBsis : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// Replaced on each GetMsgHyperlinks call.
        /// </summary>
        private Dictionary<string, string> links;
        public MsgSysReqWithdrawEndBsis()
            : base()
        { }

        /// <summary>
        /// Konstruktor tworzący wiadomość z żądaniem przywrócenia siły i środków
        /// </summary>
        /// <param name="restoreTime"></param>
        /// <param name="withdrawalEndReqAuthorId"></param>
        /// <param name="senderOu"></param>
        /// <param name="withdraw"></param>
        public MsgSysReqWithdrawEndBsis(DateTime restoreTime, long withdrawalEndReqAuthorId, OrganizationUnit senderOu, BSISWithdraw withdraw)
            : base()
        {
            // The sender comes from the unit passed in, which also names the origin in the title.
            SenderOuId = senderOu.Id;
            MessageTypeId = 7254100001;
            SetContentType(ContentType.TEXT_PLAIN);
            WithdrawalEndReqAuthorId = withdrawalEndReqAuthorId;
            RestoreTime = restoreTime;
            WithdrawId = withdraw.Id;
            PriorityId = 6934100001;
            ConfirmExecution = true;
            // Title and content reach the element name through withdraw.Bsis, so the withdraw
            // passed in must have its element available.
            MessageTitle = string.Format("Żądanie przywrócenia {0} otrzymane z {1}.", withdraw.Bsis.Name, senderOu.Name);
            string message = string.Format("Żądanie przywrócenia {0}. ", withdraw.Bsis.Name);
            MessageContent = message;
        }

        public long WithdrawalEndReqAuthorId
        {
            get { return Attributes["withdrawalEndReqAuthorId"].LongVal.Value; }
            set { SetLongAttribute("withdrawalEndReqAuthorId", value); }
        }

        public long WithdrawId
        {
            get { return Attributes["withdrawId"].LongVal.Value; }
            set { SetLongAttribute("withdrawId", value); }
        }

        /// <summary>
        /// Read without a presence check, so the restore time must be set or loaded before access.
        /// </summary>
        public DateTime RestoreTime
        {
            get
            {
                return Attributes["restoreTime"].DatetimeVal.Value;
            }
            set
            {
                SetDateTimeAttribute("restoreTime", value);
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
                // Presence is checked first because the WithdrawId getter indexes the attribute
                // directly; a message without it gets no links.
                if (Attributes.ContainsKey("withdrawId"))
                {
                    var withdraw = new BSISWithdraw();
                    withdraw.Id = WithdrawId;
                    // Both a successful read and a loaded element are required; otherwise the
                    // result stays an empty dictionary.
                    if (withdraw.Read() && withdraw.Bsis != null)
                    {
                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(withdraw.Bsis.Cryptonym))
                            cryptonim = string.Format(" ({0})", withdraw.Bsis.Cryptonym);

                        // The id in the link comes from withdraw.BsisId, while the ou parameter
                        // and the label come from the loaded element.
                        links.Add(string.Format("{0}{1}", withdraw.Bsis.Name, cryptonim),
                        string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", withdraw.Bsis.UserOuId, withdraw.BsisId));
                    }
                }
            }
            return links;
        }
        #endregion
    }
}
