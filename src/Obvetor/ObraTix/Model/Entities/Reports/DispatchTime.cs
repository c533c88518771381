/*
 * Pairs a time label with an optional timestamp. The constructor fills both fields, and the
 * properties allow either to be replaced later.
 */
namespace Obvetor.ObraTix.Model.Entities.Reports
{
    using System;

    public class DispatchTime
    {
        private string timeName;
        private DateTime? timeValue;

        /// <summary>
        /// Stores both arguments as given, with no checks, so the name and the value may each be
        /// null.
        /// </summary>
        public DispatchTime(string name, DateTime? value)
        {
            this.timeName = name;
            this.timeValue = value;
        }

        public string TimeName
        {
            get
            {
                return this.timeName;
            }
            set
            {
                this.timeName = value;
            }
        }

        public DateTime? TimeValue
        {
            get
            {
                return this.timeValue;
            }
            set
            {
                this.timeValue = value;
            }
        }
    }
}
