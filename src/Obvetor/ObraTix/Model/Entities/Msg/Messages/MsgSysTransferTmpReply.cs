using System.Text;
using Obvetor.Devices;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Wiadomość stanowi odpowiedź na żądanie tymczasowego przekazania SiS pomiędzy jednostkami
    /// </summary>
    public class MsgSysTransferTmpReply : MsgBaseMessage
    {
        public MsgSysTransferTmpReply()
            : base()
        { }

        /// <summary>
        /// Konstruktor tworzący wiadomość z odpowiedzią na otrzymane żądanie
        /// </summary>
        /// <param name="transferAccepted"></param>
        /// <param name="requestMessage"></param>
        public MsgSysTransferTmpReply(bool transferAccepted, MsgSysTransferTmp requestMessage)
            : base()
        {
            SenderOuId = DataFramework.LoggedUser.OUId;
            MessageTypeId = 8224100001;
            SetContentType(ContentType.TEXT_PLAIN);
            TransferAccepted = transferAccepted;
            PriorityId = 6934100001;
            OriginalMessageId = requestMessage.Id;

            var msg = string.Empty;
            if (transferAccepted)
            {
                MessageTitle = string.Format("Potwierdzenie tymczasowego przekazania otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                StringBuilder sb = new StringBuilder();
                // {0} is the request's Created time, {1} the replying unit, {2} the user, and {3}
                // business time.
                sb.Append("W dniu {0:HH:mm dd-MM-yyyy} otrzymano potwierdzenie przekazania tymczasowego z jednostki {1} wysłane przez {2} w dniu {3:HH:mm:ss yyyy-MM-dd}.");
                // AppendLine puts the item list on new lines; each transferred item is written as
                // its dictionary text value, one per line, with braces escaped for the Format below.
                sb.AppendLine(" Przekazano następujące siły i środki: ");
                foreach (var item in requestMessage.BsisRecIds)
                {
                    sb.AppendLine((item.Value ?? string.Empty).Replace("{", "{{").Replace("}", "}}"));
                }

                msg = sb.ToString();
            }
            else
            {
                MessageTitle = string.Format("Odrzucenie tymczasowego przekazania otrzymane z {0}.", DataFramework.LoggedUser.OU.Name);
                msg = "W dniu {0:HH:mm dd-MM-yyyy} otrzymano odrzucenie przekazania tymczasowego z jednostki {1} wysłane przez {2} w dniu {3:HH:mm:ss yyyy-MM-dd}.";
            }

            MessageContent = string.Format(msg, requestMessage.Created, DataFramework.LoggedUser.OU.Name, DataFramework.LoggedUser.UserName,
                DataFramework.GetBusinessTime());
        }

        public bool TransferAccepted
        {
            get { return Attributes["transferAccepted"].BoolVal.Value; }
            set { SetBoolAttribute("transferAccepted", value); }
        }
    }
}
