using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Dozwolone limity zatrudnienia w jednostkach podległych.
    /// </summary>
    public class BSISOrganizationUnitStaffLimits: StandardPersistentEntity {
        /// <summary>
        /// Table holding the per-unit staffing limits.
        /// </summary>
        public override string GetDBTableName() {
            return "SWD_BSIS_OU_STAFF_LIMITS";
        }
		
        /// <summary>
        /// Copies the base state, then each limit field. All of them are value types, so the copy
        /// is independent of the source.
        /// </summary>
        protected override object InternalClone(bool readOnly) {
            BSISOrganizationUnitStaffLimits c = new BSISOrganizationUnitStaffLimits();
            CloneEntity(c, readOnly);
            
            // The id is copied as a value. OU is resolved again on the copy.
            c.ouId = this.ouId;
            c.ff = this.ff;
            c.ffA1 = this.ffA1;
            c.ffB2 = this.ffB2;
            c.ffC3 = this.ffC3;
            c.ffD4 = this.ffD4;
            c.civ = this.civ;
            c.civA1 = this.civA1;
            c.civB2 = this.civB2;
            c.civC3 = this.civC3;
            c.civD4 = this.civD4;
            return c;
        }
		

        /// <summary>
        /// Key of the unit the limits apply to.
        /// </summary>
        private long ouId;
        /// <summary>
        /// Identyfikator OU dla którego dane są zdefiniowane.
        /// </summary>
        public long OuId {
            get { return ouId; }
            set {
                // The old value goes to SetChanged before the field is overwritten.
                SetChanged(ouId, value);
                this.ouId = value;
            }
        }

        /// <summary>
        /// Jednostka dla której dane są zdefiniowane.
        /// </summary>
        public Entities.OU.OrganizationUnit OU {
            get {
                // Not cached. Each read resolves the current OuId again.
                return OUDictionaryFramework.GetOUById(ouId);
            }
        }
		

        /// <summary>
        /// Position counts are ints with no validation. Nothing here checks that FfA1 + FfB2 + FfC3
        /// + FfD4 adds up to Ff.
        /// </summary>
        private int ff;
        /// <summary>
        /// Liczba etatów w dotychczasowej strukturze zatrudnienia.
        /// </summary>
        public int Ff {
            get { return ff; }
            set {
                SetChanged(ff, value);
                this.ff = value;
            }
        }
		
        private int ffA1;
        /// <summary>
        /// Liczba etatów A1 w dotychczasowej strukturze zatrudnienia.
        /// </summary>
        public int FfA1 {
            get { return ffA1; }
            set {
                SetChanged(ffA1, value);
                this.ffA1 = value;
            }
        }
		
        private int ffB2;
        /// <summary>
        /// Liczba etatów B2 w dotychczasowej strukturze zatrudnienia.
        /// </summary>
        public int FfB2 {
            get { return ffB2; }
            set {
                SetChanged(ffB2, value);
                this.ffB2 = value;
            }
        }
		
        private int ffC3;
        /// <summary>
        /// Liczba etatów C3 w dotychczasowej strukturze zatrudnienia.
        /// </summary>
        public int FfC3 {
            get { return ffC3; }
            set {
                SetChanged(ffC3, value);
                this.ffC3 = value;
            }
        }
		
        private int ffD4;
        /// <summary>
        /// Liczba etatów D4 w dotychczasowej strukturze zatrudnienia.
        /// </summary>
        public int FfD4 {
            get { return ffD4; }
            set {
                SetChanged(ffD4, value);
                this.ffD4 = value;
            }
        }
		
        /// <summary>
        /// Stored as a double. The comment states it is a percentage, and the setter neither clamps
        /// nor checks the range.
        /// </summary>
        private double civ;
        /// <summary>
        /// Stan struktury zatrudnienia (w %).
        /// </summary>
        public double Civ {
            get { return civ; }
            set {
                SetChanged(civ, value);
                this.civ = value;
            }
        }
		
        /// <summary>
        /// The per-category percentages are not checked against Civ or against each other.
        /// </summary>
        private double civA1;
        /// <summary>
        /// Stan struktury zatrudnienia (w %) dla etatów A1.
        /// </summary>
        public double CivA1 {
            get { return civA1; }
            set {
                SetChanged(civA1, value);
                this.civA1 = value;
            }
        }
		
        private double civB2;
        /// <summary>
        /// Stan struktury zatrudnienia (w %) dla etatów B2.
        /// </summary>
        public double CivB2 {
            get { return civB2; }
            set {
                SetChanged(civB2, value);
                this.civB2 = value;
            }
        }
		
        private double civC3;
        /// <summary>
        /// Stan struktury zatrudnienia (w %) dla etatów C3.
        /// </summary>
        public double CivC3 {
            get { return civC3; }
            set {
                SetChanged(civC3, value);
                this.civC3 = value;
            }
        }
		
        private double civD4;
        /// <summary>
        /// Stan struktury zatrudnienia (w %) dla etatów D4.
        /// </summary>
        public double CivD4 {
            get { return civD4; }
            set {
                SetChanged(civD4, value);
                this.civD4 = value;
            }
        }
    }
}
