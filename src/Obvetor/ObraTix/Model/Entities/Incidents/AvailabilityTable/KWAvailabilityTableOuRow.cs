/*
 * Holds one organization unit's row of an availability table: a vehicles grid and nine SIS grids,
 * each mapping the row keys PSP, OSP, OSP_KSRG and ZSP to integer counters P, W and A. The
 * constructor creates all ten grids with every counter set to zero. Callers then fill the grids by
 * writing through the returned dictionaries, and set the remaining counters through plain
 * properties. Display properties read those values back as "P / W / A" strings, and every SIS
 * property goes through GetSISColumnValue, which picks a grid by number and a row by unit type.
 * Ratio turns one vehicles row, chosen by VehiclesRateColIndex, into a clamped percentage.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.Model.Entities.Incidents.AvailabilityTable {
    public class KWAvailabilityTableOuRow : AvailabilityTableOuRow {
        /// <summary>
        /// After construction the outer keys and the P, W and A inner keys always exist, so the
        /// indexers in PSP, OSP, OSPKSRG, ZSP and Ratio never miss unless outside code removes a
        /// key through the Vehicles getter.
        /// </summary>
        Dictionary<string, Dictionary<string, int>> vehicles; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny

        /// <summary>
        /// The nine SIS grids have the same shape as vehicles; GetSISColumnValue selects them by
        /// the numbers 1 to 9, matching the digit in each field name.
        /// </summary>
        Dictionary<string, Dictionary<string, int>> sis1; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis2; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis3; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis4; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis5; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis6; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis7; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis8; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny
        Dictionary<string, Dictionary<string, int>> sis9; //PSP,OSP,OSP_KSRG,ZSP wiersze -> P,W,A kolumny

        /// <summary>
        /// Ratio reads this value to choose its vehicles row; any value other than 0 to 3 matches
        /// no case, so Ratio returns 0.
        /// </summary>
        int vehiclesRateColIndex; // 0 PSP, 1 OSP, 2 OSP_KSRG, 3 ZSP
        int fires;
        int localTreats;
        int flag1;
        int flag2;
        int flag3;
        int flag4;
        int allIncidents;
        int allStatistic;
        /// <summary>
        /// Stored as given and returned by AllRatio; nothing in this class computes it from
        /// allIncidents or allStatistic.
        /// </summary>
        String incidentRatio;
        int special;
        int specStatistic;
        /// <summary>
        /// Stored as given and returned by SpecialRatio; nothing in this class derives it from
        /// special or specStatistic.
        /// </summary>
        String specialRatio;
        int jrgVehicles;
        int jrgDrivers;
        int jrgRescuers;
        int jrgDispatchedCrew;

        /// <summary>
        /// Identity data goes to the base row; the body then builds every grid, so all formatting
        /// properties can index the grids without a KeyNotFoundException.
        /// </summary>
        public KWAvailabilityTableOuRow(string ouName, long ouId, string ouNumber, DateTime modified) : base(ouName, ouId, ouNumber, modified) {
            // Passed by ref because InitializeDictionary assigns a new instance to the parameter,
            // and that assignment has to land in the field itself.
            InitializeDictionary(ref vehicles);

            InitializeDictionary(ref sis1);
            InitializeDictionary(ref sis2);
            InitializeDictionary(ref sis3);
            InitializeDictionary(ref sis4);
            InitializeDictionary(ref sis5);
            InitializeDictionary(ref sis6);
            InitializeDictionary(ref sis7);
            InitializeDictionary(ref sis8);
            InitializeDictionary(ref sis9);
        }


        /// <summary>
        /// There is no setter, but the getter hands out the live dictionary, so writes such as
        /// Vehicles["OSP"]["A"] = 3 change what PSP, OSP, OSPKSRG, ZSP and Ratio report.
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> Vehicles { get { return vehicles; } }
        public Dictionary<string, Dictionary<string, int>> Sis1 { get { return sis1; } }
        public Dictionary<string, Dictionary<string, int>> Sis2 { get { return sis2; } }
        public Dictionary<string, Dictionary<string, int>> Sis3 { get { return sis3; } }
        public Dictionary<string, Dictionary<string, int>> Sis4 { get { return sis4; } }
        public Dictionary<string, Dictionary<string, int>> Sis5 { get { return sis5; } }
        public Dictionary<string, Dictionary<string, int>> Sis6 { get { return sis6; } }
        public Dictionary<string, Dictionary<string, int>> Sis7 { get { return sis7; } }
        public Dictionary<string, Dictionary<string, int>> Sis8 { get { return sis8; } }
        public Dictionary<string, Dictionary<string, int>> Sis9 { get { return sis9; } }

        /// <summary>
        /// The setter does no range check; an out-of-range value only makes Ratio fall through to
        /// 0.
        /// </summary>
        public int VehiclesRateColIndex {
            get { return vehiclesRateColIndex; }
            set { vehiclesRateColIndex = value; }
        }


        /// <summary>
        /// Counters are formatted in P, W, A order; for example, P=5, W=3 and A=2 gives "5 / 3 /
        /// 2".
        /// </summary>
        public string PSP {
            get {
                return string.Format("{0} / {1} / {2}", vehicles["PSP"]["P"], vehicles["PSP"]["W"], vehicles["PSP"]["A"]);
            }
        }
        public string OSP {
            get {
                return string.Format("{0} / {1} / {2}", vehicles["OSP"]["P"], vehicles["OSP"]["W"], vehicles["OSP"]["A"]);
            }
        }
        public string OSPKSRG {
            get {
                return string.Format("{0} / {1} / {2}", vehicles["OSP_KSRG"]["P"], vehicles["OSP_KSRG"]["W"], vehicles["OSP_KSRG"]["A"]);
            }
        }
        public string ZSP {
            get {
                return string.Format("{0} / {1} / {2}", vehicles["ZSP"]["P"], vehicles["ZSP"]["W"], vehicles["ZSP"]["A"]);
            }
        }

        /// <summary>
        /// The PSP variant passes null rather than a unit type; GetSISColumnValue takes a null type
        /// to mean the PSP row.
        /// </summary>
        public string SIS1PSP {
            get {
                return GetSISColumnValue(1, null);
            }
        }
        public string SIS1Osp {
            get {
                return GetSISColumnValue(1, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS1OspKsrg {
            get {
                return GetSISColumnValue(1, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS1Zsp {
            get {
                return GetSISColumnValue(1, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS2PSP {
            get {
                return GetSISColumnValue(2, null);
            }
        }
        public string SIS2Osp {
            get {
                return GetSISColumnValue(2, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS2OspKsrg {
            get {
                return GetSISColumnValue(2, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS2Zsp {
            get {
                return GetSISColumnValue(2, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS3PSP {
            get {
                return GetSISColumnValue(3, null);
            }
        }
        public string SIS3Osp {
            get {
                return GetSISColumnValue(3, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS3OspKsrg {
            get {
                return GetSISColumnValue(3, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS3Zsp {
            get {
                return GetSISColumnValue(3, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS4PSP {
            get {
                return GetSISColumnValue(4, null);
            }
        }
        public string SIS4Osp {
            get {
                return GetSISColumnValue(4, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS4OspKsrg {
            get {
                return GetSISColumnValue(4, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS4Zsp {
            get {
                return GetSISColumnValue(4, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS5PSP {
            get {
                return GetSISColumnValue(5, null);
            }
        }
        public string SIS5Osp {
            get {
                return GetSISColumnValue(5, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS5OspKsrg {
            get {
                return GetSISColumnValue(5, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS5Zsp {
            get {
                return GetSISColumnValue(5, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS6PSP {
            get {
                return GetSISColumnValue(6, null);
            }
        }
        public string SIS6Osp {
            get {
                return GetSISColumnValue(6, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS6OspKsrg {
            get {
                return GetSISColumnValue(6, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS6Zsp {
            get {
                return GetSISColumnValue(6, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS7PSP {
            get {
                return GetSISColumnValue(7, null);
            }
        }
        public string SIS7Osp {
            get {
                return GetSISColumnValue(7, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS7OspKsrg {
            get {
                return GetSISColumnValue(7, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS7Zsp {
            get {
                return GetSISColumnValue(7, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS8PSP {
            get {
                return GetSISColumnValue(8, null);
            }
        }
        public string SIS8Osp {
            get {
                return GetSISColumnValue(8, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS8OspKsrg {
            get {
                return GetSISColumnValue(8, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS8Zsp {
            get {
                return GetSISColumnValue(8, OrganizationUnitTypes.ZSP);
            }
        }

        public string SIS9PSP {
            get {
                return GetSISColumnValue(9, null);
            }
        }
        public string SIS9Osp {
            get {
                return GetSISColumnValue(9, OrganizationUnitTypes.OSP);
            }
        }
        public string SIS9OspKsrg {
            get {
                return GetSISColumnValue(9, OrganizationUnitTypes.OSP_KSRG);
            }
        }
        public string SIS9Zsp {
            get {
                return GetSISColumnValue(9, OrganizationUnitTypes.ZSP);
            }
        }
        /// <summary>
        /// Integer division truncates the percentage; for example, P=8 and A=6 gives 600/8 = 75,
        /// and P=3 and A=2 gives 200/3 = 66.
        /// </summary>
        public int Ratio {
            get {
                int ratio = 0, available = 0, presence = 0;
                switch (vehiclesRateColIndex) {
                    case 0:
                        presence = vehicles["PSP"]["P"];
                        available = vehicles["PSP"]["A"];
                        break;
                    case 1:
                        presence = vehicles["OSP"]["P"];
                        available = vehicles["OSP"]["A"];
                        break;
                    case 2:
                        presence = vehicles["OSP_KSRG"]["P"];
                        available = vehicles["OSP_KSRG"]["A"];
                        break;
                    case 3:
                        presence = vehicles["ZSP"]["P"];
                        available = vehicles["ZSP"]["A"];
                        break;
                }
                // A zero P count skips the division, which avoids a DivideByZeroException and
                // leaves the ratio at 0.
                if (presence != 0) {
                    ratio = 100 * available / presence;
                }

                // The result is clamped to 0..100; for example, A=12 with P=10 gives 120, which is
                // reported as 100, and a negative counter that drives the result below 0 is
                // reported as 0.
                if (ratio < 0) { ratio = 0; }
                else if (ratio > 100) { ratio = 100; }

                return ratio;
            }
        }
        public int Fires {
            get { return fires; }
            set { fires = value; }
        }
        public int LocalTreats {
            get { return localTreats; }
            set { localTreats = value; }
        }
        public int AllIncidents {
            get { return allIncidents; }
            set { allIncidents = value; }
        }
        public int AllStatistic {
            get { return allStatistic; }
            set { allStatistic = value; }
        }
        public String AllRatio {
            get { return incidentRatio; }
            set { incidentRatio = value; }
        }
        public int Special {
            get { return special; }
            set { special = value; }
        }
        public int SpecStatistic {
            get { return specStatistic; }
            set { specStatistic = value; }
        }
        public String SpecialRatio {
            get { return specialRatio; }
            set { specialRatio = value; }
        }
        public int Flag1 {
            get { return flag1; }
            set { flag1 = value; }
        }
        public int Flag2 {
            get { return flag2; }
            set { flag2 = value; }
        }
        public int Flag3 {
            get { return flag3; }
            set { flag3 = value; }
        }
        public int Flag4 {
            get { return flag4; }
            set { flag4 = value; }
        }
        public int JRGVehicles {
            get { return jrgVehicles; }
            set { jrgVehicles = value; }
        }
        public int JRGDrivers {
            get { return jrgDrivers; }
            set { jrgDrivers = value; }
        }
        /// <summary>
        /// Pairs jrgVehicles with jrgDrivers; for example, 4 vehicles and 7 drivers gives "4 / 7".
        /// </summary>
        public String Drivers {
            get { return String.Format("{0} / {1}", jrgVehicles, jrgDrivers); }
        }
        public int JRGRescuers {
            get { return jrgRescuers; }
            set { jrgRescuers = value; }
        }
        public int JRGDispatchedCrew {
            get { return jrgDispatchedCrew; }
            set { jrgDispatchedCrew = value; }
        }
        public String StaffState {
            // The left side is drivers plus rescuers and the right side is dispatched crew; for
            // example, 3 drivers, 9 rescuers and 10 dispatched gives "12 / 10".
            get { return String.Format("{0} / {1}", jrgDrivers + jrgRescuers, jrgDispatchedCrew); }
        }
        public String Staff {
            // Shows drivers and rescuers separately, in that order, unlike StaffState, which adds
            // them.
            get { return String.Format("{0} / {1}", jrgDrivers, jrgRescuers); }
        }

        /// <summary>
        /// Always creates a fresh outer dictionary, so any grid the field held before is discarded;
        /// the constructor calls this only once per field.
        /// </summary>
        private void InitializeDictionary(ref Dictionary<string, Dictionary<string, int>> dict) {
            dict = new Dictionary<string, Dictionary<string, int>>();
            dict.Add("PSP", new Dictionary<string, int>());
            dict.Add("OSP", new Dictionary<string, int>());
            dict.Add("OSP_KSRG", new Dictionary<string, int>());
            dict.Add("ZSP", new Dictionary<string, int>());
            // Adding P, W and A inside this loop is allowed because only the inner dictionaries
            // change; the outer dictionary being enumerated is not modified.
            foreach (KeyValuePair<string, Dictionary<string, int>> item in dict) {
                item.Value.Add("P", 0);
                item.Value.Add("W", 0);
                item.Value.Add("A", 0);
            }
        }

        /// <summary>
        /// Returns one SIS cell as "P / W / A": the number selects the grid, and the nullable type
        /// selects the row.
        /// </summary>
        private string GetSISColumnValue(int sisIndex, OrganizationUnitTypes? type) {
            Dictionary<string, Dictionary<string, int>> sis = null;
            // A number outside 1 to 9 matches no case and leaves sis null.
            switch (sisIndex) {
                case 1:
                    sis = this.sis1;
                    break;
                case 2:
                    sis = this.sis2;
                    break;
                case 3:
                    sis = this.sis3;
                    break;
                case 4:
                    sis = this.sis4;
                    break;
                case 5:
                    sis = this.sis5;
                    break;
                case 6:
                    sis = this.sis6;
                    break;
                case 7:
                    sis = this.sis7;
                    break;
                case 8:
                    sis = this.sis8;
                    break;
                case 9:
                    sis = this.sis9;
                    break;
            }
            // This default is returned only when no grid was selected, so an out-of-range number
            // looks like an all-zero cell instead of throwing.
            string col = "0 / 0 / 0";
            if (sis != null) {
                Dictionary<string, int> row = null;
                // A null type is how the PSP columns ask for their row (SISnPSP passes null);
                // PSP is a service, not a unit type, so the switch has no PSP case.
                if (!type.HasValue) { row = sis["PSP"]; }
                else {
                    switch (type) {
                        case OrganizationUnitTypes.OSP:
                            row = sis["OSP"];
                            break;
                        case OrganizationUnitTypes.OSP_KSRG:
                            row = sis["OSP_KSRG"];
                            break;
                        case OrganizationUnitTypes.ZSP:
                            row = sis["ZSP"];
                            break;
                        // Any unit type other than OSP, OSP_KSRG or ZSP falls back to the PSP row,
                        // the same row a null type selects.
                        default:
                            row = sis["PSP"];
                            break;
                    }
                    
                }

                // Row values are formatted in the same P, W, A order as the vehicles properties.
                col = String.Format("{0} / {1} / {2}", row["P"], row["W"], row["A"]);
            }
            return col;
        }

    }
}
