/*
 * Declares how a notice arrived and, for phone notices, what kind of phone, each member carrying a
 * Polish label through EnumDescription.
 */
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public enum NoticeSourceKind : short
    {
        /// <summary>
        /// Other is 0, so an unset source reads as Other.
        /// </summary>
        [EnumDescription("Inne / nieokreślone")]
        Other = 0,

        [EnumDescription("Telefon")]
        Phone = 1,

        [EnumDescription("Monitoring")]
        Monitoring = 2,

        [EnumDescription("Radio")]
        Radio = 3,

        [EnumDescription("Osobiście")]
        Personally = 4,

        [EnumDescription("SMS")]
        SMS = 5,

        [EnumDescription("Przekazywanie zgłoszeń")]
        NoticeExchange = 6,

        [EnumDescription("SI WCPR")]
        SIWCPR = 7,

        [EnumDescription("SI WCPR API")]
        SIWCPRAPI = 8
    }

    /// <summary>
    /// Starts at 1, so default(NoticeSourcePhoneKind), which is 0, names no member; Unknown is 4.
    /// </summary>
    public enum NoticeSourcePhoneKind : short
    {
        [EnumDescription("Telefon stacjonarny")]
        Wired = 1,

        [EnumDescription("Telefon komórkowy")]
        Mobile = 2,

        [EnumDescription("Telefon bez karty SIM")]
        IMEI = 3,

        [EnumDescription("Nieokreślony / inny rodzaj telefonu")]
        Unknown = 4
    }
}
