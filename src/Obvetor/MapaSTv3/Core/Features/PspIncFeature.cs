/*
 * Turns one incident row into a map feature. The constructor builds one column object per incident
 * field, and FillColumns registers them all with the base class, which reads the row. After that
 * load, LoadData computes three values from the loaded columns: a status symbol from the incident
 * type and the latest timestamp set, a caller name joined from first name and surname, and a
 * finished flag. The public properties return the same column objects, so callers read and write
 * the feature's state through them. The list of dispatches is created empty and is not filled
 * anywhere in this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.MapaSTv3.Core.Features
{
    /// <summary>
    /// Map point for one incident. Most columns are read straight from the reader by their source
    /// names. Symbol, SrcNameFull and IsFinished have no source name and are computed in LoadData.
    /// </summary>
    public class PspIncFeature : SwdFeature
    {
        /// <summary>
        /// Each field is a column object that holds the column's description and, after loading,
        /// its value in Value. LoadData reads those values and writes the computed ones back.
        /// </summary>
        StringFeatureColumn incidentNo;
        EnumFeatureColumn<IncidentType> incidentType;
        DateTimeFeatureColumn inceptionTime;
        DateTimeFeatureColumn plannedTime;
        DateTimeFeatureColumn localizedTime;
        DateTimeFeatureColumn finishedTime;
        StringToBoolFeatureColumn isFinished;
        StringFeatureColumn locality;
        StringFeatureColumn street;
        StringFeatureColumn buildingNo;
        StringFeatureColumn apartmentNo;
        StringFeatureColumn objectName;
        StringFeatureColumn description;
        StringFeatureColumn ewidNo;
        StringToBoolFeatureColumn buffer;
        StringToBoolFeatureColumn mwd;
        StringToBoolFeatureColumn archive;
        StringFeatureColumn district;
        StringFeatureColumn commune;
        StringFeatureColumn typeName;
        StringFeatureColumn symbol;
        StringFeatureColumn subtypeName;
        StringFeatureColumn srcName;
        StringFeatureColumn srcSurname;
        StringFeatureColumn srcNameFull;
        StringFeatureColumn srcPhone;
        StringFeatureColumn srcLocality;
        StringFeatureColumn srcStreet;
        StringFeatureColumn srcBuildingNo;
        StringFeatureColumn srcApartmentNo;
        StringFeatureColumn srcLineName;
        Int64FeatureColumn handlingOuId;
        StringFeatureColumn handlingOuName;
        StringFeatureColumn handlingOuNo;
        Int64FeatureColumn areaOuId;
        StringFeatureColumn areaOuName;
        StringFeatureColumn areaOuNo;
        Int32FeatureColumn unitDispatched;
        Int32FeatureColumn unitInAction;
        EnumFeatureColumn<Common.LocationAccuracy> locAccuracy;

        /// <summary>
        /// Child dispatch features of this incident. The list is not registered in FillColumns and
        /// LoadData does not touch it, so it stays empty unless other code adds to it through
        /// Dispatches.
        /// </summary>
        List<GalneniaDispFeature> dispatches;

        /// <summary>
        /// Column arguments are display index, display name and source name. Visible indexes in
        /// this constructor run from 4 to 37 with no gaps or repeats, and the source-name column's
        /// position in the list does not depend on them.
        /// </summary>
        public PspIncFeature()
            : base()
        {
            // Visible columns are both read from the row and shown under the given display name at
            // the given index.
            this.incidentNo = new StringFeatureColumn(4, "NUMER", "inc_no");
            // Columns marked internal, with index -1 and no display name, are read from the
            // database and kept for derivation or filtering but not shown. Incident type feeds the
            // symbol, and the caller's names feed SrcNameFull.
            this.incidentType = new EnumFeatureColumn<IncidentType>(-1, null, "inc_type_id") { IsInternal = true };
            this.inceptionTime = new DateTimeFeatureColumn(5, "CZAS", "inc_inception");
            this.plannedTime = new DateTimeFeatureColumn(6, "CZAS_PLAN", "inc_planned");
            this.localizedTime = new DateTimeFeatureColumn(7, "CZAS_LOK", "inc_localized");
            this.finishedTime = new DateTimeFeatureColumn(8, "CZAS_ZAK", "inc_finished");
            // A null source name means the column is not read from the row. LoadData sets it after
            // the load.
            this.isFinished = new StringToBoolFeatureColumn(9, "ZAKONCZONE", null);
            this.locality = new StringFeatureColumn(10, "MIEJSCOWOSC", "inc_loc_locality");
            this.street = new StringFeatureColumn(11, "ULICA", "inc_loc_street");
            this.buildingNo = new StringFeatureColumn(12, "DOM", "inc_loc_addr_point");
            this.apartmentNo = new StringFeatureColumn(13, "LOKAL", "inc_loc_apartment");
            this.objectName = new StringFeatureColumn(14, "OBIEKT", "inc_loc_object_name");
            this.description = new StringFeatureColumn(15, "OPIS", "inc_description");
            this.ewidNo = new StringFeatureColumn(16, "NR_MELD", "inc_ewid_no");
            this.buffer = new StringToBoolFeatureColumn(17, "BUFOR", "inc_buffer");
            this.mwd = new StringToBoolFeatureColumn(18, "MWD", "inc_mwd");
            // Like the other internal columns, the archive flag is loaded but has no display index
            // or name, so it can be read through Archive but is not shown.
            this.archive = new StringToBoolFeatureColumn(-1, null, "inc_archive") { IsInternal = true };
            this.district = new StringFeatureColumn(19, "POWIAT", "inc_loc_district");
            this.commune = new StringFeatureColumn(20, "GMINA", "inc_loc_commune");
            this.typeName = new StringFeatureColumn(21, "RODZAJ", "inc_type_name");
            // Set by GetExtendedAbbreviation during LoadData. Until then it holds the column's
            // default.
            this.symbol = new StringFeatureColumn(22, "SYMBOL", null);
            this.subtypeName = new StringFeatureColumn(23, "PODRODZAJ", "inc_subtype_name");
            this.srcName = new StringFeatureColumn(-1, null, "inc_src_name") { IsInternal = true };
            this.srcSurname = new StringFeatureColumn(-1, null, "inc_src_surname") { IsInternal = true };
            // Filled by GetSrcNameFull from the two internal columns above it.
            this.srcNameFull = new StringFeatureColumn(24, "ZGL_NAZWA", null);
            this.srcPhone = new StringFeatureColumn(25, "ZGL_NR_TEL", "inc_src_phone");
            this.srcLocality = new StringFeatureColumn(26, "ZGL_MIASTO", "inc_src_locality");
            this.srcStreet = new StringFeatureColumn(27, "ZGL_ULICA", "inc_src_street");
            this.srcBuildingNo = new StringFeatureColumn(28, "ZGL_DOM", "inc_src_addr_point");
            this.srcApartmentNo = new StringFeatureColumn(29, "ZGL_LOKAL", "inc_src_apartment");
            this.srcLineName = new StringFeatureColumn(30, "ZGL_LINENAME", "inc_src_linename");
            this.handlingOuId = new Int64FeatureColumn(-1, null, "inc_handling_ou_id") { IsInternal = true };
            this.handlingOuName = new StringFeatureColumn(31, "JEDNOSTKA_OBS", "inc_handling_ou_name");
            this.handlingOuNo = new StringFeatureColumn(32, "JEDNOSTKA_OBS_NR", "inc_handling_ou_nr");
            this.areaOuId = new Int64FeatureColumn(-1, null, "inc_area_ou_id") { IsInternal = true };
            this.areaOuName = new StringFeatureColumn(33, "JEDNOSTKA", "inc_area_ou_name");
            this.areaOuNo = new StringFeatureColumn(34, "JEDNOSTKA_NR", "inc_area_ou_nr");
            this.unitDispatched = new Int32FeatureColumn(35, "ZASTEPY", "inc_unit_dispatched");
            this.unitInAction = new Int32FeatureColumn(36, "ZASTEPY_W_AKCJI", "inc_unit_in_action");
            // Accuracy of the incident location is loaded as an enum from its source column and
            // shown at the last index, 37.
            this.locAccuracy = new EnumFeatureColumn<Common.LocationAccuracy>(37, "DOKLADNOSC_Z_SPA", "inc_loc_accuracy");
            this.dispatches = new List<GalneniaDispFeature>();

            // Id and position come from the incident row, so every incident needs these columns in
            // the query.
            this.Id.Set("inc_id");
            this.Longitude.Set("inc_loc_longitude");
            this.Latitude.Set("inc_loc_latitude");
        }

        /// <summary>
        /// Every property returns the field's column object itself, not a copy of its value.
        /// Setting Value through a property changes this feature's state, and a later LoadData
        /// overwrites it.
        /// </summary>
        public StringFeatureColumn IncidentNo { get { return this.incidentNo; } }
        /// <summary>
        /// The property is named Type, while the field and source column refer to the incident
        /// type. It is the value GetExtendedAbbreviation switches on.
        /// </summary>
        public EnumFeatureColumn<IncidentType> Type { get { return this.incidentType; } }

        public DateTimeFeatureColumn InceptionTime { get { return this.inceptionTime; } }
        public DateTimeFeatureColumn PlannedTime { get { return this.plannedTime; } }
        public DateTimeFeatureColumn LocalizedTime { get { return this.localizedTime; } }
        public DateTimeFeatureColumn FinishedTime { get { return this.finishedTime; } }
        /// <summary>
        /// Computed, not loaded. It only reflects FinishedTime after LoadData has run.
        /// </summary>
        public StringToBoolFeatureColumn IsFinished { get { return this.isFinished; } }

        public StringFeatureColumn Locality { get { return this.locality; } }
        public StringFeatureColumn Street { get { return this.street; } }
        public StringFeatureColumn BuildingNo { get { return this.buildingNo; } }
        public StringFeatureColumn ApartmentNo { get { return this.apartmentNo; } }
        public StringFeatureColumn ObjectName { get { return this.objectName; } }
        public StringFeatureColumn Description { get { return this.description; } }
        public StringFeatureColumn EwidNo { get { return this.ewidNo; } }
        public StringToBoolFeatureColumn Buffer { get { return this.buffer; } }
        public StringToBoolFeatureColumn Mwd { get { return this.mwd; } }
        public StringToBoolFeatureColumn Archive { get { return this.archive; } }
        public StringFeatureColumn District { get { return this.district; } }
        public StringFeatureColumn Commune { get { return this.commune; } }

        public StringFeatureColumn TypeName { get { return this.typeName; } }
        /// <summary>
        /// Computed in LoadData from Type and the inception, localized and finished times. Changing
        /// those columns later does not update it.
        /// </summary>
        public StringFeatureColumn Symbol { get { return this.symbol; } }
        public StringFeatureColumn SubtypeName { get { return this.subtypeName; } }

        public StringFeatureColumn SrcName { get { return this.srcName; } }
        public StringFeatureColumn SrcSurname { get { return this.srcSurname; } }
        /// <summary>
        /// Computed from SrcName and SrcSurname in LoadData. It is null when both are empty.
        /// </summary>
        public StringFeatureColumn SrcNameFull { get { return this.srcNameFull; } }
        public StringFeatureColumn SrcPhone { get { return this.srcPhone; } }
        public StringFeatureColumn SrcLocality { get { return this.srcLocality; } }
        public StringFeatureColumn SrcStreet { get { return this.srcStreet; } }
        public StringFeatureColumn SrcBuildingNo { get { return this.srcBuildingNo; } }
        public StringFeatureColumn SrcApartmentNo { get { return this.srcApartmentNo; } }
        public StringFeatureColumn SrcLineName { get { return this.srcLineName; } }

        public Int64FeatureColumn HandlingOuId { get { return this.handlingOuId; } }
        public StringFeatureColumn HandlingOuName { get { return this.handlingOuName; } }
        public StringFeatureColumn HandlingOuNo { get { return this.handlingOuNo; } }
        public Int64FeatureColumn AreaOuId { get { return this.areaOuId; } }
        public StringFeatureColumn AreaOuName { get { return this.areaOuName; } }
        public StringFeatureColumn AreaOuNo { get { return this.areaOuNo; } }

        public Int32FeatureColumn UnitDispatched { get { return this.unitDispatched; } }
        public Int32FeatureColumn UnitInAction { get { return this.unitInAction; } }

        public EnumFeatureColumn<Common.LocationAccuracy> LocAccuracy { get { return this.locAccuracy; } }

        /// <summary>
        /// Callers get the live list, so additions through this property stay on the feature.
        /// </summary>
        public List<GalneniaDispFeature> Dispatches { get { return this.dispatches; } }

        /// <summary>
        /// Each call rebuilds the three computed columns from whatever the base load just read.
        /// Loading a new row therefore never leaves a symbol, name or finished flag from the
        /// previous row.
        /// </summary>
        public override void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
        {
            // Derived values read the loaded columns, so the base load has to run first. Without
            // it, symbol, name and finished flag would be computed from default values.
            base.LoadData(dbAccess, dbReader);
            // The symbol depends on the incident type and the three timestamps, so all of them
            // must be registered in FillColumns to be loaded before this line.
            this.symbol.Value = this.GetExtendedAbbreviation();
            // The full name may be null here when the caller's names are empty.
            this.srcNameFull.Value = this.GetSrcNameFull();
            // An unset finished time is DateTime.MinValue, so any other value counts as finished.
            // GetExtendedAbbreviation relies on the same rule.
            this.isFinished.Value = this.finishedTime.Value != DateTime.MinValue;
        }

        /// <summary>
        /// Registers the columns the base class works with. The base call runs first, so the base's
        /// own columns come before these in the list. The order added here follows the constructor
        /// and matches the display index order.
        /// </summary>
        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            // Adding to the list passed in, rather than replacing it, keeps the base columns
            // registered.
            base.FillColumns(swdColumns);

            // Every column, internal ones included, is registered here. A column added to the
            // class but left out of this list is never filled or shown.
            swdColumns.AddRange(new ISwdFeatureColumn[]{
                this.incidentNo,
                this.incidentType,
                this.inceptionTime, this.plannedTime, this.localizedTime, this.finishedTime, this.isFinished,
                this.locality,
                this.street,
                this.buildingNo,
                this.apartmentNo,
                this.objectName,
                this.description,
                this.ewidNo,
                this.buffer,
                this.mwd,
                this.archive,
                this.district,
                this.commune,
                this.typeName,
                this.symbol,
                this.subtypeName,
                this.srcName,
                this.srcSurname,
                this.srcNameFull,
                this.srcPhone,
                this.srcLocality,
                this.srcStreet,
                this.srcBuildingNo,
                this.srcApartmentNo,
                this.srcLineName,
                this.handlingOuId,
                this.handlingOuName,
                this.handlingOuNo,
                this.areaOuId,
                this.areaOuName,
                this.areaOuNo,
                this.unitDispatched,
                this.unitInAction,
                this.locAccuracy
            });
        }

        /// <summary>
        /// Picks a step from 0 to 3 from the latest timestamp set, then maps the incident type and
        /// step to a short code. Only the finished time decides the finished flag in LoadData, and
        /// the same rule decides step 3 here, so a finished incident's symbol and flag always
        /// agree.
        /// </summary>
        string GetExtendedAbbreviation()
        {
            // Step 0 means none of the three times is set. It stays 0 when all of them equal
            // DateTime.MinValue.
            int stepPrefix = 0;
            // The highest reached step wins: a finished time gives 3 even when the localized or
            // inception time is unset, so the order of these checks matters.
            if (this.finishedTime.Value != DateTime.MinValue)
            {
                stepPrefix = 3;
            }
            else if (this.localizedTime.Value != DateTime.MinValue)
            {
                stepPrefix = 2;
            }
            else if (this.inceptionTime.Value != DateTime.MinValue)
            {
                stepPrefix = 1;
            }
            // Maps incident type and step to a short status code. For example a LocalThreat incident
            // with only an inception time gives step 1 and "PM"; once localized it gives "OM".
            switch (this.incidentType.Value)
            {
                // Fire has a distinct code for each of the four steps. For example, a Fire
                // incident with an inception and a finished time but no localized time reaches
                // step 3 through the first check and returns "KP".
                case IncidentType.Fire:
                    switch (stepPrefix)
                    {
                        case 3: return "KP";
                        case 2: return "OP";
                        case 1: return "PP";
                        default: return "P";
                    }
                // LocalThreat, like Fire, separates all four steps. With no time set at all, it
                // falls to the default branch and returns "MZ".
                case IncidentType.LocalThreat:
                    switch (stepPrefix)
                    {
                        case 3: return "KM";
                        case 2: return "OM";
                        case 1: return "PM";
                        default: return "MZ";
                    }
                // From here on only the finished step changes the code; steps 0 to 2 all give the
                // same value.
                case IncidentType.Excersices:
                    // Excersices keeps the type name's spelling from IncidentType. Only step 3
                    // gives "CZ", and steps 0, 1 and 2 give "CW".
                    switch (stepPrefix)
                    {
                        case 3: return "CZ";
                        default: return "CW";
                    }
                // Supply follows the same two-way pattern: a finished incident gives "KWG", and
                // any earlier step gives "WG".
                case IncidentType.Supply:
                    switch (stepPrefix)
                    {
                        case 3: return "KWG";
                        default: return "WG";
                    }
                // For this type, step 3 gives "ZKG" and steps 0 to 2 give "WKG".
                case IncidentType.KCKRiOLIncident:
                    switch (stepPrefix)
                    {
                        case 3: return "ZKG";
                        default: return "WKG";
                    }
                // A finished area security incident gives "KZR", otherwise "ZR".
                case IncidentType.AreaSecurity:
                    switch (stepPrefix)
                    {
                        case 3: return "KZR";
                        default: return "ZR";
                    }
                // A finished false alarm gives "KA". An unfinished one, even at step 0, gives
                // "AF".
                case IncidentType.FalseAlarm:
                    switch (stepPrefix)
                    {
                        case 3: return "KA";
                        default: return "AF";
                    }
                // The three help types share one shape: the finished code at step 3 and a second
                // code at steps 0 to 2. For example, HelpFire with only a localized time gives
                // step 2 and "PIP".
                case IncidentType.HelpFire:
                    switch (stepPrefix)
                    {
                        case 3: return "PZP";
                        default: return "PIP";
                    }
                case IncidentType.HelpLocalThreat:
                    switch (stepPrefix)
                    {
                        case 3: return "PZM";
                        default: return "PIM";
                    }
                // A finished incident of this type gives "PZA", otherwise "PIA".
                case IncidentType.HelpFalseAlarmFinished:
                    switch (stepPrefix)
                    {
                        case 3: return "PZA";
                        default: return "PIA";
                    }
                // These types return a fixed code whatever the step.
                case IncidentType.Error:
                    // The step computed above is ignored for this type.
                    return "BL";
                case IncidentType.NoticeTransfered:
                    return "PRZ";
                // Types without a case get an empty string, not null, so the symbol column is
                // still filled.
                default:
                    // Any IncidentType value without a case here, including values added to the
                    // enum later, maps to this empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Joins the caller's first name and surname with one space. string.Format writes a null
        /// argument as an empty string, so a missing part never throws. Whitespace inside the parts
        /// is kept, so "A " and "B" give "A  B" with two spaces, while leading and trailing
        /// whitespace is removed by Trim.
        /// </summary>
        string GetSrcNameFull()
        {
            // With only one part present, Trim removes the space the format adds. For example
            // ("Jan", null) gives "Jan", not "Jan ".
            var n = string.Format("{0} {1}", this.srcName.Value, this.srcSurname.Value).Trim();
            // When both parts are empty this returns null rather than an empty string, so the
            // column reads as having no value.
            return string.IsNullOrEmpty(n) ? null : n;
        }
    }
}
