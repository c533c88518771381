/*
 * Holds just an incident id and name as a plain mutable row, with no checks on either value.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Reports
{
    public class IncidentFlagRow
    {
        /// <summary>
        /// The id is 0 until it is set.
        /// </summary>
        private long id;

        private String name;

        /// <summary>
        /// Id zdarzenia dla Zarzadzania Kluczowego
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

    }
}
