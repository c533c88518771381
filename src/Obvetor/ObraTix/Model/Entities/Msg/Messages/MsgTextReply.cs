namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    /// <summary>
    /// Odpowiedź na wiadomość zawierajeca pojedyńczy tytuł i treść tekstu.
    /// </summary>
    public class MsgTextReply : MsgBaseMessage
    {
        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public MsgTextReply()
            : base()
        { }

        /// <summary>
        /// Konstruktor obiektu.
        /// </summary>
        public MsgTextReply(bool userMade)
            : base()
        {
            this.SetContentType(ContentType.TEXT_PLAIN);
            this.MessageTypeId = (long)MessageTypeEnum.TXT_REPLY;
        }
    }
}
