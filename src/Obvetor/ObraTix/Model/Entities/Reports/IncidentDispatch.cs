/*
 * Carries one incident's data for a dispatch report: id, name, type code, unit name, six optional
 * event timestamps and a list of DispatchCrew entries. Each event setter turns any date before 1
 * January 1945 into null, so a stored event is either null or on or after that day. DateFrom and
 * DateTo are computed from the events on each read rather than stored, so they follow later
 * changes to the events.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Reports
{
    public class IncidentDispatch
    {
        private long id;

        private String name;

        /// <summary>
        /// This field is nullable, so an incident can exist without a type code.
        /// </summary>
        private int? bsisType;

        private String ouName;

        private DateTime? event10;

        private DateTime? event20;

        private DateTime? event30;

        private DateTime? event40;

        private DateTime? event50;

        private DateTime? event90;

        /// <summary>
        /// The constructor creates this list empty, and only the Crew setter can make it null.
        /// </summary>
        private List<DispatchCrew> crew;

        /// <summary>
        /// Default constuctor
        /// </summary>
        public IncidentDispatch()
        {
            // These assignments match the default null of a nullable field. The list creation
            // below is the step with an effect.
            event10=null;
            event20=null;
            event30=null;
            event40=null;
            event50=null;
            event90=null;
            crew=new List<DispatchCrew>();
        }

        /// <summary>
        /// Id zdarzenia
        /// </summary>
        public long Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Nazwa zdarzenia
        /// </summary>
        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Typ zdarzenia
        /// </summary>
        public int? BsisType
        {
            get
            {
                return this.bsisType;
            }
            set
            {
                this.bsisType = value;
            }
        }

        /// <summary>
        /// Jednostka na rzecz której dysponowano zdarzenie
        /// </summary>
        public String OuName
        {
            get
            {
                return this.ouName;
            }
            set
            {
                this.ouName = value;
            }
        }


        public DateTime? Event10
        {
            get
            {
                return this.event10;
            }
            set
            {
                // Dates strictly earlier than 1945-01-01 are stored as null. Setting 1900-01-01
                // stores null, while 1945-01-01 00:00 is kept because Compare returns 0, not a
                // negative number. A null value passes through unchanged.
                if(value.HasValue && DateTime.Compare( value.Value , new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event10 = value;
            }
        }
        public DateTime? Event20
        {
            get
            {
                return this.event20;
            }
            set
            {
                // This uses the same cutoff as Event10: any date before 1945-01-01 is stored as
                // null.
                if(value.HasValue && DateTime.Compare( value.Value , new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event20 = value;
            }
        }
        public DateTime? Event30
        {
            get
            {
                return this.event30;
            }
            set
            {
                if(value.HasValue && DateTime.Compare( value.Value , new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event30 = value;
            }
        }
        public DateTime? Event40
        {
            get
            {
                return this.event40;
            }
            set
            {
                // This uses the same cutoff as the other event setters, so Event40 cannot hold a
                // date before 1945.
                if (value.HasValue && DateTime.Compare(value.Value, new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event40 = value;
            }
        }
        public DateTime? Event50
        {
            get
            {
                return this.event50;
            }
            set
            {
                if (value.HasValue && DateTime.Compare(value.Value, new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event50 = value;
            }
        }
        public DateTime? Event90
        {
            get
            {
                return this.event90;
            }
            set
            {
                // Event90 uses the same cutoff, which also governs DateTo because DateTo reads
                // only this event.
                if (value.HasValue && DateTime.Compare(value.Value, new DateTime(1945, 1, 1)) < 0)
                    value = null;
                this.event90 = value;
            }
        }

        /// <summary>
        /// The start falls back from Event20 to Event30, then to null. For example, if Event20 is
        /// null and Event30 is 10:15, the result is Event30 passed through GetWithoutMilliseconds.
        /// Event10, Event40 and Event50 are never read here.
        /// </summary>
        public DateTime? DateFrom
        {
            get
            {
                return (Event20 != null)?Event20.Value.GetWithoutMilliseconds():((Event30 != null)?Event30.Value.GetWithoutMilliseconds():null);

            }
        }

        public DateTime? DateTo
        {
            get
            {
                // The end comes from Event90 alone, so it is null whenever Event90 is null,
                // whatever the other events hold.
                return (Event90 != null)?Event90.Value.GetWithoutMilliseconds():null;

            }
        }

        /// <summary>
        /// Skład (w odwrotnej kolejności) czynności na zdarzeniu dla kilku osób (z upływem czasu)
        /// </summary>
        public List<DispatchCrew> Crew
        {
            get
            {
                return this.crew;
            }
            set
            {
                // Accepts any list, including null, and replaces the one made by the constructor.
                this.crew = value;
            }

        }
    }
}
