/*
 * Persistent row in SWD_BSIS_EQ_CREWS placing an optional BSISPerson in a function on a
 * BSISVehicle. The vehicle and the person are both loaded lazily by id and cached; the vehicle id
 * is a plain long, while the person and function ids are nullable. Setters report old and new
 * values through SetChanged. InternalClone deep-copies each cached object only when it was loaded.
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
	public class BSISVehicleCrew : StandardPersistentEntity
	{
		#region Pola

		private long bsisVehicleId; 
		private BSISVehicle bsisVehicle; 
		private long? functionId; 
		private long? bsisPersonId; 
		private BSISPerson bsisPerson;
		/// <summary>
		/// Starts as true for a newly constructed entry.
		/// </summary>
		private bool inUse = true;
		#endregion

		#region Accessors

		public long BsisVehicleId
		{
			set { SetChanged(bsisVehicleId, value); bsisVehicleId = value; }
			get { return bsisVehicleId; }
		}
		
		public BSISVehicle BsisVehicle
		{
			get
			{
				// Reads the vehicle when nothing is cached or the cached Id differs from
				// BsisVehicleId. A failed Read yields null and is retried on the next access.
				if (bsisVehicle == null || (bsisVehicle != null && ! bsisVehicle.Id.Equals(bsisVehicleId)))
				{
					bsisVehicle = new BSISVehicle();
					bsisVehicle.Id = bsisVehicleId;
					if (!bsisVehicle.Read())
						bsisVehicle = null;
				}
				return bsisVehicle;
			}
			set
			{
				// A vehicle with another Id is refused; the setter fills only the cache and does
				// not call SetChanged.
				if (value != null && value.Id != bsisVehicleId)
					throw new ArgumentException("Ustawiany obiekt BsisVehicle ma inny Id niż zapisany!", "BsisVehicle");

				bsisVehicle = value;
			}
		}
		
		public long? FunctionId
		{
			set { SetChanged(functionId, value); functionId = value; }
			get { return functionId; }
		}
		
		public SimplePersonFunctionDictionaryValue Function
		{
			get
			{
				if (functionId.HasValue)
					return DataFramework.GenericDictionaryFramework.GetValueById<SimplePersonFunctionDictionaryValue>(functionId.Value);

				return null;
			}
		}
		
		public long? BsisPersonId
		{
			set 
			{
				SetChanged(bsisPersonId, value);
				bsisPersonId = value;
			}
			get
			{
				return bsisPersonId;
			}
		}
		
		public BSISPerson BsisPerson
		{
			get
			{
				// A null BsisPersonId clears any cached person before the mismatch check, so the
				// getter returns null without reading.
				if (bsisPersonId == null)
				{
					bsisPerson = null;
				}
				else if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisPersonId.Value)))
				{
					bsisPerson = new BSISPerson();
					bsisPerson.Id = bsisPersonId.Value;
					if (!bsisPerson.Read())
						bsisPerson = null;
				}
				return bsisPerson;

			}
			set
			{
				// The comparison is against the nullable id, so any non-null person is rejected
				// while BsisPersonId is null.
				if (value != null && value.Id != bsisPersonId)
					throw new ArgumentException("Ustawiany obiekt BsisPerson ma inny Id niż zapisany!", "BsisPerson");

				bsisPerson = value;
			}
		}
		public string FunctionFullName
		{
			get
			{
				string result = string.Empty;

				// Only the function name is used here; no function gives an empty string.
				if (Function != null)
					result += Function.Name;

				return result;
			}
		}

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

				// Crew without a function sorts after all others when ordered ascending by
				// ShowOrder.
				return int.MaxValue;
			}
		}
		#endregion

		#region Funkcje publiczne

		public bool IsBsisVehicleSet()
		{
			return bsisVehicle != null;
		}

		public bool IsBsisPersonSet()
		{
			return bsisPerson != null;
		}
		
		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_EQ_CREWS";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{			
			BSISVehicleCrew result = new  BSISVehicleCrew();
			CloneEntity(result, readOnly);
			result.bsisVehicleId = bsisVehicleId; 
			// The vehicle and the person are copied only if cached; otherwise the copy loads them
			// lazily from the copied ids.
			if (IsBsisVehicleSet())
			{
				if (readOnly)
					result.bsisVehicle = (BSISVehicle)(bsisVehicle.CloneReadOnly());
				else
					result.bsisVehicle = (BSISVehicle)(bsisVehicle.Clone());
			}
			result.functionId = functionId; 
			result.bsisPersonId = bsisPersonId; 
			if (IsBsisPersonSet())
			{
				if (readOnly)
					result.bsisPerson = (BSISPerson)(bsisPerson.CloneReadOnly());
				else
					result.bsisPerson = (BSISPerson)(bsisPerson.Clone());
			}
			result.inUse = inUse;
			return result;
		}

	}
}
