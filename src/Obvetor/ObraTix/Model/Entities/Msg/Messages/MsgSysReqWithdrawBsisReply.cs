/*
 * Builds the reply to a withdraw request for a BSIS element. The constructor sets sender, type and
 * priority, and records the decision in withdrawAccepted. It ties the reply to the request through
 * OriginalMessageId and picks title and content by the decision. It uses ContentType.NONE and,
 * unlike the standby replies, does not call Save, so the caller decides when to persist it.
 */
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysReqWithdrawBsisReply : MsgBaseMessage 
    {
        public MsgSysReqWithdrawBsisReply()
            : base()
        { }

        /// <summary>
        /// Konstruktor tworzący wiadomość z odpowiedzią na otrzymane żądanie
        /// </summary>
        /// <param name="withdrawAccepted"></param>
        /// <param name="requestMessage"></param>
        /// <param name="bsisElement"></param>
        public MsgSysReqWithdrawBsisReply(bool withdrawAccepted, MsgSysReqWithdrawBsis requestMessage, BSISElement bsisElement)
            : base()
        {
            SenderOuId = DataFramework.LoggedUser.OUId;
            MessageTypeId = 7234100001;
            SetContentType(ContentType.NONE);
            WithdrawAccepted = withdrawAccepted;
            PriorityId = 6934100001;
            OriginalMessageId = requestMessage.Id;

            var msg = string.Empty;
            if (withdrawAccepted)
            {
                // The title names the element and the replying unit, which is the logged-in user's
                // unit.
                MessageTitle = string.Format("Potwierdzenie żądania wycofania {0} otrzymane z {1}.", bsisElement.Name, DataFramework.LoggedUser.OU.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} wysłano potwierdzenie wycofania {1} z jednostki {2} wysłane przez {3}.";
            }
            else
            {
                MessageTitle = string.Format("Odrzucono żądania wycofania {0} otrzymane z {1}.", bsisElement.Name, DataFramework.LoggedUser.OU.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} wysłano odrzucenie wycofania {1} z jednostki {2} wysłane przez {3}.";
            }

            // The date in the content is the request's Created time, shown as hour and minute,
            // then day-month-year; the unit and user come from the logged-in user.
            MessageContent = string.Format(msg, requestMessage.Created, bsisElement.Name, DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName,
                DataFramework.GetBusinessTime());
        }

        /// <summary>
        /// Indexed without a presence check, so the attribute must be set or loaded.
        /// </summary>
        public bool WithdrawAccepted
        {
            get { return Attributes["withdrawAccepted"].BoolVal.Value; }
            set { SetBoolAttribute("withdrawAccepted", value); }
        }
    }
}
