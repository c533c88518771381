/*
 * Holds one dispatch request raised within an incident. It records the incident, the message, the
 * requesting OU and what is dispatched: a BSIS element, a SIS catalogue value or an OO/GS item
 * with an optional reserve. The scalar ids are the stored state. The Incident, Bsis and Reserve
 * properties load and cache their objects from those ids on demand, and their setters accept only
 * an object whose Id equals the stored id, so set the id before the object. The OU and CatSS
 * lookups run on every read and are never cached. Cloning copies the ids and clones only related
 * objects that are already loaded.
 */
#region

using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.OU;

using Obvetor.ObraTix.Model.Entities.BSIS;


using Obvetor.ObraTix.Model.Facade;

#endregion

namespace Obvetor.ObraTix.Model.Entities.Incidents
{
    public class DispatchRequest : IReadOnlyCloneable, ICloneable
    {
        // Nazwa elementu, którym się dysponuje / dla którego przygotowywana jest dyspozycja
        private string name;

        /// <summary>
        /// The getter decorates the stored name according to the request kind, while the setter
        /// stores it raw, so the value read back is not the value written. For a CatSS request
        /// named "X" the getter returns the catalogue prefix followed by "X". For a BSIS request an
        /// empty or null name returns a fixed error text instead. Clones copy the raw field, not
        /// the decorated text.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.requestKind == DispatchRequestKind.BsisRequest)
                {
                    if (string.IsNullOrEmpty(this.name))
                    {
                        return "BŁĄD - nie można wczytać elementu BSIS";
                    }
                    else
                    {
                        return this.name;
                    }
                }
                else if (this.requestKind == DispatchRequestKind.CatSSRequest)
                {
                    return "Żądanie dyspozycji wartości katalogu SIS: " + this.name;
                }
                else
                {
                    return "Żądanie dyspozycji OO/GS: " + this.name;
                }
            }

