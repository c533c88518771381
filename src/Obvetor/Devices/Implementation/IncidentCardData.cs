/*
 * Immutable incident record: an identifying number, the HandlingOU and AreaOU strings, type and
 * subtype, four optional timestamps, description, object name, two flags and a navigation
 * location. All fields are set once in the constructor and read through getters. Nothing is
 * validated, so any string or the location may be null. Clone builds a new instance from the
 * current fields.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class IncidentCardData : IIncidentCardData
    {
        private string incidentNo;
        private string handlingOU;
        private string areaOU;
        private string incidentType;
        private string incidentSubtype;
        /// <summary>
        /// Each of the four timestamps is nullable and independent; the class enforces no order
        /// between them, e.g. Finished may come before Inception.
        /// </summary>
        private DateTime? planned;
        private DateTime? inception;
        private DateTime? localized;
        private DateTime? finished;
        private string description;
        private string objectName;
        /// <summary>
        /// Two independent flags stored as given; nothing ties NavigateTo to Location being
        /// non-null.
        /// </summary>
        private bool navigateTo;
        private bool isDispatched;
        /// <summary>
        /// Interface reference; a NavigateData instance holds one of three address forms, and its
        /// GetCoordinates reduces any of them to a point.
        /// </summary>
        private INavigateData location;

        public IncidentCardData(string incidentNo, string handlingOU, string areaOU, string incidentType, 
            string incidentSubtype, DateTime? planned, DateTime? inception, DateTime? localized, DateTime? finished, 
            string description, string objectName, bool navigateTo, bool isDispatched, INavigateData location)
        {
            this.incidentNo = incidentNo;
            this.handlingOU = handlingOU;
            this.areaOU = areaOU;
            this.incidentType = incidentType;
            this.incidentSubtype = incidentSubtype;
            this.planned = planned;
            this.inception = inception;
            this.localized = localized;
            this.finished = finished;
            this.description = description;
            this.objectName = objectName;
            this.navigateTo = navigateTo;
            this.isDispatched = isDispatched;
            this.location = location;
        }

        public string IncidentNo
        {
            get { return incidentNo; }
        }

        public string HandlingOU
        {
            get { return handlingOU; }
        }

        public string AreaOU
        {
            get { return areaOU; }
        }

        public string IncidentType
        {
            get { return incidentType; }
        }

        public string IncidentSubtype
        {
            get { return incidentSubtype; }
        }

        public DateTime? Planned
        {
            get { return planned; }
        }

        public DateTime? Inception
        {
            get { return inception; }
        }

        public DateTime? Localized
        {
            get { return localized; }
        }

        public DateTime? Finished
        {
            get { return finished; }
        }

        public string Description
        {
            get { return description; }
        }

        public string ObjectName
        {
            get { return objectName; }
        }

        public bool NavigateTo
        {
            get { return navigateTo; }
        }

        public bool IsDispatched
        {
            get { return isDispatched; }
        }

        public INavigateData Location
        {
            get { return location; }
        }

        #region ICloneable Members

        /// <summary>
        /// Location is passed by reference and not cloned, so the copy and the original share one
        /// navigation object; the other fields are strings, value types or nullable values.
        /// </summary>
        public object Clone()
        {
            return new IncidentCardData(incidentNo, handlingOU, areaOU, incidentType, incidentSubtype, planned,
                inception, localized, finished, description, objectName, navigateTo, isDispatched, location);
        }

        #endregion
    }
}
