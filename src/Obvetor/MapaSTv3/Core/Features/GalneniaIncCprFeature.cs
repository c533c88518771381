/*
 * Describes one incident record as a set of typed columns, each linking a number, an IOSF name and
 * a database column name. The constructor builds these columns and gives database names to the
 * inherited Id, Longitude and Latitude columns. LoadData runs the base load, then fills two
 * columns that have no database name: Symbol gets a constant, and SrcNameFull is built from the
 * internal first-name and surname columns. FillColumns appends all nineteen columns declared here
 * after those the base class adds.
 */
namespace Obvetor.MapaSTv3.Core.Features
{
    using System.Collections.Generic;
    using System.Data;
    using Obvetor.DBAccess.Facade;
    using Obvetor.MapaSTv3.Core.Features.Columns;

    public class GalneniaIncCprFeature : SwdFeature
    {
        // columns defined in IOSF
        private StringFeatureColumn incidentNo;                 // NUMER
        private DateTimeFeatureColumn inception;                // CZAS
        private StringFeatureColumn locality;                   // MIEJSCOWOSC
        private StringFeatureColumn street;                     // ULICA
        private StringFeatureColumn buildingNo;                 // DOM
        private StringFeatureColumn apartmentNo;                // LOKAL
        private StringFeatureColumn description;                // OPIS
        private StringFeatureColumn district;                   // POWIAT
        private StringFeatureColumn commune;                    // GMINA
        private StringFeatureColumn symbol;                     // SYMBOL

        /// <summary>
        /// srcName and srcSurname exist only to be read from the database; srcNameFull is derived
        /// from them and has no database column of its own.
        /// </summary>
        private StringFeatureColumn srcName;                    // cpr_src_name
        private StringFeatureColumn srcSurname;                 // cpr_src_surname
        private StringFeatureColumn srcNameFull;                // ZGL_NAZWA
        private StringFeatureColumn srcPhone;                   // ZGL_NR_TEL
        private StringFeatureColumn srcLocality;                // ZGL_MIASTO
        private StringFeatureColumn srcStreet;                  // ZGL_ULICA
        private StringFeatureColumn srcBuildingNo;              // ZGL_DOM
        private StringFeatureColumn srcApartmentNo;             // ZGL_LOKAL

        private Int32FeatureColumn unitDispatched;              // IL_SLUZB_W_ZDARZ

        #region Constructors

        public GalneniaIncCprFeature()
        {
            // Each column gets a number, the IOSF name shown in its field comment and a cpr_
            // database name; the exported numbers run from 4 to 20 without gaps.
            incidentNo = new StringFeatureColumn(4, "NUMER", "cpr_no");
            inception = new DateTimeFeatureColumn(5, "CZAS", "cpr_inception");
            locality = new StringFeatureColumn(6, "MIEJSCOWOSC", "cpr_loc_locality");
            street = new StringFeatureColumn(7, "ULICA", "cpr_loc_street");
            buildingNo = new StringFeatureColumn(8, "DOM", "cpr_loc_addr_point");
            apartmentNo = new StringFeatureColumn(9, "LOKAL", "cpr_loc_apartment");
            description = new StringFeatureColumn(10, "OPIS", "cpr_description");
            district = new StringFeatureColumn(11, "POWIAT", "cpr_loc_district");
            commune = new StringFeatureColumn(12, "GMINA", "cpr_loc_commune");
            // Symbol has no database name, since its value is assigned in LoadData.
            symbol = new StringFeatureColumn(13, "SYMBOL", null);

            // The two name parts take -1 and no IOSF name and are marked internal, which sets them
            // apart from the numbered exported columns.
            srcName = new StringFeatureColumn(-1, null, "cpr_src_name") { IsInternal = true };
            srcSurname = new StringFeatureColumn(-1, null, "cpr_src_surname") { IsInternal = true };
            // SrcNameFull takes number 14 but no database name, because LoadData computes it from
            // the two internal name columns.
            srcNameFull = new StringFeatureColumn(14, "ZGL_NAZWA", null);
            srcPhone = new StringFeatureColumn(15, "ZGL_NR_TEL", "cpr_src_phone");
            srcLocality = new StringFeatureColumn(16, "ZGL_MIASTO", "cpr_src_locality");
            srcStreet = new StringFeatureColumn(17, "ZGL_ULICA", "cpr_src_street");
            srcBuildingNo = new StringFeatureColumn(18, "ZGL_DOM", "cpr_src_addr_point");
            srcApartmentNo = new StringFeatureColumn(19, "ZGL_LOKAL", "cpr_src_apartment");

            unitDispatched = new Int32FeatureColumn(20, "IL_SLUZB_W_ZDARZ", "cpr_unit_dispatched");

            // These columns are inherited, so only their database names are set here.
            Id.Set("cpr_id");
            Longitude.Set("cpr_loc_longitude");
            Latitude.Set("cpr_loc_latitude");
        }
        #endregion

