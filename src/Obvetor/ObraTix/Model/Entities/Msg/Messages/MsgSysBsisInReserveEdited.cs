/*
 * System message reporting that the detailed data of a BSIS element held in an operational reserve
 * was edited. The two-argument constructor composes the title and text from the element and its
 * reserve assignment and persists the message with Save.
 */
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisInReserveEdited : MsgBaseMessage
    {
        public MsgSysBsisInReserveEdited()
        { }

        public MsgSysBsisInReserveEdited(BSISElement element, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Edycja danych";
            this.MessageTypeId = 12014100001;
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.Version = 1;
            string content = "Edytowano dane szczegółowe \"{0}\", przypisanego do odwodu operacyjnego \"{1}\" jako \"{2}\".";
            // Names the element, the reserve and the function it holds there; a null element,
            // Reserve or Function stops construction before Save runs.
            this.MessageContent = string.Format(content, element.Name, assignment.Reserve.ReserveName, assignment.Function.Name);
            this.Save();
        }
    }
}
