/*
 * Lists the states of an electronic notice sent to another service, each with a Polish display
 * text attached through EnumDescription.
 */
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// Informacja o stanie powiadomienia drogą elektroniczną innej służby
    /// </summary>
    public enum NoticeInformedServiceStatus : short
    {
        /// <summary>
        /// NoMeaning is 0, so it is what an unset field holds.
        /// </summary>
        [EnumDescription("Brak znaczenia")]
        NoMeaning = 0,

        [EnumDescription("Zgłoszenie przekazane")]
        NoticeTransferred = 1,

        [EnumDescription("Powiadomienie odebrane przez system zewnętrzny")]
        NotificationReceived = 2,

        [EnumDescription("Przyjęto z błędami")]
        ReceivedWithErrors = 3,

        [EnumDescription("Potwierdzono odbiór / przeczytanie / powiadomiono ręcznie")]
        ReceiveConfirmed = 4,

        [EnumDescription("Nieobsługiwane / zignorowane")]
        Ignored = 5,

        [EnumDescription("Obsługa zgłoszenia")]
        NoticeIsHandled = 6,

        [EnumDescription("Zakończono obsługę zgłoszenia")]
        NoticeHandlingEnded = 7,

        /// <summary>
        /// The codes run 0 to 7 and then jump to 10, so 8 and 9 name no member.
        /// </summary>
        [EnumDescription("Alarm fałszywy")]
        FalseAlarm = 10
    }
}