            set { this.name = value; }
        }

        // Nazwa rezerwy KBW
        private string reserveName;

        public string ReserveName
        {
            get { return this.reserveName; }

            set { this.reserveName = value; }
        }

        private DispatchRequestKind requestKind;

        public DispatchRequestKind RequestKind
        {
            get { return this.requestKind; }
            set { this.requestKind = value; }
        }


        private long incidentId;

        // Zdarzenie, którego dotyczy dyspozycja służb
        public long IncidentId
        {
            get { return this.incidentId; }
            set { this.incidentId = value; }
        }


        private Incident incident;

        public Incident Incident
        {
            get
            {
				// Reloads whenever nothing is cached or the cached incident's Id no longer matches
				// incidentId, so changing IncidentId makes the next read fetch the new incident. A
				// failed Read caches null, and the next read tries again.
				if ((this.incident == null) || ((this.incident != null) && (!this.incident.Id.Equals(this.incidentId))))
                {
					this.incident = new Incident();
					this.incident.Id = this.incidentId;	
					
					if (!this.incident.Read())
                    {
						this.incident = null;
					}
				}

				return this.incident;
            }

            set
            {
				// Null is accepted and clears the cache. A non-null incident must carry the same
				// Id as IncidentId, so assign IncidentId first.
				if (value != null && value.Id != this.incidentId)
                {
					throw new System.ArgumentException("Ustawiany obiekt Incident ma inny Id niż zapisany!", "Incident");
				}
				
				this.incident = value;
            }
        }

        private long? bsisId;

        // Id elementu BSIS, którym się dysponuje (jeśli dotyczy)
        public long? BsisId
        {
            get { return this.bsisId; }
            set { this.bsisId = value; }
        }


        private BSISElement bsis;


        public BSISElement Bsis
        {
            get
            {
                // With no BsisId the cache is dropped and null is returned, even if an element was
                // assigned earlier.
                if (!this.bsisId.HasValue)
                {
                    this.bsis = null;
                }
                else if ((this.bsis == null) || ((this.bsis != null) && (!this.bsis.Id.Equals(this.bsisId.Value))))
                {
                    // BsisKind is passed to the factory only at load time. Changing BsisKind later
                    // does not reload an element whose Id still matches, so set the kind before
                    // the first read.
                    this.bsis = BSISElement.CreateAndReadBSISElement(this.bsisId.Value, this.bsisKind);
                }

                return this.bsis;
            }

            set
            {
				// The comparison is lifted to long?, so while BsisId is null any non-null element
				// throws. For example, with BsisId null and value.Id 5, the test 5 != null is
				// true.
				if ((value != null) && (value.Id != this.bsisId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Bsis ma inny Id niż zapisany!", "Bsis");
				}
				
				this.bsis = value;
            }
        }


        private BSISElementKind bsisKind;

        public BSISElementKind BsisKind
        {
            get { return this.bsisKind; }
            set { this.bsisKind = value; }
        }

        private string bsisCryptonym;

        public string BsisCryptonym
        {
            get { return this.bsisCryptonym; }
            set { this.bsisCryptonym = value; }
        }

        // Id OU według którego (przynajmniej bieżącego stanu) składowana dostępna będzie w tym rozwiązaniu ewidencja elementu BSIS, jeśli dotyczy
        private long? bsisUserOuId;

        public long? BsisUserOuId
        {
            get { return this.bsisUserOuId; }
            set { this.bsisUserOuId = value; }
        }


        /// <summary>
        /// Resolved through the OU dictionary on each read and not cached; null when no OU id is
        /// stored.
        /// </summary>
        public OrganizationUnit BsisUserOU
        {
            get
            {
                if (this.bsisUserOuId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.bsisUserOuId.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        private long? bsisTmpUserOuId;
        
        public long? BsisTmpUserOuId
        {
            get { return bsisTmpUserOuId; }
            set { bsisTmpUserOuId = value; }
        }


        /// <summary>
        /// Same lookup as BsisUserOU, but for the temporary OU id.
        /// </summary>
        public OrganizationUnit BsisTmpUserOU
        {
            get
            {
                if (this.bsisTmpUserOuId.HasValue)
                {
                    return DataFramework.OUDictionaryFramework.GetOUById(this.bsisTmpUserOuId.Value);
                }
                else
                {
                    return null;
                }
            }
        }
        private long? catSSId;

        // Id wartości katalogu SIS, którą się rozporządza
        public long? CatSSId
        {
            get { return this.catSSId; }
            set { this.catSSId = value; }
        }

        /// <summary>
        /// Fetched by id from the generic dictionary on every read and typed as a SIS catalogue
        /// value; null without CatSSId.
        /// </summary>
        public BSISCatSSDictionaryValue CatSS
        {
            get
            {
                if (this.catSSId.HasValue)
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(this.catSSId.Value);
                }
                else
                {
                    return null;
                }
            }
        }


        private long? reserveId;


        // Id wykorzystywanej rezerwy KBW, jeśli dotyczy
        public long? ReserveId
        {
            get { return this.reserveId; }
            set { this.reserveId = value; }
        }


        private Reserve reserve;

        public Reserve Reserve
        {
            get
            {
				// Same lazy load as Incident, except that a null ReserveId drops any cached
				// reserve and returns null.
				if (!this.reserveId.HasValue)
                {
					this.reserve = null;
				}
				else if ((this.reserve == null) || ((this.reserve != null) && (!this.reserve.Id.Equals(this.reserveId.Value))))
                {
					this.reserve = new Reserve();
					this.reserve.Id = this.reserveId.Value;	
					
					if (!this.reserve.Read())
                    {
						this.reserve = null;
					}
				}

				return this.reserve;
            }

            set
            {
				// Same rule as Bsis: while ReserveId is null, only null may be assigned.
				if ((value != null) && (value.Id != this.reserveId))
                {
					throw new System.ArgumentException("Ustawiany obiekt Reserve ma inny Id niż zapisany!", "Reserve");
				}
				
				this.reserve = value;
            }
        }


        private long ouId;

        // OU wystosowująca żądanie
        public long OuId
        {
            get { return this.ouId; }
            set { this.ouId = value; }
        }


        /// <summary>
        /// There is no null check because OuId is non-nullable. Every read goes to the OU
        /// dictionary with whatever OuId holds, which is 0 if it was never set.
        /// </summary>
        public OrganizationUnit OU
        {
            get { return DataFramework.OUDictionaryFramework.GetOUById(this.ouId); }
        }

        private long messageId;

        // Id komunikatu, w ramach którego wystosowano żądanie
        public long MessageId
        {
            get { return this.messageId; }
            set { this.messageId = value; }
        }


        // Zaznacza żądanie jako "wykonane" (używane tylko dla zapytań do katalogu SIS)
        public void SetRequestHandled()
        {
            // Only SIS catalogue requests are marked handled; other kinds return without effect.
            // The call goes through the Incident getter, which may first load the incident from
            // IncidentId, so IncidentId must point to a readable incident.
            if (this.RequestKind == DispatchRequestKind.CatSSRequest)
            {
                this.Incident.SetDispatchRequestHandled(this);
            }
        }


        // Wybrane skróty

        public bool IsIncidentSet()
        {
            // These checks look only at the cache and never trigger a load, which lets cloning
            // tell loaded references from unloaded ones.
            return this.incident != null;
        }

        public bool IsBsisSet()
        {
            return this.bsis != null;
        }

        public bool IsReserveSet()
        {
            return this.reserve != null;
        }



        public object Clone()
        {
            return this.InternalClone(false);
        }

        public object CloneReadOnly()
        {
            return this.InternalClone(true);
        }

        
        /// <summary>
        /// Copies the backing fields rather than the properties, so no lazy load runs and Name is
        /// copied undecorated. Related objects are cloned only when already cached, using
        /// CloneReadOnly when readOnly is true. Uncached ones stay null in the copy and load from
        /// its ids on first read.
        /// </summary>
        private object InternalClone(bool readOnly)
        {
            DispatchRequest clonedObject = new DispatchRequest();
            
            clonedObject.name = this.name;
            
            clonedObject.reserveName = this.reserveName;
            
            clonedObject.requestKind = this.requestKind;
            
            clonedObject.incidentId = this.incidentId;
            
			if (this.IsIncidentSet() == true)
			{
    			if (readOnly == true)
    			{
    				clonedObject.incident = (Incident)this.incident.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.incident = (Incident)this.incident.Clone();
	    		}
			}
            
            clonedObject.bsisId = this.bsisId;
            
			if (this.IsBsisSet() == true)
			{
    			if (readOnly == true)
    			{
    				clonedObject.bsis = (BSISElement)this.bsis.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.bsis = (BSISElement)this.bsis.Clone();
	    		}
			}
            
            clonedObject.bsisKind = this.bsisKind;
             
            clonedObject.bsisCryptonym = this.bsisCryptonym;
             
            clonedObject.bsisUserOuId = this.bsisUserOuId;
             
            clonedObject.bsisTmpUserOuId = this.bsisTmpUserOuId;
             
            clonedObject.catSSId = this.catSSId;
             
            clonedObject.reserveId = this.reserveId;
            
			if (this.IsReserveSet() == true)
			{
    			if (readOnly == true)
    			{
    				clonedObject.reserve = (Reserve)this.reserve.CloneReadOnly();
    			}
    			else
    			{
	    			clonedObject.reserve = (Reserve)this.reserve.Clone();
	    		}
			}
            
            clonedObject.ouId = this.ouId;
            
            clonedObject.messageId = this.messageId;

            
            return clonedObject;

        }

    }
    
}
