/*
 * Reply to an owner transfer request, accepting or rejecting it. The constructor links the reply
 * to the request through OriginalMessageId and chooses the title and text by the decision. On
 * acceptance it also lists the transferred forms and means taken from the request's BsisRecIds.
 * The text is a format template filled with business time, unit and user, and the constructor does
 * not call Save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Odpowiedż na żądanie przekazania właściciela
    /// </summary>
    public class MsgSysTransferOwnerReply : MsgBaseMessage
    {
        public MsgSysTransferOwnerReply()
        { }

        /// <summary>
        /// The sender is always the logged-in user's unit, and requestMessage must already have an
        /// Id to be referenced.
        /// </summary>
        public MsgSysTransferOwnerReply(bool transferAccepted, MsgSysTransferOwner requestMessage)
        {
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MessageTypeId = 8264100001; //potwierdzenie przekazania obsługi
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.TransferAccepted = transferAccepted;

            this.PriorityId = 6934100001; //priorytet normalny

            this.OriginalMessageId = requestMessage.Id;

            string content = string.Empty;
            if (transferAccepted)
            {
                this.MessageTitle = string.Format("Potwierdzenie przekazania właściciela otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                // The template holds {0}{1}{2} and is formatted below, so braces in unit names
                // are escaped before they are appended.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Append followed by AppendLine keeps the heading on the same line as the sentence
                // and ends it with a line break, so each listed item starts on its own line.
                sb.Append("W dniu {0:HH:mm dd-MM-yyyy} wysłano potwierdzenie przekazania właściciela z jednostki {1} wysłane przez {2}.");
                sb.AppendLine(" Przekazano następujące siły i środki: ");
                // Only the string values are listed, one per line in enumeration order; the long
                // keys are not used.
                foreach (KeyValuePair<long, string> bsis in requestMessage.BsisRecIds)
                {
                    // A null value becomes an empty line.
                    sb.AppendLine((bsis.Value ?? string.Empty).Replace("{", "{{").Replace("}", "}}"));
                }
                content = sb.ToString();
            }
            else
            {
                this.MessageTitle = string.Format("Odrzucenie przekazania właściciela otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                content = "W dniu {0:HH:mm dd-MM-yyyy} wysłano odrzucenie przekazania właściciela z jednostki {1} wysłane przez {2}.";
            }
            // The single string.Format both fills {0} to {2} and turns each escaped {{ and }} back
            // into one brace. With entries "A" and "B", the accepted text is the sentence and
            // heading followed by the lines "A" and "B".
            this.MessageContent = string.Format(content, DataFramework.GetBusinessTime(), DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName);
        }

        public bool TransferAccepted
        {
            get
            {
                // Casts the stored value directly, so transferAccepted must be present.
                return (bool)Attributes["transferAccepted"].BoolVal;
            }
            set
            {
                SetBoolAttribute("transferAccepted", value);
            }
        }
    }
}
