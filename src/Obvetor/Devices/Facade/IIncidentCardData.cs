/*
 * Incident card contents: identifiers and labels as strings, four nullable timestamps for the
 * planned, inception, localized and finished times, two flags, and an INavigateData location.
 */
namespace Obvetor.Devices.Facade
{
    using System;

    public interface IIncidentCardData: System.ICloneable
    {

        string IncidentNo { get; }


        string HandlingOU { get; }


        string AreaOU { get; }


        string IncidentType { get; }


        string IncidentSubtype { get; }


        DateTime? Planned { get; }


        DateTime? Inception { get; }


        DateTime? Localized { get; }


        DateTime? Finished { get; }


        string Description { get; }


        string ObjectName { get; }


        bool NavigateTo { get; }


        bool IsDispatched { get; }


        /// <summary>
        /// Reuses the navigation data, so the location can be given as a full address, free text or
        /// coordinates.
        /// </summary>
        INavigateData Location { get; }
    }
}
