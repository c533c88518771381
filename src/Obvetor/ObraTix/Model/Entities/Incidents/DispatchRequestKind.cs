/*
 * Declares the kind of a dispatch request, a three-way correctness state, and whether the location
 * lies in a protected area region, plus a crew harmfulness level.
 */
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// Members have no initializers, so BsisRequest is 0, CatSSRequest is 1 and OOGSRequest is 2;
    /// reordering them changes these codes.
    /// </summary>
    public enum DispatchRequestKind : short
    {
        BsisRequest,
        CatSSRequest,
        OOGSRequest
    }

    /// <summary>
    /// Backed by int rather than short; Unknown is 0, so an unset field reads as Unknown.
    /// </summary>
    public enum DispatchState
    {
        Unknown = 0,
        Correct = 1,
        Incorrect = 2
    }

    public enum DispatchProtectedAreaRegionKind
    {
        NotDetermined = 0,
        InProtectedAreaRegion =1,
        OutsideProtectedAreaRegion = 2
    }

    /// <summary>
    /// Instancja STOPNIA SZKODLIWOŚCI
    /// </summary>
    public enum DispatchedCrewHarmfulnessLevel : short
    {
        /// <summary>
        /// Nie przysługuje
        /// </summary>
        [EnumDescription("Nie przysługuje")]
        NotEligible = 0,

        /// <summary>
        /// Pierwszy
        /// </summary>
        [EnumDescription("Pierwszy")]
        First,

        /// <summary>
        /// Drugi
        /// </summary>
        [EnumDescription("Drugi")]
        Second,

        /// <summary>
        /// Trzeci
        /// </summary>
        [EnumDescription("Trzeci")]
        Third,

        /// <summary>
        /// Czwarty
        /// </summary>
        [EnumDescription("Czwarty")]
        Fourth
    }
}
