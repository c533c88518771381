/*
 * Builds the reply to a transfer request, either an acceptance or a rejection. It records the
 * logged-in unit as sender and the request's Id as the original message. The content starts as a
 * format template that is filled in with business time, the unit name and the user name. An
 * acceptance also lists the names of the transferred items taken from the request.
 */
using System.Linq;
using System.Text;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Wiadomość systemowa - odpowiedź na pytanie o zgodę na przekazanie zasobów.
    /// </summary>
    public class MsgSysTransferReply : MsgBaseMessage
    {
        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public MsgSysTransferReply()
            : base()
        { }


        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        /// <param name="transferAccepted">true = przekazanie zaakceptowane / false = przekazanie odrzucone.</param>
        /// <param name="requestMessage"></param>
        public MsgSysTransferReply(bool transferAccepted, MsgSysTransfer requestMessage)
            : base()
        {
            // Unlike the request, the reply is attributed to the logged-in user's unit, not to a
            // unit passed in as an argument.
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MessageTypeId = (long)MessageTypeEnum.BSIS_USER_TRANSFER_REPLY;
            this.SetContentType(ContentType.TEXT_PLAIN);
            this.TransferAccepted = transferAccepted;
            this.PriorityId = (long)MessagePriorityEnum.PRIORITY_1;
            // Setting OriginalMessageId to the request's Id is what ties the reply to the transfer
            // message it answers.
            this.OriginalMessageId = requestMessage.Id;

            string timeStamp = string.Empty;

            if (transferAccepted)
            {
                this.MessageTitle = string.Format("Potwierdzenie przekazania użytkownika otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                StringBuilder sbReply = new StringBuilder();
                sbReply.Append("W dniu {0:HH:mm dd-MM-yyyy} wysłano potwierdzenie przekazania użytkownika z jednostki {1} wysłane przez {2}.");

                // The transferred items are listed one per line by the display names stored in the
                // request's BsisRecIds. A null name gives an empty line.
                sbReply.AppendLine(" Przekazano następujące siły i środki: ");
                foreach (var item in requestMessage.BsisRecIds)
                {
                    // Braces in item names are escaped, so the later string.Format leaves them as
                    // text.
                    sbReply.AppendLine((item.Value ?? string.Empty).Replace("{", "{{").Replace("}", "}}"));
                }

                timeStamp = sbReply.ToString();
            }
            else
            {
                this.MessageTitle = string.Format("Odrzucenie przekazania użytkownika otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                timeStamp = "W dniu {0:HH:mm dd-MM-yyyy} wysłano odrzucenie przekazania użytkownika z jednostki {1} wysłane przez {2}.";
            }

            // Both branches pass through string.Format, so the accepted text has to keep its item
            // braces escaped while the rejection text needs no escaping.
            this.MessageContent = string.Format(timeStamp, DataFramework.GetBusinessTime(), DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName);
        }

        /// <summary>
        /// The getter reads BoolVal.Value, so it relies on the attribute the constructor sets; an
        /// object made with the default constructor must have it set first.
        /// </summary>
        public bool TransferAccepted
        {
            get { return this.Attributes["transferAccepted"].BoolVal.Value; }
            set { this.SetBoolAttribute("transferAccepted", value); }
        }
    }
}
