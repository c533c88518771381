using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// The members have no explicit values, so their codes follow declaration order starting at
    /// zero; inserting a member in the middle shifts every later code.
    /// </summary>
    public enum DispatchOutcome : short
    {
        /// <summary>
        /// This is zero, so an unset outcome reads as lasting or ended normally.
        /// </summary>
        LastsOrEndedNormally,
        Cancelled,

        /// <summary>
        /// Obiekt nie odjechał z bazy
        /// </summary>
        BSISDidntLeave
    }

    /// <summary>
    /// Values are spaced by ten with gaps, so a new event can be slotted between existing ones
    /// without renumbering; for example 22, 25 and 27 sit between departure at 20 and arrival at
    /// 30.
    /// </summary>
    public enum DispatchEventNumber : short
    {
        /// <summary>
        /// Czas żądania zadysponowania	
        /// </summary>
        [EnumDescription("Czas żądania zadysponowania")]
        Time00 = 0,

        /// <summary>
        /// Czas zadysponowania
        /// </summary>
        [EnumDescription("Czas zadysponowania")]
        Time10 = 10,

        /// <summary>
        /// Czas wyjazdu	
        /// </summary>
        [EnumDescription("Czas wyjazdu")]
        Time20 = 20,

        /// <summary>
        /// Czas zawrócenia Sił i Środków z trasy	
        /// </summary>
        [EnumDescription("Czas zawrócenia Sił i Środków z trasy")]
        Time22 = 22,

        /// <summary>
        /// Czas przybycia na miejsce koncentracji
        /// </summary>
        [EnumDescription("Czas przybycia na miejsce koncentracji")]
        Time25 = 25,

        /// <summary>
        /// Czas wyjazdu z miejsca koncentracji
        /// </summary>
        [EnumDescription("Czas wyjazdu z miejsca koncentracji")]
        Time27 = 27,

        /// <summary>
        /// Czas przybycia na miejsce	
        /// </summary>
        [EnumDescription("Czas przybycia na miejsce")]
        Time30 = 30,

        /// <summary>
        /// Czas zakończenia działań	
        /// </summary>
        [EnumDescription("Czas zakończenia działań")]
        Time40 = 40,

        /// <summary>
        /// Czas przedysponowania	
        /// </summary>
        [EnumDescription("Czas przedysponowania")]
        Time45 = 45,

        /// <summary>
        /// Czas powrotu do bazy
        /// </summary>
        [EnumDescription("Czas powrotu do bazy")]
        Time50 = 50,

        /// <summary>
        /// Czas zakończenia dyspozycji
        /// </summary>
        [EnumDescription("Czas zakończenia dyspozycji")]
        Time90 = 90
    }
}
