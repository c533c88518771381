using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Dozwolone limity zatrudnienia dla poziomu wojewódzkiego.
    /// </summary>
    public class BSISOrganizationUnitVoivodeshipLimits: StandardPersistentEntity {
        /// <summary>
        /// Table holding the limits for the regional level.
        /// </summary>
        public override string GetDBTableName() {
            return "SWD_BSIS_VOIVODESHIP_LIMITS";
        }
		
        /// <summary>
        /// Only three value fields need copying, so the copy shares nothing with the source.
        /// </summary>
        protected override object InternalClone(bool readOnly) {
            BSISOrganizationUnitVoivodeshipLimits c = new BSISOrganizationUnitVoivodeshipLimits();
            CloneEntity(c, readOnly);
            
            c.ouId = this.ouId;
            c.voivodeshipMinPersonnel = this.voivodeshipMinPersonnel;
            c.voivodeshipMaxPersonnel = this.voivodeshipMaxPersonnel;
            return c;
        }
		

        /// <summary>
        /// Key of the unit the regional limits belong to.
        /// </summary>
        private long ouId;
        /// <summary>
        /// Identyfikator OU dla którego dane są zdefiniowane.
        /// </summary>
        public long OuId {
            get { return ouId; }
            set {
                SetChanged(ouId, value);
                this.ouId = value;
            }
        }

        /// <summary>
        /// Jednostka dla której dane są zdefiniowane.
        /// </summary>
        public Entities.OU.OrganizationUnit OU {
            // Resolved on every read.
            get {
                return OUDictionaryFramework.GetOUById(ouId);
            }
        }
		

        /// <summary>
        /// Nothing enforces Min &lt;= Max. A row where Min is greater than Max is stored as given.
        /// </summary>
        private int voivodeshipMinPersonnel;
        /// <summary>
        /// Minimalna dozwolona liczba etatów na poziomie wojewódzkim.
        /// </summary>
        public int VoivodeshipMinPersonnel {
            get { return voivodeshipMinPersonnel; }
            set {
                SetChanged(voivodeshipMinPersonnel, value);
                this.voivodeshipMinPersonnel = value;
            }
        }
		
        /// <summary>
        /// The change is reported before the store, as with every other setter.
        /// </summary>
        private int voivodeshipMaxPersonnel;
        /// <summary>
        /// Maksymalna dozwolona liczba etatów na poziomie wojewódzkim.
        /// </summary>
        public int VoivodeshipMaxPersonnel {
            get { return voivodeshipMaxPersonnel; }
            set {
                SetChanged(voivodeshipMaxPersonnel, value);
                this.voivodeshipMaxPersonnel = value;
            }
        }
    }
}
