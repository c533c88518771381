/*
 * Builds and saves a system message asking for a BSIS element to be withdrawn. The amount, reason,
 * times and flags are stored as named message attributes. The full constructor fills those
 * attributes, composes a title and a plain-text body, and persists the message at once; the
 * parameterless constructor sets nothing. GetMsgHyperlinks then returns either links parsed from
 * the content or a single link to the BSIS element.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysReqWithdrawBsis : MsgBaseMessage, IMsgHyperlinkContainer
    {
        private Dictionary<string, string> links = null;

        public MsgSysReqWithdrawBsis() { }

        public MsgSysReqWithdrawBsis(bool removeCrew, System.DateTime withdrawalTime, string withdrawalDesc, long itemAmount, DateTime? estRestoreTime, long withdrawalReqAuthorId, long reasonId, bool includeChildren, bool permanent, BSISElement bsisElement, string estRestoreDesc)
        {
            this.RemoveCrew = removeCrew;
            this.WithdrawalTime = withdrawalTime;
            this.ReasonDesc = withdrawalDesc;
            this.EstRestoreDesc = estRestoreDesc;
            this.ItemAmount = itemAmount;
            this.EstRestoreTime = estRestoreTime;
            // The sender OU, and the OU name in the title, come from the logged-in user, so a user
            // must be logged in before this constructor runs.
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MessageTypeId = 7224100001L;
            this.SetContentType(ContentType.TEXT_PLAIN);
            this.WithdrawalReqAuthorId = withdrawalReqAuthorId;
            this.ReasonId = reasonId;
            this.IncludeChildren = includeChildren;
            this.Permanent = permanent;
            // bsisElement must be non-null: its Id is stored here, and its Name goes into both the
            // title and the body.
            this.BsisId = bsisElement.Id;
            this.PriorityId = 6934100001L;
            this.ConfirmExecution = true;

            this.MessageTitle = string.Format("Żądanie wycofania {0} otrzymane z {1}.", bsisElement.Name, DataFramework.LoggedUser.OU.Name);

            string estRestore = string.Empty;

            // The restore-time sentence is added only when a time is given, and it shows only the
            // date part.
            if (estRestoreTime.HasValue)
            {
                estRestore = string.Format(" Planowany czas powrotu do podziału: {0:yyyy-MM-dd}. ", estRestoreTime.Value);
            }

            // The reason name is looked up from reasonId in the generic dictionary, so reasonId
            // must exist there. For example, itemAmount 3 gives a body that opens with the
            // withdrawal request for 3 pieces of the element.
            string content = string.Format("Żądanie wycofania {0} sztuk {1}. Przyczyna wycofania: {2}, opis przyczyny: {3}.{4}Opis powrotu: {5}.", itemAmount, bsisElement.Name, DataFramework.GenericDictionaryFramework.GetValueById(reasonId).Name, withdrawalDesc, estRestore, estRestoreDesc);
            this.MessageContent = content;

            // Saving at the end means that constructing with arguments also persists the message.
            this.Save();
        }

        #region Pola/Fields

        public long WithdrawalReqAuthorId
        {
            // These getters unwrap the attribute's nullable value, so reading an attribute that
            // was never set fails. Only EstRestoreTime below returns null instead.
            get { return Attributes["withdrawalReqAuthorId"].LongVal.Value; }
            set { SetLongAttribute("withdrawalReqAuthorId", value); }
        }


        public long ReasonId
        {
            get { return Attributes["reasonId"].LongVal.Value; }
            set { SetLongAttribute("reasonId", value); }
        }

        public bool IncludeChildren
        {
            get { return Attributes["includeChildren"].BoolVal.Value; }
            set { SetBoolAttribute("includeChildren", value); }
        }

        public bool RemoveCrew
        {
            get { return Attributes["removeCrew"].BoolVal.Value; }
            set { SetBoolAttribute("removeCrew", value); }
        }

        public bool Permanent
        {
            get { return Attributes["permanent"].BoolVal.Value; }
            set { SetBoolAttribute("permanent", value); }
        }

        public long BsisId
        {
            get { return Attributes["bsisId"].LongVal.Value; }
            set { SetLongAttribute("bsisId", value); }
        }

        public DateTime WithdrawalTime
        {
            get { return Attributes["withdrawalTime"].DatetimeVal.Value; }
            set { SetDateTimeAttribute("withdrawalTime", value); }
        }

        public DateTime? EstRestoreTime
        {
            get
            {
                // Unlike the other attributes, an unset restore time reads as null rather than
                // failing.
                return Attributes["estRestoreTime"].DatetimeVal.HasValue ? new DateTime?(Attributes["estRestoreTime"].DatetimeVal.Value) : null;
            }
            set { SetDateTimeAttribute("estRestoreTime", value); }
        }

        public long ItemAmount
        {
            get { return Attributes["itemAmount"].LongVal.Value; }
            set { SetLongAttribute("itemAmount", value); }
        }

        public string EstRestoreDesc
        {
            get { return Attributes["estRestoreDesc"].StringVal; }
            set { SetStringAttribute("estRestoreDesc", value); }
        }

        public string ReasonDesc
        {
            get { return Attributes["reasonDesc"].StringVal; }
            set { SetStringAttribute("reasonDesc", value); }
        }

        #endregion

        public Dictionary<string, string> GetMsgHyperlinks()
        {
            // With SmartLinks, the links are extracted from the message content text.
            if (SmartLinks)
            {
                links = StandardOperations.GetLinksFromText(this.Content);
            }
            else
            {
                // Otherwise the element is read by BsisId, and a failed Read leaves an empty
                // dictionary. The label is the element name plus the cryptonym in parentheses when
                // there is one, so name N and cryptonym C give "N (C)". The target carries the
                // element's user OU and id. Each call replaces the stored links field.
                this.links = new Dictionary<string, string>();
                BSISElement bsisElem = new BSISElement();
                bsisElem.Id = this.BsisId;
                if (bsisElem.Read())
                {
                    string bsisElemCrypto = string.Empty;

                    if (!string.IsNullOrEmpty(bsisElem.Cryptonym))
                    {
                        bsisElemCrypto = string.Format(" ({0})", bsisElem.Cryptonym);
                    }

                    this.links.Add(string.Format("{0}{1}", bsisElem.Name, bsisElemCrypto), string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", bsisElem.UserOuId, this.BsisId));
                }
            }

            return this.links;
        }
    }
}
