/*
 * System message reporting that the subordinate equipment under a BSIS element in an operational
 * reserve was changed. Only the two-argument constructor fills the message; it takes the sender
 * unit from the logged-in user and saves immediately.
 */
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisInReserveEqEdited : MsgBaseMessage
    {
        public MsgSysBsisInReserveEqEdited()
        { }

        public MsgSysBsisInReserveEqEdited(BSISElement element, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Zmiana sprzętu podległego";
            this.MessageTypeId = 12024100001;
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.Version = 1;
            string content = "Edytowano sprzęt podległy pod \"{0}\", przypisany do odwodu operacyjnego \"{1}\" jako \"{2}\".";
            // Element, reserve and function names are inserted in that order, so all three objects
            // must be present or the message is never saved.
            this.MessageContent = string.Format(content, element.Name, assignment.Reserve.ReserveName, assignment.Function.Name);
            this.Save();
        }
    }
}
