/*
 * Holds a dispatch's scalar data in private fields. Every setter passes the old and the new value
 * to SetChanged before storing. The related Incident, SourceIncident, RedirectedFrom and Reserve
 * objects are read on demand from their id fields and kept in line with them: the getters reload
 * when the id changes, and the setters reject an object whose Id does not match. So a caller sets
 * the id first and the object second. Child lists come lazily from the IDispatchDAO. InternalClone
 * copies the scalars and deep-clones only the objects and lists already in memory.
 */
using System;
using System.Collections.Generic;

using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    /// <summary>
    /// Dispatch of units to an incident, stored in SWD_INC_DISPATCHES: the operating units, the
    /// reserve, the event times (00..90), the flags and the outcome. Its dispatched units, crews and
    /// events are loaded through the DAO on first access.
    /// </summary>
    public class Dispatch : StandardPersistentEntity
    {
        #region Constructors

        /// <summary>
        /// Every field keeps its default: ids are 0 or null, flags are false, event times are null,
        /// and the caches and lists are null, so nothing loads until it is first accessed.
        /// </summary>
        public Dispatch()
        {
        }

        #endregion Constructors

        #region Public fields

        /// <summary>
        /// This id is non-nullable, so a new dispatch holds 0 until it is set, and the Incident
        /// getter reads whatever value is here.
        /// </summary>
        private long incidentId;

        public long IncidentId
        {
            get { return incidentId; }
            set
            {
                // SetChanged gets the old value while the field still holds it, and the assignment
                // comes after. Changing this id does not clear the cached incident; the Incident
                // getter sees the mismatch on its next call and reads again.
                SetChanged(incidentId, value);
                incidentId = value;
            }
        }

        private long? operatorOuId;

        /// <summary>
        /// Of the four unit ids, only bsisUserOuId is resolved by a property here (BsisUserOU).
        /// operatorOuId, return2OuId and bsisTmpUserOuId stay plain nullable ids.
        /// </summary>
        public long? OperatorOuId
        {
            get { return operatorOuId; }
            set
            {
                SetChanged(operatorOuId, value);
                operatorOuId = value;
            }
        }

        private long? return2OuId;

        public long? Return2OuId
        {
            get { return return2OuId; }
            set
            {
                SetChanged(return2OuId, value);
                return2OuId = value;
            }
        }

        private long? bsisUserOuId;

        public long? BsisUserOuId
        {
            get { return bsisUserOuId; }
            set
            {
                SetChanged(bsisUserOuId, value);
                bsisUserOuId = value;
            }
        }

        private long? bsisTmpUserOuId;

        public long? BsisTmpUserOuId
        {
            get { return bsisTmpUserOuId; }
            set
            {
                SetChanged(bsisTmpUserOuId, value);
                bsisTmpUserOuId = value;
            }
        }

        private long? reserveId;

        /// <summary>
        /// This id drives the Reserve property. Null makes its getter drop any cached Reserve, and
        /// a new value makes it read the matching one.
        /// </summary>
        public long? ReserveId
        {
            get { return reserveId; }
            set
            {
                SetChanged(reserveId, value);
                reserveId = value;
            }
        }

        private string reserveDirection;

        public string ReserveDirection
        {
            get { return reserveDirection; }
            set
            {
                SetChanged(reserveDirection, value);
                reserveDirection = value;
            }
        }

        private string reserveCheckInSpot;

        public string ReserveCheckInSpot
        {
            get { return reserveCheckInSpot; }
            set
            {
                SetChanged(reserveCheckInSpot, value);
                reserveCheckInSpot = value;
            }
        }

        private string reserveDelay;

        /// <summary>
        /// The delay is held as text, so no parsing or range check happens when it is set.
        /// </summary>
        public string ReserveDelay
        {
            get { return reserveDelay; }
            set
            {
                SetChanged(reserveDelay, value);
                reserveDelay = value;
            }
        }

        private double? reserveLatitude;

        /// <summary>
        /// Latitude and longitude are set independently. Neither setter requires the other to be
        /// present, and neither checks a range.
        /// </summary>
        public double? ReserveLatitude
        {
            get { return reserveLatitude; }
            set
            {
                SetChanged(reserveLatitude, value);
                reserveLatitude = value;
            }
        }

        private double? reserveLongitude;

        public double? ReserveLongitude
        {
            get { return reserveLongitude; }
            set
            {
                SetChanged(reserveLongitude, value);
                reserveLongitude = value;
            }
        }

        private int noCrew;

        /// <summary>
        /// NoCrew and NoAllCrew are plain ints that start at 0. Nothing here ties them to each
        /// other or to the size of DispatchedCrewList.
        /// </summary>
        public int NoCrew
        {
            get { return noCrew; }
            set
            {
                SetChanged(noCrew, value);
                noCrew = value;
            }
        }

        private int noAllCrew;

        public int NoAllCrew
        {
            get { return noAllCrew; }
            set
            {
                SetChanged(noAllCrew, value);
                noAllCrew = value;
            }
        }

        private DateTime? event00;

        /// <summary>
        /// Each event time may stay null, and the setters enforce no order between them, so Event30
        /// may hold an earlier time than Event10.
        /// </summary>
        public DateTime? Event00
        {
            get { return event00; }
            set
            {
                SetChanged(event00, value);
                event00 = value;
            }
        }

        private DateTime? event10;

        public DateTime? Event10
        {
            get { return event10; }
            set
            {
                SetChanged(event10, value);
                event10 = value;
            }
        }

        private DateTime? event20;

        public DateTime? Event20
        {
            get { return event20; }
            set
            {
                SetChanged(event20, value);
                event20 = value;
            }
        }

        private DateTime? event22;

        public DateTime? Event22
        {
            get { return event22; }
            set
            {
                SetChanged(event22, value);
                event22 = value;
            }
        }

        private DateTime? event25;

        public DateTime? Event25
        {
            get { return event25; }
            set
            {
                SetChanged(event25, value);
                event25 = value;
            }
        }

        private DateTime? event27;

        public DateTime? Event27
        {
            get { return event27; }
            set
            {
                SetChanged(event27, value);
                event27 = value;
            }
        }

        private DateTime? event30;

        public DateTime? Event30
        {
            get { return event30; }
            set
            {
                SetChanged(event30, value);
                event30 = value;
            }
        }

        private DateTime? event40;

        public DateTime? Event40
        {
            get { return event40; }
            set
            {
                SetChanged(event40, value);
                event40 = value;
            }
        }

        private DateTime? event45;

        public DateTime? Event45
        {
            get { return event45; }
            set
            {
                SetChanged(event45, value);
                event45 = value;
            }
        }

        private DateTime? event50;

        public DateTime? Event50
        {
            get { return event50; }
            set
            {
                SetChanged(event50, value);
                event50 = value;
            }
        }

        private DateTime? event90;

        public DateTime? Event90
        {
            get { return event90; }
            set
            {
                SetChanged(event90, value);
                event90 = value;
            }
        }

        private int? eventSet;

        /// <summary>
        /// EventSet and EventsOk are stored apart from the Event fields; setting an event time
        /// changes neither of them.
        /// </summary>
        public int? EventSet
        {
            get { return eventSet; }
            set
            {
                SetChanged(eventSet, value);
                eventSet = value;
            }
        }

        private bool eventsOk;

        public bool EventsOk
        {
            get { return eventsOk; }
            set
            {
                SetChanged(eventsOk, value);
                eventsOk = value;
            }
        }

        private string transport;

        /// <summary>
        /// Held as free text with no check of its content.
        /// </summary>
        public string Transport
        {
            get { return transport; }
            set
            {
                SetChanged(transport, value);
                transport = value;
            }
        }

        private bool noCall;

        /// <summary>
        /// NoCall, OperationalGroup, CrewExchange and Lite are independent flags that start false;
        /// setting one leaves the others unchanged.
        /// </summary>
        public bool NoCall
        {
            get { return noCall; }
            set
            {
                SetChanged(noCall, value);
                noCall = value;
            }
        }

        private bool operationalGroup;

        public bool OperationalGroup
        {
            get { return operationalGroup; }
            set
            {
                SetChanged(operationalGroup, value);
                operationalGroup = value;
            }
        }

        private bool crewExchange;

        public bool CrewExchange
        {
            get { return crewExchange; }
            set
            {
                SetChanged(crewExchange, value);
                crewExchange = value;
            }
        }

        private bool lite;

        public bool Lite
        {
            get { return lite; }
            set
            {
                SetChanged(lite, value);
                lite = value;
            }
        }

        private long? bsisServiceId;

        /// <summary>
        /// Nullable, unlike fromServiceId below. No property here resolves this id to a dictionary
        /// value.
        /// </summary>
        public long? BsisServiceId
        {
            get { return bsisServiceId; }
            set
            {
                SetChanged(bsisServiceId, value);
                bsisServiceId = value;
            }
        }

        private long fromServiceId;

        /// <summary>
        /// Non-nullable, so FromService always does a lookup, with 0 when this was never set.
        /// </summary>
        public long FromServiceId
        {
            get { return fromServiceId; }
            set
            {
                SetChanged(fromServiceId, value);
                fromServiceId = value;
            }
        }

        private DispatchOutcome outcome;

        /// <summary>
        /// An enum field, so it starts at its zero value until set; OutcomeNote is stored
        /// separately and is not checked against it.
        /// </summary>
        public DispatchOutcome Outcome
        {
            get { return outcome; }
            set
            {
                SetChanged(outcome, value);
                outcome = value;
            }
        }

        private string outcomeNote;

        public string OutcomeNote
        {
            get { return outcomeNote; }
            set
            {
                SetChanged(outcomeNote, value);
                outcomeNote = value;
            }
        }

        private long? messageId;

        public long? MessageId
        {
            get { return messageId; }
            set
            {
                SetChanged(messageId, value);
                messageId = value;
            }
        }

        private long? sourceIncidentId;

        /// <summary>
        /// Nullable key of another incident, resolved lazily by SourceIncident. Setting it to null
        /// makes that getter drop its cached object.
        /// </summary>
        public long? SourceIncidentId
        {
            get { return sourceIncidentId; }
            set
            {
                SetChanged(sourceIncidentId, value);
                sourceIncidentId = value;
            }
        }

        private DispatchProtectedAreaRegionKind inProtectedArea;

        /// <summary>
        /// InProtectedArea and InProtectedRegion share one enum type but are stored and changed
        /// separately.
        /// </summary>
        public DispatchProtectedAreaRegionKind InProtectedArea
        {
            get { return inProtectedArea; }
            set
            {
                SetChanged(inProtectedArea, value);
                inProtectedArea = value;
            }
        }

        private DispatchProtectedAreaRegionKind inProtectedRegion;

        public DispatchProtectedAreaRegionKind InProtectedRegion
        {
            get { return inProtectedRegion; }
            set
            {
                SetChanged(inProtectedRegion, value);
                inProtectedRegion = value;
            }
        }

        private long? redirectedFromId;

        /// <summary>
        /// Key of the dispatch this one came from, resolved lazily by RedirectedFrom.
        /// </summary>
        public long? RedirectedFromId
        {
            get { return redirectedFromId; }
            set
            {
                SetChanged(redirectedFromId, value);
                redirectedFromId = value;
            }
        }

        private DispatchState dispatchState;

        public DispatchState DispatchState
        {
            get { return dispatchState; }
            set
            {
                SetChanged(dispatchState, value);
                dispatchState = value;
            }
        }

        private long? exSidN1;

        /// <summary>
        /// ExSidN1, ExSidN2, ExSidS1 and ExSidS2 are stored and cloned as given; nothing else in
        /// this class reads them.
        /// </summary>
        public long? ExSidN1
        {
            get { return exSidN1; }
            set
            {
                SetChanged(exSidN1, value);
                exSidN1 = value;
            }
        }

        private long? exSidN2;

        public long? ExSidN2
        {
            get { return exSidN2; }
            set
            {
                SetChanged(exSidN2, value);
                exSidN2 = value;
            }
        }

        private string exSidS1;

        public string ExSidS1
        {
            get { return exSidS1; }
            set
            {
                SetChanged(exSidS1, value);
                exSidS1 = value;
            }
        }

        private string exSidS2;

        public string ExSidS2
        {
            get { return exSidS2; }
            set
            {
                SetChanged(exSidS2, value);
                exSidS2 = value;
            }
        }

        private int? dataVersion;

        /// <summary>
        /// DataVersion and DataMetadata are stored and cloned like the other scalars; nothing here
        /// changes or compares DataVersion.
        /// </summary>
        public int? DataVersion
        {
            get { return dataVersion; }
            set
            {
                SetChanged(dataVersion, value);
                dataVersion = value;
            }
        }

        private string dataMetadata;

        public string DataMetadata
        {
            get { return dataMetadata; }
            set
            {
                SetChanged(dataMetadata, value);
                dataMetadata = value;
            }
        }

        /// <summary>
        /// Cache for the Incident property. It holds either null or an object whose Id matched
        /// incidentId when it was read or set.
        /// </summary>
        private Incident incident;

        public Incident Incident
        {
            get
            {
                // A read happens when the cache is empty or out of date. For example, if Incident
                // 5 is cached and IncidentId becomes 7, the next get builds a new Incident, sets
                // Id 7 and calls Read.
                if ((incident == null) || (!incident.Id.Equals(incidentId)))
                {
                    incident = new Incident();
                    incident.Id = incidentId;
                    // If Read returns false, the cache is set back to null, so each later access
                    // tries the read again.
                    if (!incident.Read())
                    {
                        incident = null;
                    }
                }
                return incident;
            }
            set
            {
                // The object must already carry incidentId. To switch incidents, set IncidentId
                // first and Incident second, or an ArgumentException is thrown. Null is accepted
                // and only clears the cache.
                if ((value != null) && (value.Id != incidentId))
                {
                    throw new ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
                }
                incident = value;
            }
        }

        private Incident sourceIncident;

        public Incident SourceIncident
        {
            get
            {
                // With no id, the cache is cleared on each read, so clearing SourceIncidentId also
                // drops an object set earlier.
                if (!sourceIncidentId.HasValue)
                {
                    sourceIncident = null;
                }
                else if ((sourceIncident == null) || (!sourceIncident.Id.Equals(sourceIncidentId.Value)))
                {
                    sourceIncident = new Incident();
                    sourceIncident.Id = sourceIncidentId.Value;
                    if (!sourceIncident.Read())
                    {
                        sourceIncident = null;
                    }
                }
                return sourceIncident;
            }
            set
            {
                // The Id is compared with a nullable id. While SourceIncidentId is null, a
                // non-null object whose Id has a value fails this test and throws.
                if ((value != null) && (value.Id != sourceIncidentId))
                {
                    throw new ArgumentException("Ustawiany obiekt SourceIncident ma inny Id niż zapisany!", "SourceIncident");
                }
                sourceIncident = value;
            }
        }

        private Dispatch redirectedFrom;

        /// <summary>
        /// Reads another Dispatch. That object resolves its own RedirectedFrom only when asked, so
        /// a chain of redirects is followed one step per access.
        /// </summary>
        public Dispatch RedirectedFrom
        {
            get
            {
                if (!redirectedFromId.HasValue)
                {
                    redirectedFrom = null;
                }
                else if ((redirectedFrom == null) || (!redirectedFrom.Id.Equals(redirectedFromId.Value)))
                {
                    redirectedFrom = new Dispatch();
                    redirectedFrom.Id = redirectedFromId.Value;
                    if (!redirectedFrom.Read())
                    {
                        redirectedFrom = null;
                    }
                }
                return redirectedFrom;
            }
            set
            {
                // The same id check as SourceIncident: set RedirectedFromId before assigning the
                // object.
                if ((value != null) && (value.Id != redirectedFromId))
                {
                    throw new ArgumentException("Ustawiany obiekt RedirectedFrom ma inny Id niż zapisany!", "RedirectedFrom");
                }
                redirectedFrom = value;
            }
        }

        private Reserve reserve;

        /// <summary>
        /// Works like SourceIncident, driven by reserveId: a null id clears the cache, a changed id
        /// triggers a new Read, and a failed Read leaves null.
        /// </summary>
        public Reserve Reserve
        {
            get
            {
                if (!reserveId.HasValue)
                {
                    reserve = null;
                }
                else if ((reserve == null) || (!reserve.Id.Equals(reserveId.Value)))
                {
                    reserve = new Reserve();
                    reserve.Id = reserveId.Value;
                    if (!reserve.Read())
                    {
                        reserve = null;
                    }
                }
                return reserve;
            }
            set
            {
                // A non-null Reserve is accepted only when its Id equals reserveId, so set
                // ReserveId first.
                if ((value != null) && (value.Id != reserveId))
                {
                    throw new ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
                }
                reserve = value;
            }
        }

        /// <summary>
        /// The unit using the dispatched BSIS, looked up in the unit dictionary on every access.
        /// </summary>
        public OrganizationUnit BsisUserOU
        {
            get
            {
                if (bsisUserOuId.HasValue)
                {
                    // The result is not cached; each access calls GetOUById again.
                    return DataFramework.OUDictionaryFramework.GetOUById(bsisUserOuId.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// The service the dispatch came from, looked up in the dictionary on every access.
        /// </summary>
        public OUServiceDictionaryValue FromService
        {
            // The result is not cached; each access looks the value up again.
            get { return DataFramework.GenericDictionaryFramework.GetValueById<OUServiceDictionaryValue>(fromServiceId); }
        }

        private List<DispatchEvent> dispatchEventList;

        public List<DispatchEvent> DispatchEventList
        {
            get
            {
                // Loads once through the DAO when the field is null; DAO must be an IDispatchDAO
                // or the cast throws InvalidCastException. A null result leaves the field null, so
                // the next access queries again.
                if (dispatchEventList == null) dispatchEventList = ((IDispatchDAO)DAO).GetDispatchEventList(this);
                return dispatchEventList;
            }
            // Assigning a list does not call SetChanged. Assigning null makes the next get load
            // from the DAO again.
            set { dispatchEventList = value; }
        }

        private List<DispatchedBSIS> dispatchedBSISList;

        public List<DispatchedBSIS> DispatchedBSISList
        {
            get
            {
                // Lazy loading as for DispatchEventList; the returned list is the cached instance,
                // so adding to it changes what later calls see.
                if (dispatchedBSISList == null) dispatchedBSISList = ((IDispatchDAO)DAO).GetDispatchedBSISList(this);
                return dispatchedBSISList;
            }
            set { dispatchedBSISList = value; }
        }

        private List<DispatchedCrew> dispatchedCrewList;

        public List<DispatchedCrew> DispatchedCrewList
        {
            get
            {
                // Lazy loading as for DispatchEventList, through GetDispatchedCrewList.
                if (dispatchedCrewList == null) dispatchedCrewList = ((IDispatchDAO)DAO).GetDispatchedCrewList(this);
                return dispatchedCrewList;
            }
            set { dispatchedCrewList = value; }
        }

        #endregion Public fields

        #region Public methods

        /// <summary>
        /// These checks read only the cache fields and never start a load, which lets InternalClone
        /// copy just what is already in memory.
        /// </summary>
        public bool IsIncidentSet()
        {
            return incident != null;
        }

        public bool IsReserveSet()
        {
            return reserve != null;
        }

        public bool IsDispatchEventListSet()
        {
            return dispatchEventList != null;
        }

        public bool IsDispatchedBSISListSet()
        {
            return dispatchedBSISList != null;
        }

        public bool IsDispatchedCrewListSet()
        {
            return dispatchedCrewList != null;
        }

        #endregion Public methods

        #region Overrides

        public override string GetDBTableName()
        {
            return "SWD_INC_DISPATCHES";
        }

        /// <summary>
        /// Clones the entity with its loaded incident, reserve and child lists. Each child is
        /// detached from this dispatch while it is cloned (its clone would otherwise clone this
        /// dispatch again) and its clone is linked to the cloned dispatch.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            // The scalars are written into the clone's private fields, so its setters and their
            // SetChanged calls are not run.
            Dispatch entityClone = new Dispatch();
            CloneEntity(entityClone, readOnly);
            entityClone.incidentId = this.incidentId;
            entityClone.operatorOuId = this.operatorOuId;
            entityClone.return2OuId = this.return2OuId;
            entityClone.bsisUserOuId = this.bsisUserOuId;
            entityClone.bsisTmpUserOuId = this.bsisTmpUserOuId;
            entityClone.reserveId = this.reserveId;
            entityClone.reserveDirection = this.reserveDirection;
            entityClone.reserveCheckInSpot = this.reserveCheckInSpot;
            entityClone.reserveDelay = this.reserveDelay;
            entityClone.reserveLatitude = this.reserveLatitude;
            entityClone.reserveLongitude = this.reserveLongitude;
            entityClone.noCrew = this.noCrew;
            entityClone.noAllCrew = this.noAllCrew;
            entityClone.event00 = this.event00;
            entityClone.event10 = this.event10;
            entityClone.event20 = this.event20;
            entityClone.event22 = this.event22;
            entityClone.event25 = this.event25;
            entityClone.event27 = this.event27;
            entityClone.event30 = this.event30;
            entityClone.event40 = this.event40;
            entityClone.event45 = this.event45;
            entityClone.event50 = this.event50;
            entityClone.event90 = this.event90;
            entityClone.eventSet = this.eventSet;
            entityClone.eventsOk = this.eventsOk;
            entityClone.transport = this.transport;
            entityClone.noCall = this.noCall;
            entityClone.operationalGroup = this.operationalGroup;
            entityClone.crewExchange = this.crewExchange;
            entityClone.lite = this.lite;
            entityClone.bsisServiceId = this.bsisServiceId;
            entityClone.fromServiceId = this.fromServiceId;
            entityClone.outcome = this.outcome;
            entityClone.outcomeNote = this.outcomeNote;
            entityClone.messageId = this.messageId;
            entityClone.sourceIncidentId = this.sourceIncidentId;
            entityClone.inProtectedArea = this.inProtectedArea;
            entityClone.inProtectedRegion = this.inProtectedRegion;
            entityClone.redirectedFromId = this.redirectedFromId;
            entityClone.dispatchState = this.dispatchState;
            entityClone.exSidN1 = this.exSidN1;
            entityClone.exSidN2 = this.exSidN2;
            entityClone.exSidS1 = this.exSidS1;
            entityClone.exSidS2 = this.exSidS2;
            entityClone.dataVersion = this.dataVersion;
            entityClone.dataMetadata = this.dataMetadata;

            // Only objects already loaded are cloned; sourceIncident and redirectedFrom are not
            // copied, so the clone reads them on first access. readOnly chooses CloneReadOnly or
            // Clone for every nested object, so a read-only dispatch gets read-only children.
            if (IsIncidentSet())
            {
                entityClone.incident = (Incident)(readOnly ? incident.CloneReadOnly() : incident.Clone());
            }
            if (IsReserveSet())
            {
                entityClone.reserve = (Reserve)(readOnly ? reserve.CloneReadOnly() : reserve.Clone());
            }
            if (IsDispatchEventListSet())
            {
                // A new list, so adding to or removing from the clone's list leaves the original
                // list unchanged.
                entityClone.dispatchEventList = new List<DispatchEvent>();
                foreach (DispatchEvent item in dispatchEventList)
                {
                    // The parent is read only when IsDispatchSet reports it, so null is saved when
                    // nothing was linked.
                    Dispatch parent = item.IsDispatchSet() ? item.Dispatch : null;
                    item.Dispatch = null;
                    DispatchEvent itemClone = (DispatchEvent)(readOnly ? item.CloneReadOnly() : item.Clone());
                    // The clone points to the cloned dispatch, so the cloned graph does not lead
                    // back to the original.
                    itemClone.Dispatch = entityClone;
                    entityClone.dispatchEventList.Add(itemClone);
                    // Puts back the saved parent, so the original item ends as it began. If Clone
                    // throws, this line is not reached and the item keeps a null Dispatch.
                    item.Dispatch = parent;
                }
            }
            if (IsDispatchedBSISListSet())
            {
                entityClone.dispatchedBSISList = new List<DispatchedBSIS>();
                foreach (DispatchedBSIS item in dispatchedBSISList)
                {
                    // The same detach, clone, link and restore steps as for the event list.
                    Dispatch parent = item.IsDispatchSet() ? item.Dispatch : null;
                    item.Dispatch = null;
                    DispatchedBSIS itemClone = (DispatchedBSIS)(readOnly ? item.CloneReadOnly() : item.Clone());
                    itemClone.Dispatch = entityClone;
                    entityClone.dispatchedBSISList.Add(itemClone);
                    item.Dispatch = parent;
                }
            }
            if (IsDispatchedCrewListSet())
            {
                entityClone.dispatchedCrewList = new List<DispatchedCrew>();
                foreach (DispatchedCrew item in dispatchedCrewList)
                {
                    // The same steps again for the crew list; the order of the items is kept in
                    // the clone.
                    Dispatch parent = item.IsDispatchSet() ? item.Dispatch : null;
                    item.Dispatch = null;
                    DispatchedCrew itemClone = (DispatchedCrew)(readOnly ? item.CloneReadOnly() : item.Clone());
                    itemClone.Dispatch = entityClone;
                    entityClone.dispatchedCrewList.Add(itemClone);
                    item.Dispatch = parent;
                }
            }

            return entityClone;
        }

        #endregion Overrides
    }
}