        #region Columns

        #region Columns defined in IOSF

        public StringFeatureColumn IncidentNo
        {
            get { return incidentNo; }
        }

        public DateTimeFeatureColumn Inception
        {
            get { return inception; }
        }

        public StringFeatureColumn Locality
        {
            get { return locality; }
        }

        public StringFeatureColumn Street
        {
            get { return street; }
        }

        public StringFeatureColumn BuildingNo
        {
            get { return buildingNo; }
        }

        public StringFeatureColumn ApartmentNo
        {
            get { return apartmentNo; }
        }

        public StringFeatureColumn Description
        {
            get { return description; }
        }

        public StringFeatureColumn District
        {
            get { return district; }
        }

        public StringFeatureColumn Commune
        {
            get { return commune; }
        }

        public StringFeatureColumn Symbol
        {
            get { return symbol; }
        }
        #endregion

        #region Columns defined through dbProperties

        /// <summary>
        /// SrcName and SrcSurname return the internal columns, so callers can see the raw name
        /// parts that feed SrcNameFull.
        /// </summary>
        public StringFeatureColumn SrcName
        {
            get { return srcName; }
        }

        public StringFeatureColumn SrcSurname
        {
            get { return srcSurname; }
        }

        public StringFeatureColumn SrcNameFull
        {
            get { return srcNameFull; }
        }

        public StringFeatureColumn SrcPhone
        {
            get { return srcPhone; }
        }

        public StringFeatureColumn SrcLocality
        {
            get { return srcLocality; }
        }

        public StringFeatureColumn SrcStreet
        {
            get { return srcStreet; }
        }

        public StringFeatureColumn SrcBuildingNo
        {
            get { return srcBuildingNo; }
        }

        public StringFeatureColumn SrcApartmentNo
        {
            get { return srcApartmentNo; }
        }

        public Int32FeatureColumn UnitDispatched
        {
            get { return unitDispatched; }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Both assignments come after base.LoadData, so they are the values this feature holds
        /// when the method returns, and the full name uses whatever that call put into srcName and
        /// srcSurname.
        /// </summary>
        public override void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
        {
            base.LoadData(dbAccess, dbReader);

            // Every loaded record gets the same symbol, whatever the reader held.
            symbol.Value = "PRZ";

            srcNameFull.Value = GetSrcNameFull();
        }

        private string GetSrcNameFull()
        {
            // string.Format writes a null value as an empty string, so a name "A" with a null
            // surname gives "A ", which Trim turns into "A"; two nulls give " ", which trims to
            // empty.
            string name = string.Format("{0} {1}", srcName.Value, srcSurname.Value).Trim();
            // An empty result becomes null, so a record with no name parts gets a null full name,
            // not an empty string.
            return string.IsNullOrEmpty(name) ? null : name;
        }

        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            // The base columns go in first, so this feature's columns always follow them in the
            // list.
            base.FillColumns(swdColumns);

            // The internal name columns are included as well, so the list holds every column this
            // class declares, in the order they were numbered.
            swdColumns.AddRange(new ISwdFeatureColumn[]
                                    {
                                        incidentNo, inception, locality, street, buildingNo, apartmentNo, description,
                                        district, commune, symbol,
                                        srcName, srcSurname, srcNameFull,
                                        srcPhone, srcLocality, srcStreet, srcBuildingNo, srcApartmentNo,
                                        unitDispatched
                                    });
        }

        #endregion
    }
}
