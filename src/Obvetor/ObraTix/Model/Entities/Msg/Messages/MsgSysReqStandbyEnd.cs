/*
 * Models a request to end the standby of one BSIS element. The parameterised constructor takes
 * sender and priority from the logged-in user, and writes content naming the business time, the
 * element, the sender unit and the user. It stores the element and requestor ids as attributes and
 * saves the message. GetMsgHyperlinks rebuilds links from those ids unless SmartLinks is set, in
 * which case they come from the content text.
 */
using System.Collections.Generic;
using Obvetor.Devices;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// MsgSysReqStandbyEnd - wiadomość z żądaniem zakończenia stanu gotowości siły i środków
    /// MsgTypeId=833
    /// </summary>
    public class MsgSysReqStandbyEnd : MsgBaseMessage, IMsgHyperlinkContainer
    {
        private Dictionary<string, string> links;
        public MsgSysReqStandbyEnd()
            : base()
        { }

        /// <summary>
        /// Only the requestor's id is used; the unit and user name in the content come from the
        /// logged-in user.
        /// </summary>
        public MsgSysReqStandbyEnd(OrganizationUnit requestor, BSISElement element)
            : base()
        {
            MessageTypeId = 8334100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            SenderOuId = DataFramework.LoggedUser.OUId;
            ConfirmExecution = true;

            string message = string.Format("W dniu {0:dd-MM-yyyy HH:mm:ss} wysłano żądanie zakończenia stanu gotowości {1} z jednostki {2} wysłane przez {3}.",
                DataFramework.GetBusinessTime(),
                element.Name,
                DataFramework.LoggedUser.OU.Name,
                DataFramework.LoggedUser.UserName);

            MessageTitle = string.Format("Żądanie zakończenia stanu gotowości {0}.", element.Name);

            // MsgSysReqStandbyEndReply reads BSISId back from this request to name the element in
            // its reply.
            BSISId = element.Id;
            RequestorId = requestor.Id;
            MessageContent = message;
            this.Save();
        }

        /// <summary>
        /// Indexed without a presence check, so the attribute must already be set or loaded.
        /// </summary>
        public long RequestorId
        {
            get { return Attributes["requestorId"].LongVal.Value; }
            set { SetLongAttribute("requestorId", value); }
        }

        public long BSISId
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
                // The requestor link is added first and unconditionally. The element link follows
                // only if the element reads successfully, so the result has one or two entries.
                links.Add("Jednostka żądająca", string.Format("swd://BSIS?subaction=Show&ou={0}&page=unit", RequestorId));
                BSISElement element = new BSISElement();
                element.Id = BSISId;
                if (element.Read())
                {

                    string cryptonim = string.Empty;
                    if (!string.IsNullOrEmpty(element.Cryptonym))
                        cryptonim = string.Format(" ({0})", element.Cryptonym);

                    links.Add(string.Format("{0}{1}", element.Name, cryptonim),
                    string.Format("swd://BSIS?subaction=Show&ou={0}&id={1}", element.UserOuId, BSISId));
                }
            }
            return links;
        }
        #endregion
    }
}
