/*
 * Builds and saves the reply to a standby-end request, either accepting or rejecting it. The
 * constructor loads the BSIS element named by the request's BSISId and uses its name in the title
 * and content. It ties the reply to the request through OriginalMessageId and stores the decision
 * in the accepted attribute before Save.
 */
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// MsgSysReqStandbyEndReply - wiadomość powrotna do żądania zakończenia stanu gotowości SiS
    /// MsgTypeId=834
    /// </summary>
    public class MsgSysReqStandbyEndReply : MsgBaseMessage
    {
        public MsgSysReqStandbyEndReply()
            : base()
        { }

        public MsgSysReqStandbyEndReply(MsgSysReqStandbyEnd originalMessage, bool accepted)
            : base()
        {
            MessageTypeId = 8344100001;
            SetContentType(ContentType.TEXT_PLAIN);
            PriorityId = 6934100001;
            SenderOuId = DataFramework.LoggedUser.OUId;

            // The element is looked up from the original message's id rather than passed in, so
            // the request must carry a BSISId.
            var bsis = BSISElement.CreateAndReadBSISElement(originalMessage.BSISId);

            var msg = string.Empty;
            if (accepted)
            {
                MessageTitle = string.Format("Potwierdzenie zakończenia stanu gotowości {0}.", bsis.Name);
                msg = "Jednostka {0} zakończyła stan gotowości {1}.";
            }
            else
            {
                MessageTitle = string.Format("Odrzucenie żądania zakończenia stanu gotowości {0}.", bsis.Name);
                msg = "Jednostka {0} odrzuciła zakończenie stanu gotowości {1}.";
            }

            OriginalMessageId = originalMessage.Id;
            // Both templates take the replying unit's name first and the element name second.
            MessageContent = string.Format(msg, DataFramework.LoggedUser.OU.Name, bsis.Name);
            Accepted = accepted;
            Save();
        }

        /// <summary>
        /// Indexed without a check, so the attribute must be present when read.
        /// </summary>
        public bool Accepted
        {
            get { return Attributes["accepted"].BoolVal.Value; }
            set { SetBoolAttribute("accepted", value); }
        }
    }
}
