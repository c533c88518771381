/*
 * Persistent row in SWD_BSIS_OU_CREWS describing one crew position of an organization unit: a
 * function dictionary id, a local function name, an optional BSISPerson link, three Include flags
 * and InUse. Scalar setters report old and new values through SetChanged. The person is loaded
 * lazily from BsisId and cached, and InternalClone deep-copies it only when it is already loaded.
 * ShowOrder and FunctionFullName derive display data from the function dictionary.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	[Serializable]
	public class BSISOrganizationUnitCrew : StandardPersistentEntity
	{
		#region Pola

		private long ouId; 

		private int displayOrder; 
		private long? functionId; 
		private string localFunctionName; 
		private long? bsisId; 
		private BSISPerson bsisPerson; 
		private bool includeInBsis; 
		private bool includeInEwid; 
		private bool includeInFireForce;
		
		#endregion

		#region Accessors

		public long OuId
		{
			set { SetChanged(ouId, value); ouId = value; }
			get { return ouId; }
		}
		
		public OrganizationUnit OU
		{
			get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
		}

		
		public int DisplayOrder
		{
			set { SetChanged(displayOrder, value); displayOrder = value; }
			get { return displayOrder; }
		}
		
		public long? FunctionId
		{
			set { SetChanged(functionId, value); functionId = value; }
			get { return functionId; }
		}
		
		public PersonFunctionDictionaryValue Function
		{
			get
			{
				if (functionId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById<PersonFunctionDictionaryValue>(functionId.Value);

				return null;
			}
		}

		public string LocalFunctionName
		{
			get
			{
				// The stored name is returned only when the unit resolves and its DBProd matches
				// DataFramework.DBProd; otherwise the result is empty, though the field keeps its
				// value.
				if (this.OU != null && OU.DBProd == DataFramework.DBProd)
					return localFunctionName;

				return string.Empty;
			}
			set { SetChanged(localFunctionName, value); localFunctionName = value; }
		}

		public string FunctionFullName
		{
			get
			{
				string result = string.Empty;

				if (Function != null)
					result += Function.Name;

				// Uses the field rather than the LocalFunctionName getter, so the DBProd check
				// does not apply. Example: function name F with local name L gives "F (L)"; no
				// function gives "L"; neither gives an empty string.
				if (!string.IsNullOrEmpty(localFunctionName))
				{
					if (string.IsNullOrEmpty(result))
						result += localFunctionName;
					else
						result += " (" + localFunctionName + ")";
				}

				return result;
			}
		}

		public long? BsisId
		{
			set 
			{
				SetChanged(bsisId, value);
				bsisId = value;
			}
			get
			{
				return bsisId;
			}
		}
		
		public BSISPerson BsisPerson
		{
			get
			{
				// A null BsisId drops the cache. Otherwise a new BSISPerson is read whenever
				// nothing is cached or the cached Id differs from BsisId. If Read fails, the cache
				// stays null and the next access tries the read again.
				if(bsisId == null)
					bsisPerson = null;
				else if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisId.Value)))
				{
					bsisPerson = new BSISPerson();
					bsisPerson.Id = bsisId.Value;
					if(!bsisPerson.Read())
						bsisPerson = null;
				}
				return bsisPerson;
			}
			set
			{
				// Only a person whose Id equals BsisId is accepted, and while BsisId is null any
				// non-null value is rejected. The setter fills only the cache and does not call
				// SetChanged.
				if (value != null && value.Id != bsisId)
					throw new ArgumentException("Ustawiany obiekt BsisPerson ma inny Id niż zapisany!", "BsisPerson");

				bsisPerson = value;
			}
		}
		
		public bool IncludeInBsis
		{
			set { SetChanged(includeInBsis, value); includeInBsis = value; }
			get { return includeInBsis; }
		}
		
		public bool IncludeInEwid
		{
			set { SetChanged(includeInEwid, value); includeInEwid = value; }
			get { return includeInEwid; }
		}
		
		public bool IncludeInFireForce
		{
			set { SetChanged(includeInFireForce, value); includeInFireForce = value; }
			get { return includeInFireForce; }
		}
		
		private bool inUse = true;
		public bool InUse
		{
			set { SetChanged(inUse, value); inUse = value; }
			get { return inUse; }
		}
		public int ShowOrder
		{
			get
			{
				if (Function != null)
					return Function.DisplayOrder;

				// Entries without a function get int.MaxValue, so they come after all others in an
				// ascending sort.
				return int.MaxValue;
			}
		}
		

		#endregion

		#region Funkcje publiczne

		public bool IsBsisPersonSet()
		{
			// Reads the field, so it never triggers the database read that the getter would.
			return bsisPerson != null;
		}
		
		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_OU_CREWS";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{			
			BSISOrganizationUnitCrew result = new  BSISOrganizationUnitCrew();
			CloneEntity(result, readOnly);
			result.ouId = ouId; 
			result.displayOrder = displayOrder; 
			result.functionId = functionId; 
			result.localFunctionName = localFunctionName; 
			result.bsisId = bsisId; 
			// Only an already loaded person is copied, read-only or editable to match the clone;
			// otherwise the copy loads it lazily from bsisId.
			if (IsBsisPersonSet())
			{
				if (readOnly)
					result.bsisPerson = (BSISPerson)(bsisPerson.CloneReadOnly());
				else
					result.bsisPerson = (BSISPerson)(bsisPerson.Clone());
			}
			result.includeInBsis = includeInBsis; 
			result.includeInEwid = includeInEwid; 
			result.includeInFireForce = includeInFireForce; 
			result.inUse = inUse; 
			return result;
		}

	}
}
