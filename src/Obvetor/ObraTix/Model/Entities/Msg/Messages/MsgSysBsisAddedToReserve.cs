/*
 * System message reporting that a BSIS element was added to an operational reserve. The
 * parameterless constructor leaves an empty instance for loading; the two-argument one fills type,
 * priority, sender unit, title and text, then saves it right away.
 */
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisAddedToReserve : MsgBaseMessage
    {
        public MsgSysBsisAddedToReserve()
        { }

        public MsgSysBsisAddedToReserve(BSISElement element, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Dodanie do odwodu operacyjnego";
            this.MessageTypeId = 11994100001; 
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.MessageVersion = 1;
            string content = "\"{0}\" został dodany do odwodu operacyjnego \"{1}\" jako \"{2}\".";
            // The element name, reserve name and function name fill {0}, {1} and {2}, so element,
            // assignment.Reserve and assignment.Function must all be non-null.
            this.MessageContent = string.Format(content, element.Name, assignment.Reserve.ReserveName, assignment.Function.Name);           
            this.Save();
        }
    }
}
