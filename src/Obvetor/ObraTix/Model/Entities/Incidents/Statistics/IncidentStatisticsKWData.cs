/*
 * Plain container of 27 long counters for incident statistics, each exposed through a pass-through
 * property with no checks or derived values. The fields fall into groups: five EWID counts, then
 * six counts over all incidents, including Localized and NotLocalized splits of the not-finished
 * ones. After those come finished/not-finished pairs, some for dispatches, for PSP, WG, OSP, ZSP,
 * Excercise and dispatches out of district. The properties are declared in an order quite
 * different from the fields, so pair them by name, not by position. All counters start at 0, and
 * no relation between them is enforced.
 */
namespace Obvetor.ObraTix.Model.Entities.Incidents.Statistics
{
    public class IncidentStatisticsKWData
    {
        /// <summary>
        /// EWID group; its properties are spelled with an upper-case EWID prefix, for example
        /// EWIDNoFalseAlarm, unlike these field names.
        /// </summary>
        private long ewidNoWaitForAccept;
        private long ewidNoNotCompleteWaitForAccept;
        private long ewidNoAcceptFire;
        private long ewidNoAcceptLocalThread;
        private long ewidNoFalseAlarm;

        /// <summary>
        /// Counts over all incidents. Only the not-finished count has the Localized and
        /// NotLocalized splits, and nothing checks that the two add up to incAllNoNotFinished.
        /// </summary>
        private long incAllNoNotFinished;
        private long incAllNoNotFinishedDispatches;
        private long incAllNoFinished;
        private long incAllNoFinishedDispatches;
        private long incAllNoNotFinishedLocalized;
        private long incAllNoNotFinishedNotLocalized;

        /// <summary>
        /// PSP has only dispatch counts, while WG below has both plain and dispatch counts.
        /// </summary>
        private long incPSPNoNotFinishedDispatches;
        private long incPSPNoFinishedDispatches;

        private long incNoWGNotFinished;
        private long incNoWGFinished;
        private long incNoWGNotFinishedDispatches;
        private long incNoWGFinishedDispatches;

        /// <summary>
        /// OSP and ZSP likewise keep only dispatch counts, each as a not-finished/finished pair.
        /// </summary>
        private long incOSPNoNotFinishedDispatches;
        private long incOSPNoFinishedDispatches;
        private long incZSPNoNotFinishedDispatches;
        private long incZSPNoFinishedDispatches;

        /// <summary>
        /// The Excercise group uses the same four-counter layout as WG. The spelling must match in
        /// field and property names.
        /// </summary>
        private long incNoExcerciseNotFinished;
        private long incNoExcerciseFinished;
        private long incNoExcerciseNotFinishedDispatches;
        private long incNoExcerciseFinishedDispatches;

        /// <summary>
        /// The out-of-district group has no dispatch split of its own, since the name already
        /// refers to dispatches.
        /// </summary>
        private long incNoDispatchesOutDistrictNotFinished;
        private long incNoDispatchesOutDistrictFinished;

        /// <summary>
        /// Property order here runs roughly from the last field groups back to the first. A new
        /// counter needs both a field and a matching property, with no order enforced.
        /// </summary>
        public long IncNoDispatchesOutDistrictFinished
        {
            get { return incNoDispatchesOutDistrictFinished;}
            set { incNoDispatchesOutDistrictFinished = value; }
        }
        public long IncNoDispatchesOutDistrictNotFinished
        {
            get { return incNoDispatchesOutDistrictNotFinished;}
            set { incNoDispatchesOutDistrictNotFinished = value; }
        }

        public long IncNoExcerciseNotFinishedDispatches
        {
            get { return incNoExcerciseNotFinishedDispatches;}
            set { incNoExcerciseNotFinishedDispatches = value; }
        }
        public long IncNoExcerciseFinishedDispatches
        {
            get { return incNoExcerciseFinishedDispatches;}
            set { incNoExcerciseFinishedDispatches = value; }
        }

