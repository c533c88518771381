/*
 * Models a request to put forces and resources on standby, either for one BSIS element or for a
 * quantity from a catalogue category. Each parameterised constructor fills the base fields from
 * the logged-in user and the business time, stores the request details as attributes and calls
 * Save, so constructing one also persists it. The StandbyKsis flag records which form was used and
 * steers GetMsgHyperlinks: in non-smart mode the requestor link is always added, and the element
 * link only for the single-element form.
 */
using System;
using System.Collections.Generic;
using Obvetor.Devices;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// MsgSysReqStandby - wiadomość z żądaniem postawienia siły i środków w stan gotowości
    /// MsgTypeId=831
    /// </summary>
    public class MsgSysReqStandby : MsgBaseMessage, IMsgHyperlinkContainer
    {
        /// <summary>
        /// Replaced on each GetMsgHyperlinks call.
        /// </summary>
        private Dictionary<string, string> links;
        public MsgSysReqStandby()
            : base()
        { }

        public MsgSysReqStandby(OrganizationUnit requestor, DateTime timeTo, BSISElement element)
            : base()
        {
            MessageTypeId = 8314100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            // The sender is the logged-in user's unit, not the requestor passed in; the requestor
            // goes into RequestorId.
            SenderOuId = DataFramework.LoggedUser.OUId;
            ConfirmExecution = true;

            // The content names the sender unit, the business time of the request and the standby
            // end time, with both timestamps written as day-month-year with seconds.
            var message = string.Format("Jednostka {0} zażądała {1:dd-MM-yyyy HH:mm:ss} postawienia w stan gotowości {2} do {3:dd-MM-yyyy HH:mm:ss}.",
                DataFramework.LoggedUser.OU.Name,
                DataFramework.GetBusinessTime(), element.Name, timeTo);

            MessageTitle = string.Format("Żądanie postawienia w stan gotowości {0}.", element.Name);

            // Here BsisId holds the element id, while in the catalogue constructor it holds the
            // category value id; StandbyKsis tells the two apart.
            BsisId = element.Id;
            RequestorId = requestor.Id;
            MessageContent = message;
            StandbyTime = timeTo;
            MessageContent = message;
            StandbyKsis = false;
            StandbyKsisQuantity = 0;
            // Save comes last, after every attribute is set, so the stored record holds the full
            // request.
            this.Save();
        }

        public MsgSysReqStandby(OrganizationUnit requestor, DateTime timeTo, BSISCatSSDictionaryValue element, int quantity)
            : base()
        {
            MessageTypeId = 8314100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            SenderOuId = DataFramework.LoggedUser.OUId;
            ConfirmExecution = true;

            // The category is shown as the root name and the category path joined with a slash.
            var message = string.Format("Jednostka {0} zażądała {1:dd-MM-yyyy HH:mm:ss} postawienia w stan gotowości bojowej {2} sztuk Sił i Środków kategorii {3} do {4:dd-MM-yyyy HH:mm:ss}.",
                DataFramework.LoggedUser.OU.Name,
                DataFramework.GetBusinessTime(), quantity, element.Root.Name + "/" + element.GetCategoryPath(), timeTo);

            MessageTitle = "Żądanie postawienia w stan gotowości SiS według katalogu.";

            BsisId = element.Id;
            RequestorId = requestor.Id;
            MessageContent = message;
            StandbyTime = timeTo;
            MessageContent = message;
            // true marks the catalogue form, for which GetMsgHyperlinks adds no element link.
            StandbyKsis = true;
            StandbyKsisQuantity = quantity;
            this.Save();
        }

        /// <summary>
        /// The getters below index Attributes without a presence check and unwrap the nullable
        /// value, so they expect the attribute to have been set or loaded.
        /// </summary>
        public bool StandbyKsis
        {
            get { return Attributes["ksis"].BoolVal.Value; }
            set { SetBoolAttribute("ksis", value); }
        }

        public long StandbyKsisQuantity
        {
            get { return Attributes["ksisQuantity"].LongVal.Value; }
            set { SetLongAttribute("ksisQuantity", value); }
        }

        public long RequestorId
        {
            get { return Attributes["requestorId"].LongVal.Value; }
            set { SetLongAttribute("requestorId", value); }
        }

        public DateTime StandbyTime
        {
            get { return Attributes["standbyTime"].DatetimeVal.Value; }
            set { SetDateTimeAttribute("standbyTime", value); }
        }

        public long BsisId
        {
            get { return Attributes["bsisId"].LongVal.Value; }
            set { SetLongAttribute("bsisId", value); }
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
                // The requestor link passes RequestorId as the ou parameter and opens the unit
                // page.
                links.Add("Jednostka żądająca", string.Format("swd://BSIS?subaction=Show&ou={0}&page=unit", RequestorId));
                // Only in the single-element form does BsisId name a BSIS element; in the
                // catalogue form it is a category value id.
                if (!StandbyKsis)
                {
                    BSISElement element = new BSISElement();
                    element.Id = BsisId;
                    // If the element can't be read, only the requestor link is returned.
                    if (element.Read())
                    {

                        string cryptonim = string.Empty;
                        if (!string.IsNullOrEmpty(element.Cryptonym))
                            cryptonim = string.Format(" ({0})", element.Cryptonym);

                        links.Add(string.Format("{0}{1}", element.Name, cryptonim),
                        string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", element.UserOuId, BsisId));
                    }
                }
            }
            return links;
        }
        #endregion
    }
}
