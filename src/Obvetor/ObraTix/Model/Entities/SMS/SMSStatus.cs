using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.SMS
{

    /// <summary>
    /// Status komunikatu SMS
    /// </summary>
    public enum SMSStatus : byte
    {
        /// <summary>
        /// Przekazana do wysłania
        /// </summary>
        [EnumDescription("Przekazana do wysłania")]
        SentToServer = 0,

        /// <summary>
        /// W trakcie wysyłania
        /// </summary>
        [EnumDescription("W trakcie wysyłania")]
        InProgress = 1,

        /// <summary>
        /// Wysłana
        /// </summary>
        [EnumDescription("Wysłana")]
        SentToReceiver = 3,

        /// <summary>
        /// Przekroczenie limitu
        /// </summary>
        [EnumDescription("Przekroczenie limitu")]
        Stopped = 7,

        /// <summary>
        /// Błąd MultiInfo
        /// </summary>
        [EnumDescription("Błąd MultiInfo")]
        Error = 11,

        /// <summary>
        /// Przedawniona
        /// </summary>
        [EnumDescription("Przedawniona")]
        OutOfDate = 12,

        /// <summary>
        /// Usunięta
        /// </summary>
        [EnumDescription("Usunięta")]
        Deleted = 13,

        /// <summary>
        /// Dostarczona
        /// </summary>
        [EnumDescription("Dostarczona")]
        Finished = 21
    }
}
