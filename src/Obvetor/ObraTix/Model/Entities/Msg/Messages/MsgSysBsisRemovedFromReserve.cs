/*
 * System message reporting that a BSIS element was removed from an operational reserve, naming the
 * function it held there. The two-argument constructor fills the text from the element and its
 * former assignment and saves the message at once.
 */
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisRemovedFromReserve : MsgBaseMessage
    {
        public MsgSysBsisRemovedFromReserve()
        { }

        public MsgSysBsisRemovedFromReserve(BSISElement element, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Usunięcie z odwodu operacyjnego";
            this.MessageTypeId = 12004100001;
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.Version = 1;
            string content = "\"{0}\" został usunięty z odwodu operacyjnego \"{1}\", w którym pełnił funkcję \"{2}\".";
            // The assignment is still read after the removal, so its Reserve and Function must
            // remain loaded for the three placeholders.
            this.MessageContent = string.Format(content, element.Name, assignment.Reserve.ReserveName, assignment.Function.Name);
            this.Save();
        }
    }
}
