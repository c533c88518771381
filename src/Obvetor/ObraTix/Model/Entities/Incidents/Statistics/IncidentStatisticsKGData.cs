/*
 * Plain container of 24 long counters for incident statistics, each with a public getter and
 * setter and no logic. The counters form a grid of three categories, Fire, LocalThread and
 * FalseAlarm. Each category has a NotFinished and a Finished count, and both of those are also
 * counted in a Disp variant. The whole set of twelve is repeated under an MWD suffix. No relation
 * between counters is enforced: every field starts at 0, and any totals or consistency depend on
 * whoever fills the object.
 */
namespace Obvetor.ObraTix.Model.Entities.Incidents.Statistics
{
    public class IncidentStatisticsKGData
    {
        /// <summary>
        /// First set: for each category in turn, NotFinished, then Finished, then the Disp pair in
        /// the same order.
        /// </summary>
        private long incFireNotFinished;
        private long incFireFinished;
        private long incFireDispNotFinished;
        private long incFireDispFinished;
        private long incLocalThreadNotFinished;
        private long incLocalThreadFinished;
        private long incLocalThreadDispNotFinished;
        private long incLocalThreadDispFinished;
        private long incFalseAlarmNotFinished;
        private long incFalseAlarmFinished;
        private long incFalseAlarmDispNotFinished;
        private long incFalseAlarmDispFinished;

        /// <summary>
        /// The MWD set mirrors the first set field for field and in the same order. A new category
        /// would need four fields here to match the four above.
        /// </summary>
        private long incFireNotFinishedMWD;
        private long incFireFinishedMWD;
        private long incFireDispNotFinishedMWD;
        private long incFireDispFinishedMWD;
        private long incLocalThreadNotFinishedMWD;
        private long incLocalThreadFinishedMWD;
        private long incLocalThreadDispNotFinishedMWD;
        private long incLocalThreadDispFinishedMWD;
        private long incFalseAlarmNotFinishedMWD;
        private long incFalseAlarmFinishedMWD;
        private long incFalseAlarmDispNotFinishedMWD;
        private long incFalseAlarmDispFinishedMWD;

        /// <summary>
        /// Properties follow the field order exactly. Each one is a pass-through with no
        /// validation, so negative values are stored as given.
        /// </summary>
        public long IncFireNotFinished
        {
            get { return incFireNotFinished;}
            set { incFireNotFinished = value; }
        }
        public long IncFireFinished
        {
            get { return incFireFinished;}
            set { incFireFinished = value; }
        }
        public long IncFireDispNotFinished
        {
            get { return incFireDispNotFinished;}
            set { incFireDispNotFinished = value; }
        }
        public long IncFireDispFinished
        {
            get { return incFireDispFinished;}
            set { incFireDispFinished = value; }
        }
        /// <summary>
        /// The LocalThread properties repeat the Fire pattern: plain count first, then the Disp
        /// variant, each as a NotFinished/Finished pair.
        /// </summary>
        public long IncLocalThreadNotFinished
        {
            get { return incLocalThreadNotFinished;}
            set { incLocalThreadNotFinished = value; }
        }
        public long IncLocalThreadFinished
        {
            get { return incLocalThreadFinished;}
            set { incLocalThreadFinished = value; }
        }
        public long IncLocalThreadDispNotFinished
        {
            get { return incLocalThreadDispNotFinished;}
            set { incLocalThreadDispNotFinished = value; }
        }
        public long IncLocalThreadDispFinished
        {
            get { return incLocalThreadDispFinished;}
            set { incLocalThreadDispFinished = value; }
        }

        /// <summary>
        /// The FalseAlarm properties close the first set and use the same four-counter pattern as
        /// Fire and LocalThread.
        /// </summary>
        public long IncFalseAlarmNotFinished
        {
            get { return incFalseAlarmNotFinished;}
            set { incFalseAlarmNotFinished = value; }
        }
        public long IncFalseAlarmFinished
        {
            get { return incFalseAlarmFinished;}
            set { incFalseAlarmFinished = value; }
        }
        public long IncFalseAlarmDispNotFinished
        {
            get { return incFalseAlarmDispNotFinished;}
            set { incFalseAlarmDispNotFinished = value; }
        }
        public long IncFalseAlarmDispFinished
        {
            get { return incFalseAlarmDispFinished;}
            set { incFalseAlarmDispFinished = value; }
        }

        /// <summary>
        /// The MWD properties match the first twelve in name and order, apart from the suffix,
        /// which makes them easy to pair when comparing the two sets.
        /// </summary>
        public long IncFireNotFinishedMWD
        {
            get { return incFireNotFinishedMWD;}
            set { incFireNotFinishedMWD = value; }
        }
        public long IncFireFinishedMWD
        {
            get { return incFireFinishedMWD;}
            set { incFireFinishedMWD = value; }
        }
        public long IncFireDispNotFinishedMWD
        {
            get { return incFireDispNotFinishedMWD;}
            set { incFireDispNotFinishedMWD = value; }
        }
        public long IncFireDispFinishedMWD
        {
            get { return incFireDispFinishedMWD;}
            set { incFireDispFinishedMWD = value; }
        }
        public long IncLocalThreadNotFinishedMWD
        {
            get { return incLocalThreadNotFinishedMWD;}
            set { incLocalThreadNotFinishedMWD = value; }
        }
        public long IncLocalThreadFinishedMWD
        {
            get { return incLocalThreadFinishedMWD;}
            set { incLocalThreadFinishedMWD = value; }
        }
        public long IncLocalThreadDispNotFinishedMWD
        {
            get { return incLocalThreadDispNotFinishedMWD;}
            set { incLocalThreadDispNotFinishedMWD = value; }
        }
        public long IncLocalThreadDispFinishedMWD
        {
            get { return incLocalThreadDispFinishedMWD;}
            set { incLocalThreadDispFinishedMWD = value; }
        }
        public long IncFalseAlarmNotFinishedMWD
        {
            get { return incFalseAlarmNotFinishedMWD;}
            set { incFalseAlarmNotFinishedMWD = value; }
        }
        public long IncFalseAlarmFinishedMWD
        {
            get { return incFalseAlarmFinishedMWD;}
            set { incFalseAlarmFinishedMWD = value; }
        }
        public long IncFalseAlarmDispNotFinishedMWD
        {
            get { return incFalseAlarmDispNotFinishedMWD;}
            set { incFalseAlarmDispNotFinishedMWD = value; }
        }
        public long IncFalseAlarmDispFinishedMWD
        {
            get { return incFalseAlarmDispFinishedMWD;}
            set { incFalseAlarmDispFinishedMWD = value; }
        }
    }
}