        public long IncAllNoNotFinishedNotLocalized
        {
            get { return incAllNoNotFinishedNotLocalized;}
            set { incAllNoNotFinishedNotLocalized = value; }
        }
        public long IncAllNoNotFinishedLocalized
        {
            get { return incAllNoNotFinishedLocalized;}
            set { incAllNoNotFinishedLocalized = value; }
        }
        public long IncNoExcerciseFinished
        {
            get { return incNoExcerciseFinished;}
            set { incNoExcerciseFinished = value; }
        }
        public long IncNoExcerciseNotFinished
        {
            get { return incNoExcerciseNotFinished;}
            set { incNoExcerciseNotFinished = value; }
        }
        public long IncZSPNoNotFinishedDispatches
        {
            get { return incZSPNoNotFinishedDispatches;}
            set { incZSPNoNotFinishedDispatches = value; }
        }
        public long IncZSPNoFinishedDispatches
        {
            get { return incZSPNoFinishedDispatches;}
            set { incZSPNoFinishedDispatches = value; }
        }
        public long IncOSPNoNotFinishedDispatches
        {
            get { return incOSPNoNotFinishedDispatches;}
            set { incOSPNoNotFinishedDispatches = value; }
        }
        public long IncOSPNoFinishedDispatches
        {
            get { return incOSPNoFinishedDispatches;}
            set { incOSPNoFinishedDispatches = value; }
        }
        public long IncNoWGNotFinishedDispatches
        {
            get { return incNoWGNotFinishedDispatches;}
            set { incNoWGNotFinishedDispatches = value; }
        }
        public long IncNoWGFinishedDispatches
        {
            get { return incNoWGFinishedDispatches;}
            set { incNoWGFinishedDispatches = value; }
        }
        public long IncNoWGNotFinished
        {
            get { return incNoWGNotFinished;}
            set { incNoWGNotFinished = value; }
        }
        public long IncNoWGFinished
        {
            get { return incNoWGFinished;}
            set { incNoWGFinished = value; }
        }
        public long IncPSPNoFinishedDispatches
        {
            get { return incPSPNoFinishedDispatches;}
            set { incPSPNoFinishedDispatches = value; }
        }
        public long IncPSPNoNotFinishedDispatches
        {
            get { return incPSPNoNotFinishedDispatches;}
            set { incPSPNoNotFinishedDispatches = value; }
        }

        public long IncAllNoFinishedDispatches
        {
            get { return incAllNoFinishedDispatches;}
            set { incAllNoFinishedDispatches = value; }
        }
        public long IncAllNoFinished
        {
            get { return incAllNoFinished;}
            set { incAllNoFinished = value; }
        }
        public long IncAllNoNotFinishedDispatches
        {
            get { return incAllNoNotFinishedDispatches;}
            set { incAllNoNotFinishedDispatches = value; }
        }
        public long IncAllNoNotFinished
        {
            get { return incAllNoNotFinished;}
            set { incAllNoNotFinished = value; }
        }
        /// <summary>
        /// The EWID properties come last, although their fields are declared first.
        /// </summary>
        public long EWIDNoFalseAlarm
        {
            get { return ewidNoFalseAlarm;}
            set { ewidNoFalseAlarm = value; }
        }
        public long EWIDNoAcceptLocalThread
        {
            get { return ewidNoAcceptLocalThread;}
            set { ewidNoAcceptLocalThread = value; }
        }
        public long EWIDNoAcceptFire
        {
            get { return ewidNoAcceptFire;}
            set { ewidNoAcceptFire = value; }
        }
        public long EWIDNoNotCompleteWaitForAccept
        {
            get { return ewidNoNotCompleteWaitForAccept;}
            set { ewidNoNotCompleteWaitForAccept = value; }
        }
        public long EWIDNoWaitForAccept
        {
            get { return ewidNoWaitForAccept; }
            set { ewidNoWaitForAccept = value; }
        }
    }
}
