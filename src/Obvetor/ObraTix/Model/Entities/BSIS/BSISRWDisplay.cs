using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Wyświetlanie pojazdów w historii interwencji.
    /// </summary>
    public class BSISRWDisplay: StandardPersistentEntity {
        /// <summary>
        /// Table holding the buffer and quick dispatch display flags per element.
        /// </summary>
        public override string GetDBTableName() {
            return "SWD_BSIS_RW_DISPLAY";
        }
		
        /// <summary>
        /// The element reference is copied only when it is already loaded. Otherwise the copy loads
        /// it on first read through Bsis.
        /// </summary>
        protected override object InternalClone(bool readOnly) {
            BSISRWDisplay c = new BSISRWDisplay();
            CloneEntity(c, readOnly);
            
            c.ouId = this.ouId;
            c.bsisId = this.bsisId;
            // CloneReadOnly or Clone is chosen so that the nested element matches the read-only
            // state of the copy.
            if(IsBsisSet()) {
                if(readOnly) {
                    c.bsis = (BSISElement) this.bsis.CloneReadOnly();
                } else {
                    c.bsis = (BSISElement) this.bsis.Clone();
                }
            }
            c.buffer = this.buffer;
            c.quickDispatch = this.quickDispatch;
            return c;
        }
		

        /// <summary>
        /// Taken from the logged-in user when the object is constructed. There is no setter, so
        /// only construction or cloning sets this value.
        /// </summary>
        private long ouId = DataFramework.LoggedUser.OUId;
        /// <summary>
        /// Właściwość przechowuje identyfikator OU dla którego dane są definiowane.
        /// </summary>
        public long OuId {
            get { return ouId; }
        }

        /// <summary>
        /// Jednostka dla której dane są zdefiniowane.
        /// </summary>
        public Entities.OU.OrganizationUnit OU {
            get {
                return OUDictionaryFramework.GetOUById(ouId);
            }
        }
		

        private long bsisId;
        /// <summary>
        /// Identyfikator element dla którego są zdefiniowane dane.
        /// </summary>
        public long BsisId {
            get { return bsisId; }
            set {
                SetChanged(bsisId, value);
                this.bsisId = value;
            }
        }
		
        private BSISElement bsis;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISElement Bsis {
            get {
                // The element is reloaded when none is loaded or when BsisId has changed since the
                // last load. A stale reference is therefore never returned after BsisId changes.
                if(bsis == null || (bsis != null && !bsis.Id.Equals(bsisId))) {
                    bsis = BSISElement.CreateAndReadBSISElement(bsisId);
                }
                return bsis;
            }
            set {
                // Only an element whose Id matches BsisId is accepted. Null is allowed and forces
                // a reload on the next read.
                if(value != null && value.Id != bsisId) {
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                }
                this.bsis = value;
            }
        }

        private bool buffer;
        /// <summary>
        /// Wyświetlanie w buforze.
        /// </summary>
        public bool Buffer {
            get { return buffer; }
            set {
                SetChanged(buffer, value);
                this.buffer = value;
            }
        }
		
        private bool quickDispatch;
        /// <summary>
        /// Wyświetlanie jako szybkie wysłanie.
        /// </summary>
        public bool QuickDispatch {
            get { return quickDispatch; }
            set {
                SetChanged(quickDispatch, value);
                this.quickDispatch = value;
            }
        }
		
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość Bsis.
        /// </summary>
        public bool IsBsisSet() {
            // Checks the cached reference only, without loading anything. It returns false until
            // Bsis has been read or set.
            return bsis != null;
        }
    }
}
