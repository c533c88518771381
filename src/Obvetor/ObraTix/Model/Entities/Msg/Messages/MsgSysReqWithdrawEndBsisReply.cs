/*
 * Builds the reply to a restore request. The constructor loads the BSISWithdraw named by the
 * request's WithdrawId to get the element name for the title and content. It records the decision
 * in withdrawAccepted and ties the reply to the request through OriginalMessageId. Like the
 * withdraw reply, it uses ContentType.NONE and does not save.
 */
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysReqWithdrawEndBsisReply : MsgBaseMessage
    {
        public MsgSysReqWithdrawEndBsisReply()
            : base()
        { }

        /// <summary>
        /// Konstruktor tworzący wiadomość z odpowiedzią na otrzymane żądanie
        /// </summary>
        /// <param name="withdrawAccepted"></param>
        /// <param name="requestMessage"></param>
        public MsgSysReqWithdrawEndBsisReply(bool withdrawAccepted, MsgSysReqWithdrawEndBsis requestMessage) : base()
        {
            SenderOuId = DataFramework.LoggedUser.OUId;
            MessageTypeId = 7264100001;
            SetContentType(ContentType.NONE);
            WithdrawAccepted = withdrawAccepted;
            PriorityId = 6934100001;
            OriginalMessageId = requestMessage.Id;

            var msg = string.Empty;
            // The withdraw is read using the id stored in the request. The lines after this
            // dereference withdraw.Bsis, so the record and its element must be loadable.
            var withdraw = new BSISWithdraw() { Id = requestMessage.WithdrawId };
            withdraw.Read();
            if (withdrawAccepted)
            {
                MessageTitle = string.Format("Potwierdzenie żądania przywrócenia {0} otrzymane z {1}.", withdraw.Bsis.Name, DataFramework.LoggedUser.OU.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} wysłano potwierdzenie przywrócenia {1} z jednostki {2} wysłane przez {3}.";
            }
            else
            {
                MessageTitle = string.Format("Odrzucono żądania przywrócenia {0} otrzymane z {1}.", withdraw.Bsis.Name, DataFramework.LoggedUser.OU.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} wysłano odrzucenie żądania przywrócenia {1} z jednostki {2} wysłane przez {3}.";
            }

            // The time shown is the request's Created time, as hour and minute, then
            // day-month-year.
            MessageContent = string.Format(msg, requestMessage.Created, withdraw.Bsis.Name, DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName,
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
