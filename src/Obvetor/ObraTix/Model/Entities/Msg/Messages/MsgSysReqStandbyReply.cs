/*
 * Builds and saves the reply to a standby request. Unlike the standby-end reply, it receives the
 * BSIS element from the caller. Its content names the business time, the element, the replying
 * unit and the user. OriginalMessageId ties it to the request, and Accepted records the decision.
 */
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// MsgSysReqStandbyReply - wiadomość powrotna do żądania postawienia SiS w stan gotowości
    /// MsgTypeId=832
    /// </summary>
    public class MsgSysReqStandbyReply : MsgBaseMessage
    {
        public MsgSysReqStandbyReply()
            : base()
        { }

        public MsgSysReqStandbyReply(MsgSysReqStandby originalMessage, bool accepted, BSISElement element)
            : base()
        {
            MessageTypeId = 8324100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            SenderOuId = DataFramework.LoggedUser.OUId;

            var msg = string.Empty;
            // The decision picks the title and template; both templates use the same four
            // placeholders, so a single Format call serves either.
            if (accepted)
            {
                MessageTitle = string.Format("Potwierdzenie postawienia w stan gotowości {0}.", element.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} zaakceptowano postawienie w stan gotowości {1} z jednostki {2} wysłane przez {3}.";
            }
            else
            {
                MessageTitle = string.Format("Odrzucenie żądania postawienia w stan gotowości {0}.", element.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} odrzucono postawienie w stan gotowości {1} z jednostki {2} wysłane przez {3}.";
            }

            OriginalMessageId = originalMessage.Id;
            // The time placeholder shows hour and minute first, then day-month-year.
            MessageContent = string.Format(msg, DataFramework.GetBusinessTime(), element.Name, DataFramework.LoggedUser.OU.Name,
                DataFramework.LoggedUser.UserName);
            Accepted = accepted;
            Save();
        }

        /// <summary>
        /// Indexed without a presence check, so the attribute must be set or loaded.
        /// </summary>
        public bool Accepted
        {
            get { return Attributes["accepted"].BoolVal.Value; }
            set { SetBoolAttribute("accepted", value); }
        }
    }
}
