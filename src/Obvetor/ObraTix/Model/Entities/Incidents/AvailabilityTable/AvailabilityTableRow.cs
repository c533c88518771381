/*
 * Models one OU row of an availability table. An abstract base holds the unit's name, numeric ID,
 * number and modification time, all set through the constructor. Of these, only the modification
 * time can change later. The KG row adds integer counts, trends, averages and vehicle totals,
 * which callers fill in through setters. It derives a percentage Ratio from two of those totals
 * each time Ratio is read.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.Incidents.AvailabilityTable
{
    #region Klasa bazowa
    public abstract class AvailabilityTableOuRow
    {
        private DateTime modified;
        private long ouId;
        private string ouNumber;
        private string ouName;

        /// <summary>
        /// The parameters run name, ID, number, which differs from the field order. Name and number
        /// are both strings, so passing them swapped still compiles and silently stores them in
        /// each other's place.
        /// </summary>
        public AvailabilityTableOuRow(string ouName, long ouId, string ouNumber, DateTime modified)
        {
            this.ouId = ouId;
            this.ouNumber = ouNumber;
            this.ouName = ouName;
            this.modified = modified;
        }

        public DateTime Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public long OuId
        {
            get { return ouId; }
        }

        public string OUNumber
        {
            get { return ouNumber; }
        }

        public string OuName
        {
            get { return ouName; }
        }
    }
    #endregion Klasa bazowa

    #region KGAvailabilityTableOuRow
    /// <summary>
    /// Each setter stores its value unchanged, with no range checks, so negative or inconsistent
    /// counts are kept as given.
    /// </summary>
    public class KGAvailabilityTableOuRow : AvailabilityTableOuRow
    {
        private int countFire;
        private int countMZ;
        private int countAll;
        private int trendFire;
        private int trendMZ;
        private int trendAll;
        private int availableVehicles;
        private int actionVehicles;
        private int avgFires;
        private int avgMZ;

        public KGAvailabilityTableOuRow(string ouName, long ouId, string ouNumber, DateTime modified) : base(ouName, ouId, ouNumber, modified)
        {
        }

        public int CountFire
        {
            get{return countFire;}
            set{countFire = value;}
        }
        public int CountMZ
        {
            get{return countMZ;}
            set{countMZ = value;}
        }
        public int CountAll
        {
            get{return countAll;}
            set{countAll = value;}
        }
        public int TrendFire
        {
            get{return trendFire;}
            set{trendFire = value;}
        }
        public int TrendMZ
        {
            get{return trendMZ;}
            set{trendMZ = value;}
        }
        public int TrendAll
        {
            get{return trendAll;}
            set{trendAll = value;}
        }
        public int AvailableVehicles
        {
            get{return availableVehicles;}
            set{availableVehicles = value;}
        }
        public int ActionVehicles
        {
            get{return actionVehicles;}
            set{actionVehicles = value;}
        }
        public int AvgFires
        {
            get{return avgFires;}
            set{avgFires = value;}
        }
        public int AvgMZ
        {
            get{return avgMZ;}
            set{avgMZ = value;}
        }
        /// <summary>
        /// Gives actionVehicles as a whole percentage of availableVehicles. Integer division
        /// truncates, and the result is 0 when availableVehicles is 0 instead of dividing. The
        /// result is then clamped to 0..100. For example, 3 of 8 gives 300/8 = 37, 10 of 8 gives
        /// 125 and is capped to 100, and -2 of 8 gives -25 and is raised to 0.
        /// </summary>
        public int Ratio
        {
            get
            {
                int ret = 0;
                if (availableVehicles != 0)
                {
                    ret = (100 * actionVehicles) / availableVehicles;
                }

                if (ret < 0)
                {
                    ret = 0;
                }
                else if (ret > 100)
                {
                    ret = 100;
                }

                return ret;
            }
        }
    }
    #endregion KGAvailabilityTableOuRow
}
