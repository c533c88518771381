/*
 * Holds one chemical record as a BSISElement with its own persisted attributes, stored in
 * SWD_BSIS_CHEMICALS. Each persisted setter passes the old and new value to SetChanged before
 * storing. VehicleAncestorName is a plain helper value that skips SetChanged. InternalClone builds
 * a copy by first passing a new instance to InternalCloneBSIS and then copying every field
 * directly.
 */
using System;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Klasa chemikaliów
    /// </summary>
    public class BSISChemicals : BSISElement
    {
        private string disposition; // Dyspozycja
        private double? density; // Gęstość [kg/m3]
        private DateTime? contractExpirationDate; // Termin ważności umowy
        private string deliveryContract; // Numer umowy zakupu
        private string transportMethod; // Sposób transportu
        private DateTime? expirationDate; // Data ważności w przypadku substancji psujących się 
        private short? productionYear; // Rok produkcji - dla wyposażenia
        /// <summary>
        /// Non-nullable, unlike the other measures here, so an unset quantity reads as 0 rather
        /// than null.
        /// </summary>
        private double quantity;

        /// <summary>
        /// Zmienna pomocnicza - poprzedni, aktualny pojazd
        /// </summary>
        private string vehicleAncestorName;
        /// <summary>
        /// Plain get/set with no SetChanged call, so changes to it are not reported the way the
        /// persisted properties are, yet InternalClone still copies it.
        /// </summary>
        public string VehicleAncestorName
        {
            get { return vehicleAncestorName; }
            set { vehicleAncestorName = value; }
        }

        public string Disposition
        {
            get { return disposition; }
            set
            {
                // SetChanged must run before the assignment because it receives the current field
                // as the old value; swapping the two lines would pass the new value twice.
                SetChanged(this.disposition, value);
                this.disposition = value;
            }
        }

        public double Quantity
        {
            get { return quantity; }
            set
            {
                SetChanged(this.quantity, value);
                this.quantity = value;
            }
        }

        public double? Density
        {
            get { return density; }
            set
            {
                SetChanged(this.density, value);
                this.density = value;
            }
        }


        public DateTime? ContractExpirationDate
        {
            get { return contractExpirationDate; }
            set
            {
                SetChanged(this.contractExpirationDate, value);
                this.contractExpirationDate = value;
            }
        }

        public string DeliveryContract
        {
            get { return deliveryContract; }
            set
            {
                SetChanged(this.deliveryContract, value);
                this.deliveryContract = value;
            }
        }

        public string TransportMethod
        {
            get { return transportMethod; }
            set
            {
                SetChanged(this.transportMethod, value);
                this.transportMethod = value;
            }
        }

        public DateTime? ExpirationDate
        {
            get { return expirationDate; }
            set
            {
                SetChanged(this.expirationDate, value);
                this.expirationDate = value;
            }
        }


        public Int16? ProductionYear
        {
            get { return productionYear; }
            set
            {
                SetChanged(this.productionYear, value);
                this.productionYear = value;
            }
        }



        /// <summary>
        /// Returns a fixed table name for this entity type, independent of instance state.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_CHEMICALS";
        }

        /// <summary>
        /// Fields are copied directly rather than through the setters, so the copy sees no
        /// SetChanged calls for them; readOnly is only passed on to InternalCloneBSIS here.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            BSISChemicals result = new BSISChemicals();

            // The base BSISElement state is filled in before the chemical-specific fields below
            // are copied.
            InternalCloneBSIS(result, readOnly);

            result.disposition = this.disposition;
            result.density = this.density;
            result.contractExpirationDate = this.contractExpirationDate;
            result.deliveryContract = this.deliveryContract;
            result.transportMethod = this.transportMethod;
            result.expirationDate = this.expirationDate;
            result.productionYear = this.productionYear;
            result.quantity = this.quantity;
            result.vehicleAncestorName = this.vehicleAncestorName;

            return result;
        }
    }


}
