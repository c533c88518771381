/*
 * Persistent row in SWD_BSIS_OU_MANAGEMENTS linking an organization unit to a BSISPerson and a
 * person function dictionary value. BsisId is a plain long, so the person is always looked up when
 * none is cached. Function is resolved from the dictionary on every read. InternalClone copies the
 * ids and deep-copies the person only if it was already loaded.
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
	public class BSISOrganizationUnitManagement : StandardPersistentEntity
	{
		#region Pola

		private long ouId; 
		private long bsisId;
        private BSISPerson bsisPerson; 
		
		private long functionId; 
		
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

		
		public long BsisId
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
				// With no cache, or with a cached Id different from BsisId, a fresh BSISPerson is
				// read. A failed Read leaves null, and the read is retried on the next access.
				if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisId)))
				{
					bsisPerson = new BSISPerson();
					bsisPerson.Id = bsisId;
					if(!bsisPerson.Read())
						bsisPerson = null;
				}
				return bsisPerson;
			}
			set
			{
				// Rejects a person whose Id differs from BsisId. The setter fills only the cache
				// and does not mark the entity changed.
				if (value != null && value.Id != bsisId)
					throw new ArgumentException("Ustawiany obiekt BsisPerson ma inny Id niż zapisany!", "BsisPerson");

				bsisPerson = value;
			}
		
		}
		
		
		public long FunctionId
		{
			get { return functionId; }
			set
			{
				SetChanged(functionId, value);
				functionId = value;
			}
		}
		public int ShowOrder
		{
			get
			{
				if (Function != null)
					return Function.DisplayOrder;

				return int.MaxValue;
			}
		}
		public PersonFunctionDictionaryValue Function
		{
			// The untyped lookup is cast to PersonFunctionDictionaryValue; a null result stays
			// null, which makes ShowOrder return int.MaxValue.
			get { return (PersonFunctionDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(functionId); }
		}
		
		#endregion

		#region Funkcje publiczne

		public bool IsBsisPersonSet()
		{
			return bsisPerson != null;
		}
		
		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_OU_MANAGEMENTS";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{
			BSISOrganizationUnitManagement result = new BSISOrganizationUnitManagement();
			CloneEntity(result, readOnly);
			result.ouId = ouId;
			// The person itself follows only if cached, keeping read-only or editable in step with
			// the clone.
			result.bsisId = bsisId;
			if (IsBsisPersonSet())
			{
				if (readOnly)
					result.bsisPerson = (BSISPerson)(bsisPerson.CloneReadOnly());
				else
					result.bsisPerson = (BSISPerson)(bsisPerson.Clone());
			}
			result.functionId = functionId;
			return result;
		}

	}
}
