/*
 * Reply to an incident transfer request, accepting or rejecting it. The constructor copies the
 * request message's id into OriginalMessageId so the reply can be matched to its request, picks
 * title and text by the decision, and stamps the business time. It does not call Save.
 */
namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysIncTransferReply : MsgBaseMessage
    {
        public MsgSysIncTransferReply()
        { }

        public MsgSysIncTransferReply(bool transferAccepted, MsgSysIncTransfer requestMessage)
        {
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MessageTypeId = 12114100001; //potwierdzenie przkazania
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.TransferAccepted = transferAccepted;

            this.PriorityId = 6934100001; //priorytet normalny

            // The request must have an Id, which in practice means it was saved first.
            this.OriginalMessageId = requestMessage.Id;

            string content = string.Empty;
            // Both branches use the same three placeholders and differ only in the confirm or
            // reject wording.
            if (transferAccepted)
            {
                this.MessageTitle = string.Format("Potwierdzenie przekazania zdarzenia otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                content = "W dniu {0:HH:mm dd-MM-yyyy} wysłano potwierdzenie przekazania zdarzenia z jednostki {1} wysłane przez {2}.";
            }
            else
            {
                this.MessageTitle = string.Format("Odrzucenie przekazania zdarzenia otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                content = "W dniu {0:HH:mm dd-MM-yyyy} wysłano odrzucenie przekazania zdarzenia z jednostki {1} wysłane przez {2}.";
            }
            // {0} prints the business time as hour:minute followed by day-month-year; {1} and {2}
            // are the logged-in unit name and user name.
            this.MessageContent = string.Format(content, DataFramework.GetBusinessTime(), DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName);
        }

        public bool TransferAccepted
        {
            get
            {
                // Casts the stored value straight to bool, so a message without transferAccepted
                // cannot be read through this property.
                return (bool)Attributes["transferAccepted"].BoolVal;
            }
            set
            {
                SetBoolAttribute("transferAccepted", value);
            }
        }
    }
}
