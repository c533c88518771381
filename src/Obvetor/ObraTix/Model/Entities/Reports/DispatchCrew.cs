/*
 * Holds one crew entry for an incident dispatch report: a person's name, their function, and the
 * time span of that role. IncidentDispatch keeps these entries in its Crew list.
 */
namespace Obvetor.ObraTix.Model.Entities.Reports
{
    using System;

    public class DispatchCrew
    {
        private long id;
        private string function;
        private string personName;
        /// <summary>
        /// This field is not nullable, so it reads as DateTime.MinValue until it is set.
        /// </summary>
        private DateTime dateFrom;
        /// <summary>
        /// This field is nullable, so an entry can have a start time without an end time.
        /// </summary>
        private DateTime? dateTo;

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

        public string Function
        {
            get
            {
                return this.function;
            }
            set
            {
                this.function = value;
            }
        }

        public string PersonName
        {
            get
            {
                return this.personName;
            }
            set
            {
                this.personName = value;
            }
        }

        public DateTime DateFrom
        {
            get
            {
                return this.dateFrom;
            }
            set
            {
                this.dateFrom = value;
            }
        }

        public DateTime? DateTo
        {
            get
            {
                return this.dateTo;
            }
            set
            {
                this.dateTo = value;
            }
        }
    }
}
