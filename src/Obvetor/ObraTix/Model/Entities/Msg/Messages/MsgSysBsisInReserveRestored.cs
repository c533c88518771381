/*
 * System message reporting that a withdrawn BSIS element returned to combat duty within its
 * reserve. The constructor reads the withdrawal record for the element name and both timestamps,
 * works out how long the withdrawal lasted, and saves the finished text.
 */
using System;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Msg.Messages
{
    public class MsgSysBsisInReserveRestored : MsgBaseMessage
    {
        public MsgSysBsisInReserveRestored()
        { }

        public MsgSysBsisInReserveRestored(BSISWithdraw withdraw, BSISReserveAssignment assignment)
        {
            this.SetContentType(MsgBaseMessage.ContentType.TEXT_PLAIN);
            this.MessageTitle = "Powrót z wycofania do podziału bojowego";
            this.MessageTypeId = 11984100001;
            this.PriorityId = 6964100001;
            this.SenderOuId = DataFramework.LoggedUser.OUId;
            this.Version = 1;
            // RestoreDt is nullable and read through .Value, so the withdrawal must already carry
            // a restore time. Days counts whole days only: 2 days and 23 hours gives 2.
            int deltaDays = withdraw.RestoreDt.Value.Subtract(withdraw.WithdrawDt).Days; //faktyczny czas wycofania

            string content = "\"{0}\" przypisany do odwodu operacyjnego \"{1}\" jako \"{2}\" został przywrócony do podziału bojowego. Faktyczny czas wycofania: {3}.";
            // The day count picks the grammatical form: 1 gives "1 dzień", while 0, 2 or 5 give "0
            // dni", "2 dni", "5 dni".
            this.MessageContent = string.Format(content, 
                withdraw.Bsis.Name, 
                assignment.Reserve.ReserveName, 
                assignment.Function.Name,
                deltaDays == 1 ?
                    string.Format("{0} dzień", deltaDays) :
                    string.Format("{0} dni", deltaDays));
            this.Save();
        }
    }
}
