/*
 * Persistent row in SWD_BSIS_STORAGES naming a storage of an organization unit and holding its
 * BSISElement list. The list is fetched once through the entity's DAO, cast to IBSISStorageDAO,
 * and then cached. InternalClone deep-copies the list only when it is loaded, pointing each copy
 * at the new storage.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	[Serializable]
	public class BSISStorage : StandardPersistentEntity
	{

		#region Pola

		private string storageName; 
		private long ouId; 

		#endregion

		#region Accessors

		public string StorageName
		{
			set { SetChanged(storageName, value); storageName = value; }
			get { return storageName; }
		}
		
		public long OuId
		{
			set { SetChanged(ouId, value); ouId = value; }
			get { return ouId; }
		}
		
		public OrganizationUnit OU
		{
			get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
		}
		public string StorageNameWithOU
		{
			get
			{
				// The unit name is appended only for storages outside the logged-in user's unit;
				// for example, storage S of unit U reads "S (U)".
				if (ouId == DataFramework.LoggedUser.OUId)
					return storageName;
				return storageName + " (" + OU.Name + ")";
			}
		}


		private List<BSISElement> bsisList;
		public List<BSISElement> BsisList
		{
			get
			{
				// Loaded on first access only; a list assigned through the setter is kept and not
				// reloaded.
				if (bsisList == null)
					bsisList = ((IBSISStorageDAO)DAO).GetBsisList(this);
				return bsisList;
			}
			set { bsisList = value; }
		}

		public bool IsBsisListSet()
		{
			return bsisList != null;
		}
		#endregion

		#region Funkcje publiczne

		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_STORAGES";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{
			BSISStorage result = new BSISStorage();
			CloneEntity(result, readOnly);
			result.storageName = storageName;
			result.ouId = ouId;
			if (IsBsisListSet())
			{
				result.bsisList = new List<BSISElement>();
				foreach (BSISElement el in bsisList)
				{
					// Storage is nulled while the element is cloned and set back to this
					// afterwards. The copy is pointed at result, so each cloned element belongs to
					// the new storage while the originals keep this one.
					el.Storage = null;
					if (readOnly)
					{
						BSISElement temp = (BSISElement)el.CloneReadOnly();
						temp.Storage = result;
						result.bsisList.Add(temp);
					}
					else
					{
						BSISElement temp = (BSISElement)el.Clone();
						temp.Storage = result;
						result.bsisList.Add(temp);
					}
					el.Storage = this;
				}
			}
			return result;
		}

	}
}
