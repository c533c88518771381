//
//	TABLE [SWD_CAT_DICTIONARY]
//	------------------------------------------------
//	[ID]                   BIGINT NOT NULL
//	[VERSION]              INTEGER NOT NULL
//	[CREATED]              TIMESTAMP NOT NULL
//	[CREATOR]              BIGINT NOT NULL
//	[MODIFIED]             TIMESTAMP NOT NULL
//	[MODIFIER]             BIGINT NOT NULL
//	[OWNER]                INTEGER NOT NULL
//	[EDITABLE]             INTEGER NOT NULL
//	[EXPANDABLE]           INTEGER NOT NULL
//	[CANCHOOSEBRANCH]      INTEGER NOT NULL
//	[DICTIONARYKIND]       INTEGER NOT NULL
//	[DISPLAYORDER]         SMALLINT NOT NULL
//	[NAME]                 VARCHAR(50) NOT NULL
//	[DESCRIPTION]          VARCHAR(1024)
//	[GROUPINGDICTIONARYID] BIGINT
//	[DELETED]              INTEGER
//	[DOMAIN]               INTEGER
//	[zsynchronizowana]     CHAR(1)
//	[waporter]             INTEGER NOT NULL
//	[ACTIVETRANSFERID]     BIGINT

using System; //Nullable types

using System.Data; //IDbConnection

using System.Collections;
using System.Collections.Generic; //IList etc...

using Obvetor.ObraTix.Model.Abstract;

using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Model.Abstract.Dictionaries
{
	public abstract class AbstractGenericDictionary<DictionaryType, DictionaryValueType> : StandardPersistentEntity
	where DictionaryType: AbstractGenericDictionary<DictionaryType, DictionaryValueType>
	where DictionaryValueType: AbstractGenericDictionaryValue<DictionaryValueType, DictionaryType>
	{
		#region Zmienne prywatne wykorzystywane w implementacji obiektu.

		private bool editable = true;
		private bool expandable = true;
		private bool canChooseBranch;
		private DictionaryKinds dictionaryKind;
		/// <summary>
		/// 32000 marks the display order as not set.
		/// </summary>
		private short displayOrder = 32000; //indykator, czy nie ustawiono w³asnoœci
		private string name;
		private string description;

		private long? groupingDictionaryId;
		
		private DictionaryDomains domain;

		#endregion

		#region Konstruktory obiektu

		///<summary>
		///Domyœlny konstruktor obiektu s³ownikowego.
		///</summary>
		protected AbstractGenericDictionary()
		{
		}
		
		#endregion

		//
		// W³asnoœci
		//

		#region Implementacja metod wirtualnych

		public abstract DictionaryType GroupingDictionary
		{
			get;
		}

		public abstract List<DictionaryValueType> ValueList
		{
			get;
		}

		public abstract List<DictionaryType> DictionaryList
		{
			get;
		}

		#endregion

		#region Implementacja w³asnoœci i metod dostêpowych

		public bool Editable
		{
			get
			{
				return editable;
			}
			
			set
			{
				SetChanged(editable, value);
				editable = value;
			}
		}

		public bool Expandable
		{
			get
			{
				return expandable;
			}
			
			set
			{
				SetChanged(expandable, value);
				expandable = value;
			}
		}

		public bool CanChooseBranch
		{
			get
			{
				return canChooseBranch;
			}
			
			set
			{
				SetChanged(canChooseBranch, value);
				canChooseBranch = value;
			}
		}

		public DictionaryKinds DictionaryKind
		{
			get
			{
				return dictionaryKind;
			}
			
			set
			{
				SetChanged(dictionaryKind, value);
				dictionaryKind = value;
			}
		}

		public short DisplayOrder
		{
			get
			{
				return displayOrder;
			}
			
			set
			{
				SetChanged(displayOrder, value);
				displayOrder = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			
			set
			{
				SetChanged(name, value);
				name = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			
			set
			{
				SetChanged(description, value);
				description = value;
			}
		}

		public long? GroupingDictionaryId
		{
			get
			{
				return groupingDictionaryId;
			}

			set
			{
				SetChanged(groupingDictionaryId, value);
				groupingDictionaryId = value;
			}
		}

		public DictionaryDomains Domain
		{
			get
			{
				return domain;
			}

			set
			{
				SetChanged(domain, value);
				domain = value;
			}
		}

		#endregion

		//
		// Metody
		// 

		#region Implementacja metod wirtualnych

		public override string GetDBTableName()
		{
			return "SWD_CAT_DICTIONARY";
		}

		#endregion

		#region Implementacja metod i w³asnoœci chronionych

		protected virtual void CloneDictionary(DictionaryType obj, bool readOnly)
		{
			// Common entity fields first, then dictionary fields, copied through the backing
			// fields so SetChanged is not called on the target.
			CloneEntity(obj, readOnly);

			obj.canChooseBranch = this.canChooseBranch;
			obj.description = this.description;
			obj.dictionaryKind = this.dictionaryKind;
			obj.displayOrder = this.displayOrder;
			obj.editable = this.editable;
			obj.expandable = this.expandable;
			obj.groupingDictionaryId = this.groupingDictionaryId;
			obj.name = this.name;
			obj.domain = this.domain;
		}

		#endregion
	}
}
