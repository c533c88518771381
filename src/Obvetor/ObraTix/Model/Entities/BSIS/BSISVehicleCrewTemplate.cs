/*
 * Holds one crew template entry for a vehicle: a vehicle id, four nullable person ids labelled D4,
 * C3, B2 and A1, and a function id. Each person and the vehicle are stored as an id plus a lazily
 * loaded cached object. A getter reads the object from the database when the cache is empty or
 * holds a different id. An object setter only accepts an object whose id matches the stored one.
 * Cloning copies the ids and clones only the objects already cached. The function is looked up in
 * a dictionary on each access, and FunctionFullName and ShowOrder are derived from it.
 */
using System;
using Obvetor.ObraTix.Model.Abstract;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Szablony obsad pojazdów w miejscu postoju. 
    /// </summary>
    public class BSISVehicleCrewTemplate: StandardPersistentEntity {
        public override string GetDBTableName() {
            // Table name the persistence base class uses when reading and writing this entity.
            return "SWD_BSIS_EQ_CREW_TEMPLATE";
        }
        
		/// <summary>
		/// CloneEntity copies the base entity state before the fields here are copied. Cached
		/// objects are cloned only when already loaded, so cloning never causes a database read.
		/// The readOnly flag picks CloneReadOnly or Clone, so nested objects get the same mode as
		/// the copy.
		/// </summary>
		protected override object InternalClone(bool readOnly) {
            BSISVehicleCrewTemplate c = new BSISVehicleCrewTemplate();
            CloneEntity(c, readOnly);
            
            // The id is copied before its cached object, and both carry the same id. The clone's
            // getter therefore finds a matching cache and does not reload.
            c.d4BsisPersonId = this.d4BsisPersonId;
            // The Is...Set checks read the field, not the property, so this test does not trigger
            // a load.
            if(IsD4BsisPersonSet()) {
                if(readOnly) {
                    c.d4BsisPerson = (BSISPerson) this.d4BsisPerson.CloneReadOnly();
                } else {
                    c.d4BsisPerson = (BSISPerson) this.d4BsisPerson.Clone();
                }
            }
            c.c3BsisPersonId = this.c3BsisPersonId;
            if(IsC3BsisPersonSet()) {
                if(readOnly) {
                    c.c3BsisPerson = (BSISPerson) this.c3BsisPerson.CloneReadOnly();
                } else {
                    c.c3BsisPerson = (BSISPerson) this.c3BsisPerson.Clone();
                }
            }
            c.b2BsisPersonId = this.b2BsisPersonId;
            if(IsB2BsisPersonSet()) {
                if(readOnly) {
                    c.b2BsisPerson = (BSISPerson) this.b2BsisPerson.CloneReadOnly();
                } else {
                    c.b2BsisPerson = (BSISPerson) this.b2BsisPerson.Clone();
                }
            }
            c.a1BsisPersonId = this.a1BsisPersonId;
            if(IsA1BsisPersonSet()) {
                if(readOnly) {
                    c.a1BsisPerson = (BSISPerson) this.a1BsisPerson.CloneReadOnly();
                } else {
                    c.a1BsisPerson = (BSISPerson) this.a1BsisPerson.Clone();
                }
            }
            c.functionId = this.functionId;
            c.bsisId = this.bsisId;
            if(IsBsisSet()) {
                if(readOnly) {
                    c.bsis = (BSISVehicle) this.bsis.CloneReadOnly();
                } else {
                    c.bsis = (BSISVehicle) this.bsis.Clone();
                }
            }
            return c;
        }
		
        /// <summary>
        /// Identyfikator strażaka D4. 
        /// </summary>
        private Nullable<long> d4BsisPersonId;

        /// <summary>
        /// Identyfikator strażaka D4. 
        /// </summary>
        public Nullable<long> D4BsisPersonId {
            get { return d4BsisPersonId; }
            set {
                // Changing the id does not clear the cached person. The next D4BsisPerson get sees
                // that the ids differ and reloads.
                SetChanged(d4BsisPersonId, value);
                this.d4BsisPersonId = value;
            }
        }

        private BSISPerson d4BsisPerson;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISPerson D4BsisPerson {
            get {
                // With no id the cache is cleared and null is returned, even if a person was
                // cached or assigned earlier.
                if (!d4BsisPersonId.HasValue) {
					d4BsisPerson = null;
				} else if (d4BsisPerson == null || (d4BsisPerson != null && !d4BsisPerson.Id.Equals(d4BsisPersonId.Value))) {
                    d4BsisPerson = new BSISPerson();
                    d4BsisPerson.Id = d4BsisPersonId.Value;
                    // A failed read leaves the cache null. Nothing records the failure, so every
                    // later get tries the read again.
                    if (!d4BsisPerson.Read()) {
                        d4BsisPerson = null;
                    }
                }
                return d4BsisPerson;
            }
            set {
                // Rejects a non-null object when no id is stored or the ids differ, so the id
                // property must be set first. Assigning null is always allowed and only empties
                // the cache, and the next get may read the person again.
                if (value != null && (!d4BsisPersonId.HasValue || value.Id != d4BsisPersonId.Value)) {
                    throw new ArgumentException("Ustawiany obiekt D4BsisPerson ma inny Id niż zapisany!", "D4BsisPerson");
                }
                this.d4BsisPerson = value;
            }

        }
		
        
		
        /// <summary>
        /// Identyfikator strażaka C3. 
        /// </summary>
        private Nullable<long> c3BsisPersonId;

        /// <summary>
        /// Identyfikator strażaka C3. 
        /// </summary>
        public Nullable<long> C3BsisPersonId {
            // C3 uses the same id-plus-cache pattern as D4: changing the id leaves the cache to be
            // refreshed by the getter.
            get { return c3BsisPersonId; }
            set {
                SetChanged(c3BsisPersonId, value);
                this.c3BsisPersonId = value;
            }
        }

        private BSISPerson c3BsisPerson;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISPerson C3BsisPerson {
            get {
                // Same lookup as D4: no id clears the cache, a stale or empty cache triggers a
                // read, and a failed read returns null.
                if (!c3BsisPersonId.HasValue) {
					c3BsisPerson = null;
				} else if (c3BsisPerson == null || (c3BsisPerson != null && !c3BsisPerson.Id.Equals(c3BsisPersonId.Value))) {
                    c3BsisPerson = new BSISPerson();
                    c3BsisPerson.Id = c3BsisPersonId.Value;
                    if (!c3BsisPerson.Read()) {
                        c3BsisPerson = null;
                    }
                }
                return c3BsisPerson;
            }
            set {
                // Same rule as D4: a non-null object needs a stored id equal to its own.
                if (value != null && (!c3BsisPersonId.HasValue || value.Id != c3BsisPersonId.Value)) {
                    throw new ArgumentException("Ustawiany obiekt C3BsisPerson ma inny Id niż zapisany!", "C3BsisPerson");
                }
                this.c3BsisPerson = value;
            }

        }
		
        
		
        /// <summary>
        /// Identyfikator strażaka B2. 
        /// </summary>
        private Nullable<long> b2BsisPersonId;

        /// <summary>
        /// Identyfikator strażaka B2. 
        /// </summary>
        public Nullable<long> B2BsisPersonId {
            // B2 follows the same id-plus-cache pattern as D4 and C3.
            get { return b2BsisPersonId; }
            set {
                SetChanged(b2BsisPersonId, value);
                this.b2BsisPersonId = value;
            }
        }

        private BSISPerson b2BsisPerson;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISPerson B2BsisPerson {
            get {
                // Same lazy read as D4; a missing id always yields null.
                if (!b2BsisPersonId.HasValue) {
					b2BsisPerson = null;
				} else if (b2BsisPerson == null || (b2BsisPerson != null && !b2BsisPerson.Id.Equals(b2BsisPersonId.Value))) {
                    b2BsisPerson = new BSISPerson();
                    b2BsisPerson.Id = b2BsisPersonId.Value;
                    if (!b2BsisPerson.Read()) {
                        b2BsisPerson = null;
                    }
                }
                return b2BsisPerson;
            }
            set {
                // Same id check as D4: set B2BsisPersonId before assigning the object.
                if (value != null && (!b2BsisPersonId.HasValue || value.Id != b2BsisPersonId.Value)) {
                    throw new ArgumentException("Ustawiany obiekt B2BsisPerson ma inny Id niż zapisany!", "B2BsisPerson");
                }
                this.b2BsisPerson = value;
            }

        }
		
        
		
        /// <summary>
        /// Identyfikator dowódcy. 
        /// </summary>
        private Nullable<long> a1BsisPersonId;

        /// <summary>
        /// Identyfikator dowódcy. 
        /// </summary>
        public Nullable<long> A1BsisPersonId {
            // A1 follows the same id-plus-cache pattern as the other three persons.
            get { return a1BsisPersonId; }
            set {
                SetChanged(a1BsisPersonId, value);
                this.a1BsisPersonId = value;
            }
        }

        private BSISPerson a1BsisPerson;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISPerson A1BsisPerson {
            get {
                // Same lazy read as D4; a failed read returns null and is retried on the next get.
                if (!a1BsisPersonId.HasValue) {
					a1BsisPerson = null;
				} else if (a1BsisPerson == null || (a1BsisPerson != null && !a1BsisPerson.Id.Equals(a1BsisPersonId.Value))) {
                    a1BsisPerson = new BSISPerson();
                    a1BsisPerson.Id = a1BsisPersonId.Value;
                    if (!a1BsisPerson.Read()) {
                        a1BsisPerson = null;
                    }
                }
                return a1BsisPerson;
            }
            set {
                // Same id check as D4: set A1BsisPersonId before assigning the object.
                if (value != null && (!a1BsisPersonId.HasValue || value.Id != a1BsisPersonId.Value)) {
                    throw new ArgumentException("Ustawiany obiekt A1BsisPerson ma inny Id niż zapisany!", "A1BsisPerson");
                }
                this.a1BsisPerson = value;
            }

        }
		
        
		
        /// <summary>
        /// Identyfikator funkcji strażaka. 
        /// </summary>
        private long functionId;

        /// <summary>
        /// Identyfikator funkcji strażaka. 
        /// </summary>
        public long FunctionId {
            get { return functionId; }
            set {
                SetChanged(functionId, value);
                this.functionId = value;
            }
        }
		
        /// <summary>
        /// Właściwość przechowuje wskazaną wartość. 
        /// </summary>
        public Entities.Dictionaries.SimplePersonFunctionDictionaryValue Function {
            get {
                // Nothing is cached here, so each access does a fresh dictionary lookup by
                // functionId.
                return GenericDictionaryFramework.GetValueById<Entities.Dictionaries.SimplePersonFunctionDictionaryValue>(functionId);
            }
        }
		
        /// <summary>
        /// Identyfikator pojazdu. 
        /// </summary>
        private long bsisId;

        /// <summary>
        /// Identyfikator pojazdu. 
        /// </summary>
        public long BsisId {
            get { return bsisId; }
            set {
                SetChanged(bsisId, value);
                this.bsisId = value;
            }
        }

        private BSISVehicle bsis;
        /// <summary>
        /// Właściwość przechowuje wskazany element.
        /// </summary>
        public BSISVehicle Bsis {
            get {
                // bsisId is not nullable, so unlike the person getters there is no early null
                // return. A read is attempted for any id, including the default zero.
                if(bsis == null || (bsis != null && !bsis.Id.Equals(bsisId))) {
                    bsis = new BSISVehicle();
                    bsis.Id = bsisId;
                    // A failed read leaves the cache null, so later gets try again.
                    if(!bsis.Read()) {
                        bsis = null;
                    }
                }
                return bsis;
            }
            set {
                // Null is accepted and empties the cache; a non-null vehicle must carry the
                // current bsisId.
                if(value != null && value.Id != bsisId) {
                    throw new ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
                }
                this.bsis = value;
            }
        }
        
        /// <summary>
        /// Właściwość przechowuje pełną nazwę funkcji pracownika. 
        /// </summary>
        public string FunctionFullName {
            get {
                // Returns an empty string when no function is found. Function is evaluated twice
                // here, which means two dictionary lookups.
                string s = String.Empty;
                if (Function != null) {
                    s += Function.Name;
                }
                return s;
            }
        }
        
        /// <summary>
        /// Właściwość przechowuje kolejność prezentacji wynikającą z funkcji.
        /// </summary>
        public int ShowOrder {
            get {
                if (Function != null)
                {
                    return Function.DisplayOrder;
                }
                // Entries without a function get int.MaxValue, so an ascending sort on ShowOrder
                // puts them after every entry with a function.
                return int.MaxValue;
            }
        }
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość D4BsisPerson.
        /// </summary>
        public bool IsD4BsisPersonSet() {
            // True only after the getter has loaded a person or the setter assigned one. It says
            // nothing about whether an id is stored.
            return d4BsisPerson != null;
        }
		
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość C3BsisPerson.
        /// </summary>
        public bool IsC3BsisPersonSet() {
            return c3BsisPerson != null;
        }
		
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość B2BsisPerson.
        /// </summary>
        public bool IsB2BsisPersonSet() {
            return b2BsisPerson != null;
        }
		
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość A1BsisPerson.
        /// </summary>
        public bool IsA1BsisPersonSet() {
            return a1BsisPerson != null;
        }
		
		/// <summary>
        /// Metoda zwraca, czy została ustawiona właściwość Bsis.
        /// </summary>
        public bool IsBsisSet() {
            return bsis != null;
        }
    }
}
