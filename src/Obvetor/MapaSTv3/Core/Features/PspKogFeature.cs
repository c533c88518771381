/*
 * Describes one kind of map feature whose columns read kog_-prefixed fields, the same naming used
 * for its id and coordinates. LoadData first lets the base class fill the columns from a data
 * reader, then composes the NAZWA column from three internal columns that are read but never shown
 * under a header. FillColumns hands all ten columns, internal ones included, to the base list
 * after the base class has added its own, so nameFull's value depends on LoadData having run.
 */
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;
using Obvetor.MapaSTv3.Core.Features.Columns;

namespace Obvetor.MapaSTv3.Core.Features
{
    public class PspKogFeature : SwdFeature
    {
        StringFeatureColumn kind;
        StringFeatureColumn objectName;
        StringFeatureColumn buildingNumber;
        StringFeatureColumn apartmentNumber;
        StringFeatureColumn nameFull;
        StringFeatureColumn street;
        StringFeatureColumn locality;
        StringFeatureColumn commune;
        StringFeatureColumn district;
        StringFeatureColumn ouName;

        public PspKogFeature()
            : base()
        {
            this.kind = new StringFeatureColumn(4, "RODZAJ", "kog_type_name");
            // These three are built with -1 and no header and flagged IsInternal; they exist as
            // inputs to GetNameWithAddress.
            this.objectName = new StringFeatureColumn(-1, null, "kog_name") { IsInternal = true };
            this.buildingNumber = new StringFeatureColumn(-1, null, "kog_building_number") { IsInternal = true };
            this.apartmentNumber = new StringFeatureColumn(-1, null, "kog_apartment_number") { IsInternal = true };
            // Unlike the others this column gets no source field name, so its value comes only
            // from LoadData.
            this.nameFull = new StringFeatureColumn(5, "NAZWA", null);
            this.street = new StringFeatureColumn(6, "ULICA", "kog_street");
            this.locality = new StringFeatureColumn(7, "MIEJSCOWOSC", "kog_locality");
            this.commune = new StringFeatureColumn(8, "GMINA", "kog_commune");
            this.district = new StringFeatureColumn(9, "POWIAT", "kog_district");
            this.ouName = new StringFeatureColumn(10, "JEDNOSTKA", "kog_ou_name");

            // Id, Longitude and Latitude come from the base class; only their source field names
            // are set here.
            this.Id.Set("kog_id");
            this.Longitude.Set("kog_longitude");
            this.Latitude.Set("kog_latitude");
        }

        /// <summary>
        /// nameFull has no public property; it is reachable only through the list FillColumns
        /// builds.
        /// </summary>
        public StringFeatureColumn Kind { get { return this.kind; } }
        public StringFeatureColumn ObjectName { get { return this.objectName; } }
        public StringFeatureColumn BuildingNumber { get { return this.buildingNumber; } }
        public StringFeatureColumn ApartmentNumber { get { return this.apartmentNumber; } }
        public StringFeatureColumn Street { get { return this.street; } }
        public StringFeatureColumn Locality { get { return this.locality; } }
        public StringFeatureColumn Commune { get { return this.commune; } }
        public StringFeatureColumn District { get { return this.district; } }
        public StringFeatureColumn OuName { get { return this.ouName; } }

        public override void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
        {
            // The base load must run first, because GetNameWithAddress reads the values it loads.
            base.LoadData(dbAccess, dbReader);
            nameFull.Value = GetNameWithAddress();
        }

        /// <summary>
        /// With name "School", building "12" and apartment "3" the result is "School (12/3)"; with
        /// no name it is "12/3"; with no building it is just the name, or empty.
        /// </summary>
        private string GetNameWithAddress()
        {
            var result = string.Empty;

            if (!string.IsNullOrEmpty(objectName.Value))
                result = objectName.Value;

            // An apartment number is ignored unless a building number is present.
            if (!string.IsNullOrEmpty(buildingNumber.Value))
            {
                if (string.IsNullOrEmpty(result))
                {
                    result = buildingNumber.Value;
                    if (!string.IsNullOrEmpty(apartmentNumber.Value))
                        result += "/" + apartmentNumber.Value;
                }
                else
                {
                    result += " (";
                    result += buildingNumber.Value;

                    if (!string.IsNullOrEmpty(apartmentNumber.Value))
                        result += "/" + apartmentNumber.Value;

                    result += ")";
                }
            }

            return result;
        }

        protected override void FillColumns(List<ISwdFeatureColumn> swdColumns)
        {
            base.FillColumns(swdColumns);

            // Appended after the base columns in this fixed order.
            swdColumns.AddRange(new ISwdFeatureColumn[]{
                this.kind, this.objectName, this.buildingNumber, this.apartmentNumber,
                this.nameFull, this.street, 
                this.locality, this.commune, this.district, this.ouName
            });
        }
    }
}
