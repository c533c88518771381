/*
 * Persistent row in SWD_BSIS_OU_CHEMICALS that ties an organization unit id to a BSISCatSS
 * dictionary value id and carries two integers, NoNormative and NoMinimal. Each setter passes the
 * old and the new value to SetChanged before storing. The OU and ChemicalCatSS properties look
 * their objects up by id through DataFramework on every read and keep no cached copy.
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
	public class BSISOrganizationUnitChemicals : StandardPersistentEntity
	{
		#region Pola

		private long ouId; 
		private long chemicalCatSSId; 
		private int noNormative; 
		
		private int noMinimal; 
		
		#endregion

		#region Accessors

		public long OuId
		{
			set { SetChanged(ouId, value); ouId = value; }
			get { return ouId; }
		}
		
		public OrganizationUnit OU
		{
			// Resolved on each access, so a changed OuId shows at once.
			get { return DataFramework.OUDictionaryFramework.GetOUById(ouId); }
		}

		public long ChemicalCatSSId
		{
			set { SetChanged(chemicalCatSSId, value); chemicalCatSSId = value; }
			get { return chemicalCatSSId; }
		}
		
		public BSISCatSSDictionaryValue ChemicalCatSS
		{
			get { return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(chemicalCatSSId); }
		}
		
		public int NoNormative
		{
			set { SetChanged(noNormative, value); noNormative = value; }
			get { return noNormative; }
		}
		
		public int NoMinimal
		{
			set { SetChanged(noMinimal, value); noMinimal = value; }
			get { return noMinimal; }
		}

		
		#endregion

		#region Funkcje publiczne

		#region DAO
		public override string GetDBTableName()
		{
			return "SWD_BSIS_OU_CHEMICALS";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{			
			BSISOrganizationUnitChemicals result = new  BSISOrganizationUnitChemicals();
			// CloneEntity fills in the base-entity part of the copy; the four own fields are then
			// copied, and all of them are plain values.
			CloneEntity(result, readOnly);
			result.ouId = ouId; 
			result.chemicalCatSSId = chemicalCatSSId; 
			result.noNormative = noNormative; 
			result.noMinimal = noMinimal; 
			return result;
		}

	}
}
