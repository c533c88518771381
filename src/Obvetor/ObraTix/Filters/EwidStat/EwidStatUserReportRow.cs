/*
 * Builds and holds row templates for user-defined statistical reports. A row names the report
 * parameters to read, optionally the dictionary values or enum type that split them, and caption
 * and summary options. Static factories build each template from scratch: they fetch parameters
 * from DataFramework.EwidStatParameterList, through GetParameterByEnum or an id-range scan, and
 * dictionary values from DataFramework.GenericDictionaryFramework. They store them through
 * AddParameter, AddParameterWithoutPrefix and AddDictValue, which keep each id list in step with
 * its object list. GetAllUserReportRows assembles a fixed subset of the factories in display
 * order, and after XML reading the ParameterList, DictValList and BoundEnumType getters rebuild
 * objects on first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// One row template for a user-built statistical report. It holds the report parameters, the
    /// dictionary values or bound enum that expand the row, and options for grouping and summary
    /// columns. Only ids and plain settings are XML-serialised; object lists are rebuilt from the
    /// ids on demand.
    /// </summary>
    public class EwidStatUserReportRow : ICloneable
    {
        /// <summary>
        /// Tells the report builder how to expand the row. The underlying type is short, and
        /// members take implicit values from their position, so inserting one in the middle
        /// renumbers every later member. That breaks any stored numeric values.
        /// </summary>
        public enum EwidStatUserReportRowKind : short
        {
            /// <summary>
            /// As the first member this has value 0, the field default. Ten factories here never
            /// assign rowKind and so yield this kind: the forest-fire type, local-hazard kind,
            /// observed, reported, conducted actions, used equipment, water supply, action area,
            /// explosions and building kind rows. GetFireInstallationRow and GetNoUnitsRow set it
            /// explicitly.
            /// </summary>
            BoolParameterGroup,
            DzialParents,
            FireCause,
            MzCause,
            /// <summary>
            /// Rows of this kind carry one parameter plus BoundEnumType. The four factories using
            /// it are the incident type, fire size, local-hazard size and false-alarm rows, each
            /// bound to a different enum.
            /// </summary>
            Enum,
            Section,
            OwnerCode,
            Region,
            District,
            Municipality,
            OU,
            Months,
            DayOfWeek,
            ParameterGroup,
            /// <summary>
            /// Used by GetAllSisCarsRow, GetAllSisPeopleRow, GetAllInjuredRow and GetAllDeadRow,
            /// each of which also sets customGroupingText to "OGÓŁEM".
            /// </summary>
            SummedParameterGroup,
            ONZ,
            /// <summary>
            /// Only GetMeldunekCountRow uses this kind, and it is also the only factory that sets
            /// isCount.
            /// </summary>
            SingleParameter,
            /// <summary>
            /// Last member, value 17. A member appended after it leaves every earlier value
            /// unchanged; one inserted above it does not.
            /// </summary>
            ForestFireCauseUE
        }

        #region Private fields
        /// <summary>
        /// Inclusive id ranges over DataFramework.EwidStatParameterList. Any parameter whose id
        /// falls between Low and High, including both ends, is added to the matching row. A
        /// parameter with a new id inside the range joins the row with no code change.
        /// </summary>
        private const long ConductedActionsLow = 14710100001L;
        /// <summary>
        /// Worked bound: a parameter with id 19010100001 still joins the conducted-actions row
        /// because the test is &lt;=, while 19010100002 does not.
        /// </summary>
        private const long ConductedActionsHigh = 19010100001L;
        /// <summary>
        /// This range starts above ConductedActionsHigh, so the two rows never share a parameter.
        /// Ids from 19010100002 to 19110100000 fall into neither range and so into neither row.
        /// </summary>
        private const long UsedEquipmentLow = 19110100001L;
        private const long UsedEquipmentHigh = 22210100001L;
        /// <summary>
        /// Parent ids within the FireMeldunekCause dictionary that split its values between the
        /// fire-cause row and the local-hazard-cause row.
        /// </summary>
        private const long FireCauseParentId = 13294100001L;
        /// <summary>
        /// GetMzCauseRow filters on this id and GetFireCauseRow on FireCauseParentId. A cause whose
        /// parent is neither id, or that has no parent at all, appears in neither row.
        /// </summary>
        private const long MzCauseParentId = 13674100001L;

        /// <summary>
        /// Row caption. Every factory sets it; GetRowByParameter and the one-argument
        /// GetMunicipalityRow take it from the caller.
        /// </summary>
        private string name;
        /// <summary>
        /// Text form of boundEnumType that goes into XML. The BoundEnumType setter writes it as an
        /// assembly-qualified name, or as an empty string when the type is set to null.
        /// </summary>
        private string boundEnumTypeName;
        /// <summary>
        /// Cached Type resolved from boundEnumTypeName. After XML reading it stays null until
        /// BoundEnumType is first read.
        /// </summary>
        private Type boundEnumType;
        /// <summary>
        /// Clone copies it, and RowKind exposes it for writing, so a caller can change how an
        /// existing template expands without touching its parameters.
        /// </summary>
        private EwidStatUserReportRowKind rowKind;
        /// <summary>
        /// Optional second row nested inside this one. No factory here sets it, so it is null on
        /// every template until a caller attaches one; Clone copies it by cloning it in turn.
        /// </summary>
        private EwidStatUserReportRow groupingColumn;
        /// <summary>
        /// Nullable, so null can mean no value chosen. No factory here assigns it, and Clone copies
        /// it as it is.
        /// </summary>
        private long? groupingColumnValue;
        /// <summary>
        /// Extra caption text, null unless a factory assigns it. The summed rows use "OGÓŁEM", and
        /// the per-unit Sis rows use their unit label, such as "JRG" or "OSP".
        /// </summary>
        private string customGroupingText;
        /// <summary>
        /// Summary column is on by default; most factories switch it off explicitly.
        /// </summary>
        private bool addSummaryColumn = true;
        /// <summary>
        /// No factory in this class sets it, so it only becomes true through the IsAverage setter
        /// or XML reading.
        /// </summary>
        private bool isAverage = false;
        /// <summary>
        /// In this class only GetMeldunekCountRow sets it to true; it is false on every other
        /// template.
        /// </summary>
        private bool isCount;

        /// <summary>
        /// Each id list is paired with its object list in the same order; AddParameter and
        /// AddDictValue keep them together.
        /// </summary>
        private List<long> parameterIdList = new List<long>();
        /// <summary>
        /// Objects matching parameterIdList position by position. An entry is either the object
        /// fetched from DataFramework.EwidStatParameterList or, via AddParameterWithoutPrefix, a
        /// clone with a shortened UserName.
        /// </summary>
        private List<EwidStatParameter> parameterList = new List<EwidStatParameter>(); 
        /// <summary>
        /// Ids of the dictionary values that split the row. It stays empty for every factory that
        /// never calls AddDictValue; only the section, owner code and three cause factories call
        /// it.
        /// </summary>
        private List<long> dictValIdList = new List<long>();
        /// <summary>
        /// Dictionary value objects, in the same order as dictValIdList. The DictValList getter
        /// refills it from the ids while it is empty.
        /// </summary>
        private List<AbstractSimpleDictionaryValue> dictValList = new List<AbstractSimpleDictionaryValue>(); 
        #endregion

        #region Static settings
        /// <summary>
        /// Builds the standard list of rows offered to the user, in display order. Each call
        /// creates new rows and re-queries the dictionaries. Factories not listed here, such as the
        /// vehicle and people rows, are only reached by calling them directly.
        /// </summary>
        public static List<EwidStatUserReportRow> GetAllUserReportRows()
        {
            // Rows are added in the order the user sees them. 26 factories are called, each
            // returning a fresh row.
            List<EwidStatUserReportRow> rowsList = new List<EwidStatUserReportRow>();
            // Enum-bound rows come first: incident type, then fire size, local-hazard size and
            // false-alarm kind, each splitting on its own parameter.
            rowsList.Add(GetIncidentTypeRow());

            rowsList.Add(GetFireSizeRow());
            rowsList.Add(GetMZSizeRow());
            rowsList.Add(GetAFKindRow());

            // Neither factory sets rowKind, so both rows are BoolParameterGroup. They carry
            // several prefix-stripped parameters instead of dictionary values.
            rowsList.Add(GetForestFireRow());
            rowsList.Add(GetMZKindRow());

            // GetObjectKindRow takes the top-level section values and GetSectionRow their
            // children, so together they cover the version 2.0 values of one dictionary.
            rowsList.Add(GetObjectKindRow());
            rowsList.Add(GetSectionRow());
            rowsList.Add(GetOwnerCodeRow());

            // The region, district, municipality and OU rows each carry one parameter and no
            // dictionary values.
            rowsList.Add(GetRegionRow());
            rowsList.Add(GetDistrictRow());
            // This uses the overload that takes a name, so the row appears as "Gmina" instead of
            // the default administrative-division caption.
            rowsList.Add(GetMunicipalityRow("Gmina"));
            rowsList.Add(GetOURow());

            // Up to GetWaterSupplyRow most rows are parameter lists with a stripped caption
            // prefix. The three cause rows instead carry dictionary values filtered by version,
            // and two of them also by parent id.
            rowsList.Add(GetIncidentObservedRow());
            rowsList.Add(GetIncidentReportedRow());
            rowsList.Add(GetFireCauseRow());
            rowsList.Add(GetForestFireCauseUERow());
            rowsList.Add(GetMzCauseRow());
            // These two rows are filled by id range, so their content depends on what
            // DataFramework.EwidStatParameterList holds when this method runs.
            rowsList.Add(GetConductedActionsRow());
            rowsList.Add(GetUsedEquipmentRow());
            rowsList.Add(GetWaterSupplyRow());

            rowsList.Add(GetActionAreaRow());

            rowsList.Add(GetExplosionsRow());
            rowsList.Add(GetBuildingKindRow());
            // Both date rows read IncidentDate and close the list; GetONZRow and
            // GetMeldunekCountRow are not part of it.
            rowsList.Add(GetMonthsRow());
            rowsList.Add(GetDayOfWeekRow());
            return rowsList;
        }

        /// <summary>
        /// Ad-hoc single-parameter group row. If the enum has no loaded parameter, the row is
        /// returned with no parameters.
        /// </summary>
        public static EwidStatUserReportRow GetRowByParameter(EwidStatParameterConstants paramEnum, string rowName)
        {
            // A new row on each call. The caller's name becomes the caption, and the summary
            // column is switched off.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = rowName;
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;
            row.AddParameter(GetParameterByEnum(paramEnum));

            return row;
        }

        /// <summary>
        /// Summed group: the listed parameters are added together under the "OGÓŁEM" caption
        /// instead of forming separate columns.
        /// </summary>
        public static EwidStatUserReportRow GetAllSisCarsRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            // Seven Car* parameters. The per-unit Sis rows below each take one of them, in the
            // same order.
            row.name = "Pojazdy";
            row.addSummaryColumn = false;
            row.customGroupingText = "OGÓŁEM";
            row.rowKind = EwidStatUserReportRowKind.SummedParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLpgCylinderTotalUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarOxygenCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPowderCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarSnowStrCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWafCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarGasCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWaterCapacityTotalUsed));

            return row;
        }

        public static EwidStatUserReportRow GetAllSisPeopleRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Osoby";
            row.addSummaryColumn = false;
            row.customGroupingText = "OGÓŁEM";
            row.rowKind = EwidStatUserReportRowKind.SummedParameterGroup;

            // The people list mirrors the vehicle list entry for entry. It ends with
            // PeopleEngineOrHydrantInUseCount where the vehicle list ends with
            // CarWaterCapacityTotalUsed.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleLpgCylinderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleOxygenCylinderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeoplePowderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleSnowStrCylinderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleWafCylinderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleGasCylinderUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleEngineOrHydrantInUseCount));

            return row;
        }

        /// <summary>
        /// These per-unit rows each pair one vehicle parameter with one people parameter, matching
        /// positionally the entries summed in GetAllSisCarsRow and GetAllSisPeopleRow.
        /// </summary>
        public static EwidStatUserReportRow GetSisJRGRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z JRG";
            row.addSummaryColumn = false;
            row.customGroupingText = "JRG";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // First entry of each summed list: CarLpgCylinderTotalUsedCount together with
            // PeopleLpgCylinderUsedCount.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLpgCylinderTotalUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleLpgCylinderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisOSPKRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z OSP KSRG";
            row.addSummaryColumn = false;
            row.customGroupingText = "OSP KSRG";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Second entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarOxygenCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleOxygenCylinderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisOSPRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z OSP";
            row.addSummaryColumn = false;
            row.customGroupingText = "OSP";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Third entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPowderCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeoplePowderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisGSPRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z GSP";
            row.addSummaryColumn = false;
            row.customGroupingText = "GSP";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Fourth entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarSnowStrCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleSnowStrCylinderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisZSPRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z ZSP";
            row.addSummaryColumn = false;
            row.customGroupingText = "ZSP";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Fifth entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWafCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleWafCylinderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisZSRRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z ZSR";
            row.addSummaryColumn = false;
            row.customGroupingText = "ZSR";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Sixth entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarGasCylinderTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleGasCylinderUsedCount));

            return row;
        }

        public static EwidStatUserReportRow GetSisInneRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość Sił i Środków z innych jednostek";
            row.addSummaryColumn = false;
            row.customGroupingText = "Inne jednostki";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // Seventh and last entries of the two summed lists.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWaterCapacityTotalUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleEngineOrHydrantInUseCount));

            return row;
        }

        /// <summary>
        /// Unlike the Sis rows, this one leaves addSummaryColumn at its default of true, so the
        /// report gets a summary column across the five vehicle parameters.
        /// </summary>
        public static EwidStatUserReportRow GetFirefightingVehiclesRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość pojazdów gaśniczych";
            row.customGroupingText = "Pojazdy gaśnicze";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPpteUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPpspUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPchpUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarSlrUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarSlkUsed));

            return row;
        }

        /// <summary>
        /// Thirteen vehicle parameters, again with the summary column left on.
        /// </summary>
        public static EwidStatUserReportRow GetSpecialVehiclesRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość pojazdów specjalnych";
            row.customGroupingText = "Pojazdy specjalne";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarDramUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLssUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarRatUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarHazUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarNchUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarDrabUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarChUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarDzUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLightingUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarCommandUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWaterRescueUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarQuartermasterUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarOtherSpecialUsed));

            return row;
        }

        /// <summary>
        /// Two people counts and one vehicle count under a single caption, with the summary column
        /// off.
        /// </summary>
        public static EwidStatUserReportRow GetPlanesHelicoptersRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość samolotów, śmigłowców";
            row.addSummaryColumn = false;
            row.customGroupingText = "Samoloty, śmigłowce";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeoplePlaneUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleHeliUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPlaneUsed));

            return row;
        }

        /// <summary>
        /// Nine parameters under one caption with the summary column off; the order written here is
        /// the order of the row's lists.
        /// </summary>
        public static EwidStatUserReportRow GetCooperatingUnitsPeopleRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość osób z jednostek współdziałających";
            row.addSummaryColumn = false;
            row.customGroupingText = "Jednostki współdziałające (ilość osób)";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWpUsedForCarCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleWpUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleClUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeoplePhUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleAmbulanceUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleLocalGovernmentUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleForestServiceUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleMoPoUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleLocalOpUsedCount));

            return row;
        }

        /// <summary>
        /// Nine parameters in the order written, with the summary column off.
        /// </summary>
        public static EwidStatUserReportRow GetCooperatingUnitsEquipmentRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość pojazdów / statków z jednostek współdziałających";
            row.addSummaryColumn = false;
            row.customGroupingText = "Jednostki współdziałające";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWpUsedForPeopleCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarWpUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarClUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarPhUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarAmbulanceUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLocalGovernmentUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarForestServiceUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarMoPoUsedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarLocalOpUsedCount));

            return row;
        }

        /// <summary>
        /// Neither addSummaryColumn nor customGroupingText is set here, so the summary column stays
        /// on and the caption text stays null.
        /// </summary>
        public static EwidStatUserReportRow GetOtherAreaRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Udział jednostek spoza powiatu i gminy";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CarCountFromOtherAddress));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleOtherDistrict));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.PeopleOtherState));

            return row;
        }

        /// <summary>
        /// Three financial parameters, with no custom caption and no summary column.
        /// </summary>
        public static EwidStatUserReportRow GetLossesAndSavedRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Straty i uratowane mienie";
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFireDesignatedFinancialOutcome));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFireActualFinancialOutcome));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFireActualFinancialIncome));

            return row;
        }

        /// <summary>
        /// Eight victim counts: the four male counts first, then the four female counts, each group
        /// split into died and injured for two categories.
        /// </summary>
        public static EwidStatUserReportRow GetInjuredAndDeadRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Osoby poszkodowane podczas prowadzonych działań";
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsOfFireDiedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsOfFireInjuredCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsWarDiedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsWarInjuredCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsOfFireDiedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsOfFireInjuredCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsWarDiedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsWarInjuredCount));

            return row;
        }

        /// <summary>
        /// Sums only the two *VictimsOfFireInjuredCount parameters. The War injured counts used in
        /// GetInjuredAndDeadRow are left out.
        /// </summary>
        public static EwidStatUserReportRow GetAllInjuredRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ranni";
            row.addSummaryColumn = false;
            row.customGroupingText = "OGÓŁEM";
            row.rowKind = EwidStatUserReportRowKind.SummedParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsOfFireInjuredCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsOfFireInjuredCount));

            return row;
        }

        /// <summary>
        /// Same shape as GetAllInjuredRow, over the two *VictimsOfFireDiedCount parameters.
        /// </summary>
        public static EwidStatUserReportRow GetAllDeadRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Śmiertelne";
            row.addSummaryColumn = false;
            row.customGroupingText = "OGÓŁEM";
            row.rowKind = EwidStatUserReportRowKind.SummedParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MaleVictimsOfFireDiedCount));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FemaleVictimsOfFireDiedCount));

            return row;
        }
        
        /// <summary>
        /// The only prefix-stripping factory that sets rowKind explicitly, to ParameterGroup.
        /// </summary>
        public static EwidStatUserReportRow GetGrantedHelpRow()
        {
            // Stripped from each parameter's UserName, so a name "Medyczne działania ratownicze -
            // X" shows as "X".
            string prefix = "Medyczne działania ratownicze - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Medyczne działania ratownicze";
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.OhpCount), prefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.DmcCount), prefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.RmcCount), prefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.ArmCount), prefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        /// <summary>
        /// Bool group: each parameter is treated as a yes/no flag.
        /// </summary>
        public static EwidStatUserReportRow GetFireInstallationRow()
        {
            // Fifteen installation parameters, added with their full names and no summary column.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Wyposażenie w instalacje przeciwpożarowe";
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.BoolParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFAutoFireDetection));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFLocalFireAlarmSystem));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFFirePump));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFIndoorHydrant));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFOutdoorHydrant));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFSprinklerInstallation));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFWaterfogInstallation));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFGaseousExtinguishingInstallation));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFSewage));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFMainWaterSupply));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFUninterruptiblePowerSupply));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFAlternativePowerGenerator));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFAlertingFireService));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFSmokeControlSystem));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFOtherInstallation));
        
            return row;
        }

        /// <summary>
        /// Enum rows expand into the values of BoundEnumType; the single parameter supplies the
        /// value being classified.
        /// </summary>
        public static EwidStatUserReportRow GetIncidentTypeRow()
        {
            // BoundEnumType is assigned after the parameter. Its setter also fills
            // boundEnumTypeName, so the binding is kept when the row is written to XML.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj zdarzenia";
            row.rowKind = EwidStatUserReportRowKind.Enum;
            
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.BasicIncidentType));
            row.BoundEnumType = typeof (MeldunekKind);

            return row;
        }

        public static EwidStatUserReportRow GetFireSizeRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Wielkość Pożaru";
            row.rowKind = EwidStatUserReportRowKind.Enum;
            
            // Bound to MeldunekFireSize; BoundEnumValueList supplies that enum's values.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FireSize));
            row.BoundEnumType = typeof (MeldunekFireSize);

            return row;
        }

        public static EwidStatUserReportRow GetMZSizeRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Wielkość Miejscowego Zagrożenia";
            row.rowKind = EwidStatUserReportRowKind.Enum;
            
            // Bound to MeldunekMZSize, with the local-hazard size parameter as the classified
            // value.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.LocalHazardSize));
            row.BoundEnumType = typeof (MeldunekMZSize);

            return row;
        }

        public static EwidStatUserReportRow GetAFKindRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj Alarmu Fałszywego";
            row.rowKind = EwidStatUserReportRowKind.Enum;

            // Bound to MeldunekAFKind, with the false-alarm kind parameter as the classified
            // value.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FalseAlarmKind));
            row.BoundEnumType = typeof (MeldunekAFKind);

            return row;
        }

        /// <summary>
        /// Region, district and municipality rows all read the same Address parameter; only RowKind
        /// decides which administrative level is used.
        /// </summary>
        public static EwidStatUserReportRow GetRegionRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Województwo";
            row.rowKind = EwidStatUserReportRowKind.Region;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.Address));

            return row;
        }

        public static EwidStatUserReportRow GetDistrictRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Powiat";
            row.rowKind = EwidStatUserReportRowKind.District;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.Address)); 

            return row;
        }

        /// <summary>
        /// Uses the default caption "Podział administracyjny"; GetAllUserReportRows calls the other
        /// overload instead.
        /// </summary>
        public static EwidStatUserReportRow GetMunicipalityRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Podział administracyjny";
            row.rowKind = EwidStatUserReportRowKind.Municipality;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.Address));

            return row;
        } 

        /// <summary>
        /// Same row as the parameterless overload, except that the caption comes from rowName as
        /// passed.
        /// </summary>
        public static EwidStatUserReportRow GetMunicipalityRow(string rowName)
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = rowName;
            row.rowKind = EwidStatUserReportRowKind.Municipality;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.Address));

            return row;
        }

        /// <summary>
        /// A single OU parameter with the OU row kind; no dictionary values are attached.
        /// </summary>
        public static EwidStatUserReportRow GetOURow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Jednostki organizacyjne PSP";
            row.rowKind = EwidStatUserReportRowKind.OU;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.OU));
            
            return row;
        }

        /// <summary>
        /// Not called by GetAllUserReportRows. It uses the ONZ parameter and row kind, with no
        /// dictionary values.
        /// </summary>
        public static EwidStatUserReportRow GetONZRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Kody substancji ONZ";
            row.rowKind = EwidStatUserReportRowKind.ONZ;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.ONZ));

            return row;
        }

        /// <summary>
        /// Months and day-of-week rows both bucket the same IncidentDate parameter.
        /// </summary>
        public static EwidStatUserReportRow GetMonthsRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Miesiące";
            row.rowKind = EwidStatUserReportRowKind.Months;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.IncidentDate));

            return row;
        }

        public static EwidStatUserReportRow GetDayOfWeekRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Dzień tygodnia";
            row.rowKind = EwidStatUserReportRowKind.DayOfWeek;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.IncidentDate));

            return row;
        }

        /// <summary>
        /// Rows with no RowKind set keep the enum default, BoolParameterGroup. The prefix is
        /// stripped so captions are not repeated under the row heading; a parameter whose name
        /// lacks the prefix keeps it unchanged.
        /// </summary>
        public static EwidStatUserReportRow GetForestFireRow()
        {
            // Each stripped parameter is a clone, so the shortened UserName exists only in this
            // row.
            string removePrefix = "Pożary lasów - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Typ pożaru lasu";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfForestFireEcosFireCoverage), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfForestFireHeight), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfForestFireTypeOfForest), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfForestFireStagnation), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        public static EwidStatUserReportRow GetMZKindRow()
        {
            // Fourteen local-hazard parameters, each shown without the prefix, with the summary
            // column left on.
            string removePrefix = "Miejscowe zagrożenie - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj Miejscowego Zagrożenia";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardHitOfLightning), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardStormDamage), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenTreeOrChunkOfTree), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenTreeOnLineOrPipeline), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenTreeOnCarOrRail), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenBuildingOrChunkOfBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenBuildingPartOnLineOrPipeline), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenBuildingPartOnCarOrRail), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardIceFragmentsFalling), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardPeopleOnRoof), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardWaterDamage), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardConstructionFragmentEndangering), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardFallenPowerLine), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.KindOfLocalHazardOther), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        /// <summary>
        /// Top-level sections only, meaning values without a parent that support version 2.0.
        /// GetSectionRow takes the complementary set, the child values.
        /// </summary>
        public static EwidStatUserReportRow GetObjectKindRow()
        {
            // Attaches both the group-section and the section parameter. GetMainObjectKindRow
            // builds the same dictionary list with only the first.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj obiektu";
            row.rowKind = EwidStatUserReportRowKind.DzialParents;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupSection));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekSection));

            // add Działy (Głównych) do pierwszej listy
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekSectionMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20) && (!dv.ParentValueId.HasValue)))
            {
                // Values are added in the order GetValuesByDictionaryId returns them, after the
                // filter. For example, a version 2.0 value with ParentValueId null is added here,
                // while one with a parent is left to GetSectionRow.
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        /// <summary>
        /// Same as GetObjectKindRow but with only the group-section parameter.
        /// </summary>
        public static EwidStatUserReportRow GetMainObjectKindRow()
        {
            // Built like GetObjectKindRow minus MeldunekSection; each call reads the dictionary
            // again.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj obiektu";
            row.rowKind = EwidStatUserReportRowKind.DzialParents;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupSection));
            
            // add Działy (Głównych) do pierwszej listy
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekSectionMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20) && (!dv.ParentValueId.HasValue)))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        /// <summary>
        /// Child section codes: values that have a parent, version 2.0 only.
        /// </summary>
        public static EwidStatUserReportRow GetSectionRow()
        {
            // Section kind with the same two parameters as GetObjectKindRow; only the dictionary
            // filter differs.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Kody obiektów";
            row.rowKind = EwidStatUserReportRowKind.Section;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupSection));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekSection));

            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekSectionMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20) && dv.ParentValueId.HasValue))
            {
                // A value is added when it supports version 2.0 and has any parent id, whichever
                // parent that is.
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        public static EwidStatUserReportRow GetMainSectionRow()
        {
            // Same dictionary filter as GetSectionRow, but with only the group-section parameter.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Kody obiektów";
            row.rowKind = EwidStatUserReportRowKind.Section;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupSection));
            
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekSectionMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20) && dv.ParentValueId.HasValue))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        /// <summary>
        /// Unlike the section rows, owner codes are not filtered by parent, so both main and child
        /// values are included.
        /// </summary>
        public static EwidStatUserReportRow GetOwnerCodeRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Kody właściciela";
            row.rowKind = EwidStatUserReportRowKind.OwnerCode;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupOwnerCode));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekOwnerCode));
            
            // add MeldunekOwnerCode (Główne) do pierwszej listy
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekOwnerCodeMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20)))
            {
                // Every version 2.0 owner code value is added whatever its ParentValueId, so
                // parents and children share one list in dictionary order.
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }
        public static EwidStatUserReportRow GetMainOwnerCodeRow()
        {
            // Same as GetOwnerCodeRow, but with only MeldunekGroupOwnerCode attached.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Kody właściciela";
            row.rowKind = EwidStatUserReportRowKind.OwnerCode;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.MeldunekGroupOwnerCode));

            // add MeldunekOwnerCode (Główne) do pierwszej listy
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.MeldunekOwnerCodeMainType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20)))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        public static EwidStatUserReportRow GetIncidentObservedRow()
        {
            // Five observation parameters. The prefix is removed only where it matches exactly,
            // including the trailing space.
            string removePrefix = "Sposób zauważenia zdarzenia - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Zauważenie zdarzenia przez";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentObservedage), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentObservedByGovernmentalFirefighting), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentObservedByGovernmentalWarehazard), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentObservedByNongovernmentalFirefighting), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentObservedByNongovernmentalWarehazard), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        public static EwidStatUserReportRow GetIncidentReportedRow()
        {
            // Four reporting parameters, with the prefix stripped the same way.
            string removePrefix = "Rodzaj zgłoszenia - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Zgłoszenie zdarzenia przez";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentReportedByEmergencyCall112), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentReportedByEmergencyCall998_999), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentReportedByGovernmentalFirefighting), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.IncidentReportedByGovernmentalWarehazard), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        /// <summary>
        /// Only causes whose parent id equals FireCauseParentId; values without a parent are
        /// excluded.
        /// </summary>
        public static EwidStatUserReportRow GetFireCauseRow()
        {
            // Keyed by FMFireCause; the dictionary values, not the parameter, decide which causes
            // appear.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Przyczyna pożaru";
            row.rowKind = EwidStatUserReportRowKind.FireCause;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFireCause));

            // Add every Cause with specified parent to tree
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.FireMeldunekCause).Where(
                        dv =>
                        {
                            // The version check runs first, so a value that fails it is dropped
                            // before its parent is looked at.
                            if (!dv.IsVersionSupported(MeldunekDataVersion.McVersion20)) return false;
                            // HasValue is tested before Value is read. For example, ParentValueId
                            // null gives false, a parent equal to FireCauseParentId gives true,
                            // and MzCauseParentId gives false here.
                            return (dv.ParentValueId.HasValue && dv.ParentValueId.Value.Equals(EwidStatUserReportRow.FireCauseParentId));
                        }))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        public static EwidStatUserReportRow GetForestFireCauseUERow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Przyczyna pożaru lasu wg UE";
            // Takes every version 2.0 value of its dictionary, with no parent filter, in
            // dictionary order.
            row.rowKind = EwidStatUserReportRowKind.ForestFireCauseUE;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.KindOfForestFireCauseUE));

            // Dodaj wszystkie przyczyny pożaru lasu wg UE
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.KindOfForestFireCauseUEType).Where(
                        dv => dv.IsVersionSupported(MeldunekDataVersion.McVersion20)))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        /// <summary>
        /// Uses the same FMFireCause parameter and dictionary as the fire-cause row. Only the
        /// parent id, MzCauseParentId, separates the two.
        /// </summary>
        public static EwidStatUserReportRow GetMzCauseRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Przyczyna Miejscowego Zagrożenia";
            row.rowKind = EwidStatUserReportRowKind.MzCause;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FMFireCause));

            // Add every Cause with specified parent to tree
            foreach (MeldunekDictionaryValue simpleDictionaryValue in
                DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<MeldunekDictionaryValue>(
                    DictionaryConstants.FireMeldunekCause).Where(
                        dv =>
                        {
                            if (!dv.IsVersionSupported(MeldunekDataVersion.McVersion20)) return false;
                            // Mirror of the fire-cause filter, using MzCauseParentId; a value
                            // whose parent is FireCauseParentId returns false here.
                            return (dv.ParentValueId.HasValue && dv.ParentValueId.Value.Equals(EwidStatUserReportRow.MzCauseParentId));
                        }))
            {
                row.AddDictValue(simpleDictionaryValue);
            }

            return row;
        }

        /// <summary>
        /// Parameters are picked by id range, not by a fixed list, in the order
        /// DataFramework.EwidStatParameterList holds them.
        /// </summary>
        public static EwidStatUserReportRow GetConductedActionsRow()
        {
            // Applied to every parameter in the range. A name without this text keeps its full
            // UserName.
            string removePrefix = "Rodzaj prowadzonych działań - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj prowadzonych działań";
            // Summary column off; rowKind is not set, so the row is BoolParameterGroup.
            row.addSummaryColumn = false;

            // Scans the whole parameter list, so the row follows the list's order rather than a
            // fixed one.
            foreach (EwidStatParameter param in DataFramework.EwidStatParameterList)
            {
                // Inclusive on both ends: for example, id 14710100001 matches and 14710100000 does
                // not.
                if (param.Id >= EwidStatUserReportRow.ConductedActionsLow &&
                    param.Id <= EwidStatUserReportRow.ConductedActionsHigh)
                    row.AddParameterWithoutPrefix(param, removePrefix);
            }

            return row;
        }

        public static EwidStatUserReportRow GetUsedEquipmentRow()
        {
            string removePrefix = "Użyty sprzęt - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Użyty sprzęt";
            row.addSummaryColumn = false;

            // Same scan as GetConductedActionsRow, over the used-equipment range. For example, id
            // 22210100001 matches and 22210100002 does not.
            foreach (EwidStatParameter param in DataFramework.EwidStatParameterList)
            {
                if (param.Id >= EwidStatUserReportRow.UsedEquipmentLow &&
                    param.Id <= EwidStatUserReportRow.UsedEquipmentHigh)
                    row.AddParameterWithoutPrefix(param, removePrefix);
            }

            return row;
        }

        public static EwidStatUserReportRow GetWaterSupplyRow()
        {
            // Four water-supply parameters with the prefix stripped and the summary column left
            // on.
            string removePrefix = "Zaopatrzenie wodne - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Zaopatrzenie wodne";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.WaterSupplyDyking), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.WaterSupplyStatic), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.WaterSupplyHydrant), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.WaterSupplyDraining), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration
            
            return row;
        }

        public static EwidStatUserReportRow GetUsedChemicalsRow()
        {
            // Five substance parameters, kept with their full names.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Zużyto";
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.ParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.OtherSubstancesUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.FilmFoamUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.CO2FoamUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.HeavyFoamUsed));
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.SorbentUsed));
          
            return row;
        }

        public static EwidStatUserReportRow GetNoUnitsRow()
        {
            // A one-parameter bool group for a single yes/no flag.
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ugaszono lub zlikwidowano zagrożenie bez udziału jednostek ochrony ppoż.";
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.BoolParameterGroup;

            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.IncidentCompletedByYourselfOrOtherUnit));
            
            return row;
        }

        /// <summary>
        /// A counting row. It is a single parameter with isCount set, so the report counts
        /// incidents rather than summing values.
        /// </summary>
        public static EwidStatUserReportRow GetMeldunekCountRow()
        {
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Ilość zdarzeń";
            row.customGroupingText = "OGÓŁEM";
            row.isCount = true;
            row.addSummaryColumn = false;
            row.rowKind = EwidStatUserReportRowKind.SingleParameter;

            // GroupIdPresent is the counted parameter. If it is missing from the loaded list, the
            // row ends up with no parameters.
            row.AddParameter(GetParameterByEnum(EwidStatParameterConstants.GroupIdPresent));
            
            return row;
        }
        
        public static EwidStatUserReportRow GetActionAreaRow()
        {
            // Eleven action-area parameters with the prefix stripped.
            string removePrefix = "Miejsce prowadzonych działań - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Miejsce działań";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_Forest), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_UsedUploadLand), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_WarehouseBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_ResidentalBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_AdministrativeBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_FarmBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_UsageOrLeisureBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_IndustryBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_OtherOrUnknownBuilding), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_Vehicle), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFArea_Train), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        public static EwidStatUserReportRow GetExplosionsRow()
        {
            // Three explosion parameters with the prefix stripped and the summary column left on.
            string removePrefix = "Rodzaj wybuchu - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Wybuchy w czasie działań";

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFExplosion_Gas), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFExplosion_DWP), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFExplosion_Other), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration
            
            return row;
        }

        public static EwidStatUserReportRow GetBuildingKindRow()
        {
            // Seven building parameters with the prefix stripped and the summary column off.
            string removePrefix = "Opis obiektu - ";
            EwidStatUserReportRow row = new EwidStatUserReportRow();
            row.name = "Rodzaj budynku";
            row.addSummaryColumn = false;

            // ReSharper disable PossibleMultipleEnumeration
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Industrial), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Trade), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Storage), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Administration), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Habitat), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Social), removePrefix);
            row.AddParameterWithoutPrefix(GetParameterByEnum(EwidStatParameterConstants.FMFObject_Agriculture), removePrefix);
            // ReSharper restore PossibleMultipleEnumeration

            return row;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// The id lists are copied into new lists, and parameters, dictionary values and any
        /// grouping column are cloned one by one. Editing the clone therefore never alters the
        /// static template it came from.
        /// </summary>
        public object Clone()
        {
            // Built through the parameterless constructor, so it starts with empty lists and
            // addSummaryColumn true before the fields below overwrite them.
            EwidStatUserReportRow clonedRow = new EwidStatUserReportRow();
            // Strings are immutable and the Type is only read, so assigning them is enough.
            clonedRow.boundEnumType = this.boundEnumType;
            clonedRow.boundEnumTypeName = this.boundEnumTypeName;
            clonedRow.name = this.name;
            clonedRow.rowKind = this.rowKind;
            clonedRow.groupingColumnValue = this.groupingColumnValue;
            clonedRow.customGroupingText = this.customGroupingText;
            clonedRow.addSummaryColumn = this.addSummaryColumn;
            clonedRow.isAverage = this.isAverage;
            clonedRow.isCount = this.isCount;

            // Fresh lists copied from the source, so adding an id to the clone leaves the source's
            // list as it was.
            clonedRow.dictValIdList = new List<long>(this.dictValIdList);
            clonedRow.parameterIdList = new List<long>(this.parameterIdList);

            // The grouping column is cloned recursively, so a chain of grouping rows is copied in
            // full. A cycle would not terminate.
            if (this.groupingColumn != null)
                clonedRow.groupingColumn = (EwidStatUserReportRow)this.groupingColumn.Clone();

            // Reads the field, not the ParameterList property, so no lazy rebuild runs here. A
            // source row just read from XML clones with full id lists and empty object lists, and
            // the clone's getters refill those on first read.
            foreach (EwidStatParameter parameter in this.parameterList)
            {
                clonedRow.parameterList.Add((EwidStatParameter)parameter.Clone());
            }
            // Each value is cloned through its own Clone, keeping the order of dictValIdList.
            foreach (AbstractSimpleDictionaryValue dictVal in this.dictValList)
            {
                clonedRow.dictValList.Add((AbstractSimpleDictionaryValue)dictVal.Clone());
            }

            return clonedRow;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Compares (long)paramEnum with EwidStatParameter.Id, so each EwidStatParameterConstants
        /// member's value must equal its parameter's id. Each call scans the list from the start.
        /// </summary>
        private static EwidStatParameter GetParameterByEnum(EwidStatParameterConstants paramEnum)
        {
            // Returns null when no loaded parameter has this id. AddParameter and
            // AddParameterWithoutPrefix ignore null, so a missing parameter silently drops out of
            // the row instead of throwing.
            return DataFramework.EwidStatParameterList.FirstOrDefault(o => o.Id == (long) paramEnum);
        }

        private void AddParameterWithoutPrefix(EwidStatParameter param, string prefix)
        {
            // A null parameter adds nothing, so the id list and the object list stay aligned.
            if (param != null)
            {
                // The parameter is cloned before its UserName is shortened, so the shared instance
                // in DataFramework.EwidStatParameterList keeps its full name. Every occurrence of
                // the prefix is removed, not only a leading one.
                EwidStatParameter clonedParam = (EwidStatParameter)param.Clone();
                // Example: with the prefix "Użyty sprzęt - ", a UserName "Użyty sprzęt - X"
                // becomes "X", while "Y" stays "Y".
                clonedParam.UserName = clonedParam.UserName.Replace(prefix, string.Empty);
                AddParameter(clonedParam);
            }
        }

        /// <summary>
        /// Keeps the id list and the object list in step. Every template factory must go through
        /// this, or the id side that gets serialised would miss the parameter.
        /// </summary>
        private void AddParameter(EwidStatParameter param)
        {
            if (param != null)
            {
                // Id first, then object, so both lists grow by one and index i in each refers to
                // the same parameter.
                this.parameterIdList.Add(param.Id);
                this.parameterList.Add(param);
            }
        }

        /// <summary>
        /// Unlike AddParameter there is no null check: a null value throws here when its Id is
        /// read.
        /// </summary>
        private void AddDictValue(AbstractSimpleDictionaryValue dictValue)
        {
            // Same pairing as AddParameter: dictValIdList[i] is the id of dictValList[i].
            this.dictValIdList.Add(dictValue.Id);
            this.dictValList.Add(dictValue);
        }

        #endregion

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Text side of BoundEnumType, written to XML. Setting it directly leaves any cached Type
        /// in place, because the BoundEnumType getter only resolves a name while its cache is null.
        /// </summary>
        public string BoundEnumTypeName
        {
            get { return boundEnumTypeName; }
            set { boundEnumTypeName = value; }
        }

        [XmlIgnore]
        public Type BoundEnumType
        {
            get
            {
                // The Type object is excluded from XML, so after deserialisation only the name is
                // present and the type is resolved once from it here. The assembly-qualified name
                // written by the setter lets Type.GetType find the type outside this assembly. An
                // unresolvable name leaves this null, and it is retried on the next read.
                if (!string.IsNullOrEmpty(boundEnumTypeName) && boundEnumType == null)
                {
                    boundEnumType = Type.GetType(boundEnumTypeName);
                }
                return boundEnumType;
            }
            set
            {
                boundEnumType = value;
                // An empty string rather than null is stored for a null type, so the getter's
                // IsNullOrEmpty check skips the lookup.
                boundEnumTypeName = value != null 
                    ? value.AssemblyQualifiedName 
                    : string.Empty;
            }
        }

        public EwidStatUserReportRowKind RowKind
        {
            get { return rowKind; }
            set { rowKind = value; }
        }

        /// <summary>
        /// Not marked XmlIgnore, so XML serialisation writes the grouping row nested inside this
        /// one, with its own id lists and settings.
        /// </summary>
        public EwidStatUserReportRow GroupingColumn
        {
            get { return groupingColumn; }
            set { groupingColumn = value; }
        }

        public long? GroupingColumnValue
        {
            get { return groupingColumnValue; }
            set { groupingColumnValue = value; }
        }

        public string CustomGroupingText
        {
            get { return customGroupingText; }
            set { customGroupingText = value; }
        }

        /// <summary>
        /// Each factory chooses this per row. Clone copies it, and the parameterless constructor
        /// starts it as true.
        /// </summary>
        public bool AddSummaryColumn
        {
            get { return addSummaryColumn; }
            set { addSummaryColumn = value; }
        }

        public bool IsAverage
        {
            get { return isAverage; }
            set { isAverage = value; }
        }

        public bool IsCount
        {
            get { return isCount; }
            set { isCount = value; }
        }

        /// <summary>
        /// Ids and objects are kept in parallel lists: the ids are what XML serialisation writes,
        /// and the objects are derived from them. Assigning null clears the current list instead of
        /// storing null, so the getter never returns null.
        /// </summary>
        public List<long> ParameterIdList
        {
            // Returns the live list, so a caller that adds to it changes this row directly; the
            // paired object list is not updated with it.
            get { return parameterIdList; }
            set
            {
                // A non-null value is stored as that list itself, not a copy. Null instead empties
                // the current list in place.
                if (value != null)
                    this.parameterIdList = value;
                else
                    this.parameterIdList.Clear();
            }
        }

        /// <summary>
        /// Not serialised; rebuilt from ParameterIdList. A setter given a list does not update
        /// ParameterIdList, so the two can drift apart until the ids are set to match.
        /// </summary>
        [XmlIgnore]
        public List<EwidStatParameter> ParameterList
        {
            get
            {
                // Lazy rebuild: after XML deserialisation only ParameterIdList is filled, so the
                // objects are looked up by id on first read. An id with no match adds a null entry
                // rather than being skipped, so the list keeps the same length and order as the
                // ids. If the list is non-empty it is returned as is, even when the ids have since
                // changed.
                if (this.parameterList.Count == 0 && this.parameterIdList.Count != 0)
                {
                    // Walks the ids in order. For example, ids A and B where only A is loaded give
                    // the parameter for A followed by null.
                    foreach (long id in this.parameterIdList)
                    {
                        parameterList.Add(
                            DataFramework.EwidStatParameterList.FirstOrDefault(o => o.Id == id));
                    }
                }
                return this.parameterList;
            }
            set
            {
                // A list is stored as given and null clears the current one, the same rule as
                // ParameterIdList.
                if (value != null)
                    this.parameterList = value;
                else
                    this.parameterList.Clear();
            }                
        }

        /// <summary>
        /// Serialised side of the dictionary-value pair; null clears rather than stores null, as
        /// with ParameterIdList.
        /// </summary>
        public List<long> DictValIdList
        {
            get { return dictValIdList; }
            set
            {
                if (value != null)
                    this.dictValIdList = value;
                else
                    this.dictValIdList.Clear();
            }
        }

        /// <summary>
        /// Not serialised; rebuilt from DictValIdList by GetValueById when empty.
        /// </summary>
        [XmlIgnore]
        public List<AbstractSimpleDictionaryValue> DictValList
        {
            get
            {
                // Lazy rebuild of dictionary values from DictValIdList, the serialised half of the
                // pair. The rebuild runs only while the object list is empty, so replacing
                // DictValIdList on a row that already has values leaves the old objects in place.
                if (this.dictValList.Count == 0 && this.dictValIdList.Count != 0)
                {
                    // Each id is looked up through GenericDictionaryFramework.GetValueById in
                    // turn, so the rebuilt list matches dictValIdList position by position.
                    foreach (long valueId in this.dictValIdList)
                    {
                        dictValList.Add(DataFramework.GenericDictionaryFramework.GetValueById(valueId));
                    }
                }

                return dictValList;
            }
            set
            {
                if (value != null)
                    this.dictValList = value;
                else
                    this.dictValList.Clear();
            }
        }

        /// <summary>
        /// Computed on every read from BoundEnumType and never stored, so it only has values for
        /// rows bound to an enum type.
        /// </summary>
        [XmlIgnore]
        public List<SimpleEnumTunnelObject> BoundEnumValueList
        {
            get { return SimpleEnumTunnelObject.GetListByEnumTypeForEwidStat(BoundEnumType); }
        }
    }
}
