/*
 * Defines a report map feature built on SwdFeature, with typed columns bound to rep_ fields plus
 * the unit name from ou_name. Two internal columns carry the unit number and the report number.
 * After the base has read a row, LoadData joins those two into the displayed NUMER value.
 * FillColumns appends all thirteen columns after the base ones, including the internal ones.
 */
using Obvetor.DBAccess.Facade;
using Obvetor.MapaSTv3.Core.Features.Columns;
using Obvetor.ObraTix.Model.Entities.EWID;
using System.Collections.Generic;
using System.Data;

namespace Obvetor.MapaSTv3.Core.Features
{
    public class PspRepFeature : SwdFeature
    {
        /// <summary>
        /// These are internal helpers with position -1 and no header. They are still added in
        /// FillColumns, and their only use here is to feed GetNumberValue.
        /// </summary>
        private StringFeatureColumn ouNr = new StringFeatureColumn(-1, null, "rep_ou_nr") { IsInternal = true };
        private StringFeatureColumn repNr = new StringFeatureColumn(-1, null, "rep_nr") { IsInternal = true };
        /// <summary>
        /// This column has no source field, so its value is set only by LoadData.
        /// </summary>
        private StringFeatureColumn numberFull = new StringFeatureColumn(4, "NUMER", null);
        private EnumFeatureColumn<MeldunekKind> kind = new EnumFeatureColumn<MeldunekKind>(5, "RODZAJ", "rep_kind");
        private StringFeatureColumn locality = new StringFeatureColumn(6, "MIEJSCE", "rep_locality");
        private StringFeatureColumn street = new StringFeatureColumn(7, "ULICA", "rep_street");
        private StringFeatureColumn buildingNumber = new StringFeatureColumn(8, "DOM", "rep_building_number");
        private StringFeatureColumn apartmentNumber = new StringFeatureColumn(9, "LOKAL", "rep_apartment_numer");
        private StringFeatureColumn objectName = new StringFeatureColumn(10, "OBIEKT", "rep_object_name");
        private StringFeatureColumn owner = new StringFeatureColumn(11, "WLASCICIEL", "rep_owner");
        private StringFeatureColumn reasonDescr = new StringFeatureColumn(12, "OPIS_PRZ", "rep_reason_description");
        private DateTimeFeatureColumn time = new DateTimeFeatureColumn(13, "CZAS", "rep_time");
        /// <summary>
        /// This reads ou_name, the same field that the unit feature's NAZWA column uses.
        /// </summary>
        private StringFeatureColumn ouName = new StringFeatureColumn(14, "NAZWA_JRG", "ou_name");

        public PspRepFeature()
        {
            Id.Set("rep_id");
            Longitude.Set("rep_longitude");
            Latitude.Set("rep_latitude");
        }

        public StringFeatureColumn OuNr => ouNr;
        public StringFeatureColumn OuName => ouName;
        public StringFeatureColumn RepNr => repNr;
        public StringFeatureColumn NumberFull => numberFull;
        public EnumFeatureColumn<MeldunekKind> Kind => kind;
        public StringFeatureColumn Locality => locality;
        public StringFeatureColumn Street => street;
        public StringFeatureColumn BuildingNumber => buildingNumber;
        public StringFeatureColumn ApartmentNumber => apartmentNumber;
        public StringFeatureColumn ObjectName => objectName;
        public StringFeatureColumn Owner => owner;
        public StringFeatureColumn ReasonDescr => reasonDescr;
        public DateTimeFeatureColumn Time => time;

        public override void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
        {
            base.LoadData(dbAccess, dbReader);

            // This runs after base.LoadData so that GetNumberValue sees the current row's ouNr and
            // repNr values.
            numberFull.Value = GetNumberValue();
        }

        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            base.FillColumns(swdColumns);

            swdColumns.AddRange(new ISwdFeatureColumn[] { ouNr, repNr, numberFull, kind, locality, street, buildingNumber, apartmentNumber, objectName, owner, reasonDescr, time, ouName });
        }

        /// <summary>
        /// Joins the unit number and the report number, left-padded with zeros to four characters.
        /// For example, ouNr "12" and repNr "7" give "12 - 0007". PadLeft never truncates, so a
        /// report number of four or more characters is kept whole.
        /// </summary>
        private string GetNumberValue()
        {
            return string.Format("{0} - {1}", ouNr.Value, repNr.Value.PadLeft(4, '0'));
        }
    }
}
