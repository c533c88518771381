/*
 * System message reporting that a BSIS element in an operational reserve was taken out of combat
 * duty. The constructor builds the text from the withdrawal record, which supplies the element,
 * the reason and an optional expected return date, and saves it.
 */
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisInReserveWithdrawed : MsgBaseMessage
    {
        public MsgSysBsisInReserveWithdrawed()
        { }

        public MsgSysBsisInReserveWithdrawed(BSISWithdraw withdraw, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Wycofanie z podziału bojowego";
            this.MessageTypeId = 11974100001;
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.Version = 1;
            string content = "\"{0}\" przypisany do odwodu operacyjnego \"{1}\" jako \"{2}\" został wycofany z podziału bojowego. Przyczyna wycofania: \"{3}\", przypuszczalny czas powrotu: {4}.";
            // Reason must be non-null. With no EtaDt the placeholder "<nie podano>" is shown;
            // otherwise the date is printed as day-month-year with no time part.
            this.MessageContent = string.Format(content, 
                withdraw.Bsis.Name, 
                assignment.Reserve.ReserveName, 
                assignment.Function.Name,
                withdraw.Reason.Name,
                !withdraw.EtaDt.HasValue ? "<nie podano>" : withdraw.EtaDt.Value.ToString("dd-MM-yyyy"));
            this.Save();
        }
    }
}
