/*
 * Persistent row in SWD_BSIS_SPOKEN_FOREIGN_LANGS linking a BSISPerson, by BsisPersonId, to a
 * language dictionary value and a language tier dictionary value. Setters report old and new
 * values to SetChanged. Language and LanguageTier are resolved on every read, and the person is
 * loaded lazily and cached. InternalClone copies the three ids and deep-copies the person only if
 * it is cached.
 */
using System;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Users;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	[Serializable]
	public class BSISPersonLanguage : StandardPersistentEntity
	{
		#region Pola

		//TIER
		private long languageTierId;
		//JĘZYK
		private long languageId;
		private long bsisPersonId; 
		private BSISPerson bsisPerson; 
		#endregion

		#region Accessors

		//TIER
		public long LanguageTierId
		{
			set { SetChanged(languageTierId, value); languageTierId = value; }
			get { return languageTierId; }
		}
		
		public long LanguageId
		{
			set { SetChanged(languageId, value); languageId = value; }
			get { return languageId; }
		}

		public string LanguageName
		{
			get
			{
				// Falls back to an empty string when the language id does not resolve; Language is
				// looked up twice on this path.
				if (Language != null)
					return Language.Name;

				return string.Empty;
			}
		}

		public long BsisPersonId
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
				// Reloads when nothing is cached or the cached Id differs from BsisPersonId. A
				// failed Read returns null and is retried on the next access.
				if (bsisPerson == null || (bsisPerson != null && !bsisPerson.Id.Equals(bsisPersonId)))
				{
					bsisPerson = new BSISPerson();
					bsisPerson.Id = bsisPersonId;
					if(!bsisPerson.Read())
						bsisPerson = null;
				}
				return bsisPerson;
			}
			set
			{
				// Only a matching Id or null is accepted, and the cache is set without SetChanged.
				if (value != null && value.Id != bsisPersonId)
					throw new ArgumentException("Ustawiany obiekt Person ma inny Id niż zapisany!", "Person");

				bsisPerson = value;
			}
		}

		
		public AbstractSimpleDictionaryValue Language
		{
			get
			{
				return DataFramework.GenericDictionaryFramework.GetValueById(languageId);
			}
		}

		public LanguageTierDictionaryValue LanguageTier
		{
			get
			{
				return DataFramework.GenericDictionaryFramework.GetValueById<LanguageTierDictionaryValue>(languageTierId);
			}
		}
		#endregion

		#region Funkcje publiczne

		public bool IsPersonSet()
		{
			return bsisPerson != null;
		}
		
		#region DAO
		
		public override string GetDBTableName()
		{
			return "SWD_BSIS_SPOKEN_FOREIGN_LANGS";
		}
		#endregion
		#endregion

		protected override object InternalClone(bool readOnly)
		{			
			BSISPersonLanguage result = new  BSISPersonLanguage();
			CloneEntity(result, readOnly);
			result.languageTierId = languageTierId; 
			result.languageId = languageId; 
			result.bsisPersonId = bsisPersonId; 
			// A cached person is copied read-only or editable to match the clone; an unloaded one
			// stays unloaded in the copy.
			if (IsPersonSet())
			{
				if (readOnly)
					result.bsisPerson = (BSISPerson)(bsisPerson.CloneReadOnly());
				else
					result.bsisPerson = (BSISPerson)(bsisPerson.Clone());
			}
			return result;
		}

	}
}
