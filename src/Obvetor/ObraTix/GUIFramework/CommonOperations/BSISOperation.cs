/*
 * Static helpers behind the UI actions on BSIS elements: setting standby, cancelling standby and
 * temporarily transferring elements to another unit. Each method checks its input against the
 * framework's business time, reports every outcome in a DevExpress message box and returns true on
 * success. If the element state's owner equals Framework.DBProd, the change is written directly
 * through the BSIS service. Otherwise the user is asked to confirm, and a request message is sent
 * instead. The transfer method registers the transfer, sends an XBSISData change frame over
 * Framework.XACC for each element, then either messages the target unit or confirms the transfer
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.BSIS;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Obvetor.ObraTix.Model.Entities.Msg.Messages;
using static Obvetor.XACCv3.Frames.XMessageFrame;
using static Obvetor.XACCv3.Frames.XBSISFrame;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.XACCv3.Frames.XRouteFrames;

namespace Obvetor.ObraTix.GUIFramework.CommonOperations
{
    public static class BSISOperation
    {        
        /// <summary>
        /// Postawienie zasobu w stan gotowości
        /// </summary>
        public static bool TurnStandbyStateOn(DateTime standbyTime, BSISElement element)
        {
            // Both checks below compare against this business time, not the local clock.
            DateTime businessTime = ObraTix.Framework.GetBusinessTime();

            // Rejects only a time on the calendar date exactly one month after business time whose
            // time of day is later. For example, with business time at 12:00, a standby at 13:00
            // on that date is rejected and one at 11:00 passes.
            if (standbyTime.Date == businessTime.AddMonths(1).Date && standbyTime.TimeOfDay > businessTime.TimeOfDay)
            {
                XtraMessageBox.Show("Czas pozostawienia w stanie gotowości nie może być dłuższy niż jeden miesiąc.", "Informacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A time equal to business time is also rejected, because Compare returns 0 for equal
            // values.
            if (DateTime.Compare(standbyTime, businessTime) <= 0)
            {
                XtraMessageBox.Show("Postawienie w stan gotowości możliwe jest tylko do czasu późniejszego niż aktualny.", "Informacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Owner is read through .Value, so it must hold a value here. A match means the
            // standby is saved directly with the logged user's OU id; any other owner needs a
            // request to the operator unit.
            if (element.BsisState.Owner.Value == Framework.DBProd)
            {
                if (Framework.ServicesFactory.GetBSISService().SaveStandby(element, standbyTime, Framework.LoggedUser.OUId))
                    return true;
                else
                {
                    XtraMessageBox.Show("Wystąpił błąd podczas próby postawienia w stan gotowości bojowej.", "Błąd",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                // Answering No returns false without sending anything.
                if (XtraMessageBox.Show("Nie jesteś operatorem zaznaczonej pozycji. Aby postawić ją w stan gotowości musisz wysłać żądanie.\n" +
                        "Czy wysłać żądanie postawienia w stan gotowości?", "Pytanie",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;

                // A true result here means only that the request was sent, not that the standby is
                // already set.
                if (!Framework.ServicesFactory.GetMessageService().GetMessageFactory().SendStandbyReqMsg(standbyTime, element))
                {
                    XtraMessageBox.Show(string.Format("Nie powiodło się wysłanie żądania postawienia w stan gotowości\ndo {0}.", element.BsisState.OperatorOU.Name),
                        "Błąd wysyłania żądania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true; 
            }
        }

        /// <summary>
        /// Wyłączenie zasobu ze stanu gotowości
        /// </summary>
        public static bool TurnStandbyStateOff(BSISElement element)
        {
            // A missing standby time, or one not later than business time, counts as not on
            // standby. The method returns true because there is nothing to cancel, and it shows
            // this only as information.
            if (element.BsisState.Standby == null || element.BsisState.Standby <= Framework.GetBusinessTime())
            {
                XtraMessageBox.Show("Wybrany element BSIS nie jest postawiony w stan gotowości bojowej.", "Informacja",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            if (XtraMessageBox.Show("Czy na pewno chcesz anulować gotowość bojową elementu BSIS \"" + element.Name + "\" ?", "Potwierdzenie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
        
            if (element.BsisState.Owner.Value == Framework.DBProd)
            {
                // Passing null clears the standby. This overload is called without the OU id used
                // when setting it.
                if (Framework.ServicesFactory.GetBSISService().SaveStandby(element, null))
                    return true;
                else
                {
                    XtraMessageBox.Show("Wystąpił błąd podczas próby anulowania gotowości bojowej.", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                // As when setting standby, declining the request leaves the state unchanged and
                // returns false.
                if (XtraMessageBox.Show("Nie jesteś operatorem zaznaczonej pozycji. Aby anulować postawienie w stan gotowości musisz wysłać żądanie " +
                    "\ndo dysponenta tych Sił i Środków.\nCzy wysłać żądanie zakończenia stanu gotowości do dysponenta tych Sił i Środków?", "Pytanie",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;

                if (!Framework.ServicesFactory.GetMessageService().GetMessageFactory().SendStandbyEndReqMsg(element))
                {
                    XtraMessageBox.Show(string.Format("Nie powiodło się wysłanie żądania zakończenia stanu gotowości\ndo {0}.", element.BsisState.OperatorOU.Name),
                        "Błąd wysyłania żądania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true; 
            }
        }

        /// <summary>
        /// Tymczasowe przekazanie użytkowania BSIS (bez prawa zmiany parametrów, zarządzania i użycia)
        /// </summary>
        public static bool TemporaryUserTransfer(OrganizationUnit newTmpUser, OrganizationUnit newOperator, List<BSISElement> bsisRecList, List<long> personsInCrew, long expirationTime, bool deletePersonsFromCrew, bool deleteVehicleCrewOnly, bool isTemporaryTransferReturn)
        {
            // Ids are collected in list order for the transfers service.
            List<long> bsisIds = new List<long>();
            foreach (var item in bsisRecList)
            {
                bsisIds.Add(item.Id);
            }

            // A null message id means the service did not accept the transfer, which is reported
            // in the final else branch.
            var msgId = Framework.ServicesFactory.GetTransfersService().BSISTemporaryTransfer(newTmpUser, newOperator, bsisIds, personsInCrew, Framework.LoggedUser.UserId, expirationTime, deletePersonsFromCrew, deleteVehicleCrewOnly);
            if (msgId != null)
            {
                List<string> bsisList = new List<string>();
                foreach (var item in bsisRecList)
                {
                    // Builds a display line such as "- Name (Cryptonym) z Unit". The cryptonym
                    // part is dropped when empty. A non-null BsisState needs a non-null
                    // TemporaryUserOU here.
                    bsisList.Add("- " + item.Name + (string.IsNullOrEmpty(item.Cryptonym) ? string.Empty : " (" + item.Cryptonym + ")") + (item.BsisState != null ? " z " + item.BsisState.TemporaryUserOU.Name : string.Empty));

                    // One change frame is sent per element so that listeners over XACC learn about
                    // each changed record.
                    var bsisData = new XBSISData();
                    switch (item.Kind)
	                {
                        case BSISElementKind.Mobile:
                            bsisData.BSISType = (sbyte)BSISType.MobileBSIS;
                            break;
                        case BSISElementKind.Vehicle:
                            bsisData.BSISType = (sbyte)BSISType.Vehicle;
                            break;
                        case BSISElementKind.DivisionForEvent:
                            bsisData.BSISType = (sbyte)BSISType.DivisionForEvent;
                            break;
                        case BSISElementKind.Person:
                            bsisData.BSISType = (sbyte)BSISType.Person;
                            break;
                        case BSISElementKind.Subdivision:
                            bsisData.BSISType = (sbyte)BSISType.Subdivision;
                            break;
                        // Kinds not listed leave BSISType at its default value.
                        default:
                            break;
	                }
                    
                    bsisData.CommandNumber = (sbyte)XBSISData.XBSISCommands.SendChange;
                    bsisData.RecordID = item.Id;
                    bsisData.ParentId = item.ParentId;                    
                    Framework.XACC.Send(bsisData);
                }

                // A target operator in a different DBProd needs a message it can accept or reject.
                // In the same DBProd, the transfer is confirmed directly.
                if (newOperator.DBProd != Framework.LoggedUser.OU.DBProd)
                {
                    // Dictionary.Add throws if bsisRecList holds the same id twice.
                    Dictionary<long, string> bsisBasicList = new Dictionary<long, string>();
                    foreach (var item in bsisRecList)
                    {
                        bsisBasicList.Add(item.Id, item.Name);
                    }

                    string msgTxt = string.Empty;
                    // The two templates differ only in their first sentence, which says whether
                    // this is a return or a new transfer.
                    if (isTemporaryTransferReturn)
                    {
                        msgTxt = "Otrzymano informację o zwrocie sił i środków z tymczasowego przekazania między jednostkami.{0}{0}" +
                                    "Czas nadania komunikatu: {1:dd-MM-yyyy HH:mm}{0}Jednostka docelowa: {2}{0}Siły i środki:{0}{3}{0}" +
                                    "Wysłane przez: {4} ({5}){0}{0}Proszę o potwierdzenie lub odrzucenie przyjęcia sił i środków.";
                    }
                    else
                    {
                        msgTxt = "Otrzymano informację o tymczasowym przekazaniu sił i środków między jednostkami.{0}{0}" +
                                    "Czas nadania komunikatu: {1:dd-MM-yyyy HH:mm}{0}Jednostka docelowa: {2}{0}Siły i środki:{0}{3}{0}" +
                                    "Wysłane przez: {4} ({5}){0}{0}Proszę o potwierdzenie lub odrzucenie przyjęcia sił i środków.";
                    }

                    // {0} is a newline, {1} the business time as dd-MM-yyyy HH:mm, {2} the
                    // temporary user's name, and {3} the element lines joined by a comma and
                    // newline. {4} and {5} are the sender and the sender's unit.
                    string message = string.Format(msgTxt, Environment.NewLine, Obvetor.ObraTix.Framework.GetBusinessTime(), newTmpUser.Name, string.Join("," + Environment.NewLine, bsisList.ToArray()),
                        Obvetor.ObraTix.Framework.LoggedUser.User.BSISUser.Name, Obvetor.ObraTix.Framework.LoggedUser.User.BSISUser.UserOU.Name);
                    // msgId.Value ties the message to the transfer record created above, so the
                    // receiver's answer can refer to it.
                    var msg = new MsgSysTransferTmp(newTmpUser, newOperator, bsisBasicList, Framework.LoggedUser.OUId, 10, message, Framework.LoggedUser.OU, msgId.Value);

                    // The recipient unit comes from newOperator.GetTransferMsgRecipientOu, not
                    // from newOperator itself.
                    msg.AddRecipient(string.Empty, newOperator.GetTransferMsgRecipientOu().Id, MsgMessageRecipient.RecipientTypeEnum.Dow);
                    msg.Send();

                    // msg.Id is read after Send, and the frame announces the sent message over
                    // XACC.
                    var frame = new XMessageData();
                    frame.RecordID = msg.Id;
                    frame.CommandNumber = (sbyte)XMessageData.XMessageCommands.Send;
                    Framework.XACC.Send(frame);
                    XtraMessageBox.Show("Zgłoszono sprzęt do przekazania!");
                    return true;
                }
                else
                {
                    // Within one DBProd, the transfer just registered is confirmed at once using
                    // its message id.
                    if (Framework.ServicesFactory.GetTransfersService().ConfirmTemporaryTransfer(msgId.Value))
                    {
                        XtraMessageBox.Show("Sprzęt został przekazany");
                        return true;
                    }
                    else
                        XtraMessageBox.Show("Przekazanie nie powiodło się.");
                }
            }
            else
            {
                XtraMessageBox.Show("Wybrany sprzęt nie może zostać przekazany!");
            }
            // Every failure path ends here after its message box; the cross-database branch
            // returns true as soon as the message is sent.
            return false;
        }        
    }
}
