//
//	TABLE [SWD_CAT_DICTIONARY_VALUES]
//	------------------------------------------------
//	[ID]                   BIGINT NOT NULL
//	[VERSION]              INTEGER NOT NULL
//	[CREATED]              TIMESTAMP NOT NULL
//	[CREATOR]              BIGINT NOT NULL
//	[MODIFIED]             TIMESTAMP NOT NULL
//	[MODIFIER]             BIGINT NOT NULL
//	[OWNER]                INTEGER NOT NULL
//	[EDITABLE]             INTEGER NOT NULL
//	[DATEFROM]             TIMESTAMP NOT NULL
//	[DATETO]               TIMESTAMP
//	[DISPLAYORDER]         SMALLINT NOT NULL
//	[NAME]                 VARCHAR(100) NOT NULL
//	[DICTIONARYID]         BIGINT NOT NULL
//	[PARENTVALUEID]        BIGINT
//	[ATTRIBUTE0]           VARCHAR(100)
//	[ATTRIBUTE1]           VARCHAR(100)
//	[ATTRIBUTE2]           VARCHAR(100)
//	[ATTRIBUTE3]           VARCHAR(100)
//	[ATTRIBUTE4]           VARCHAR(100)
//	[ATTRIBUTE5]           VARCHAR(100)
//	[ATTRIBUTE6]           VARCHAR(100)
//	[ATTRIBUTE7]           VARCHAR(100)
//	[ATTRIBUTE8]           VARCHAR(100)
//	[ATTRIBUTE9]           VARCHAR(100)
//	[DELETED]              INTEGER
//	[zsynchronizowana]     CHAR(1)
//	[waporter]             INTEGER NOT NULL
//	[ACTIVETRANSFERID]     BIGINT

using System; //Nullable types

using System.Data; //IDbConnection

using System.Collections;
using System.Collections.Generic; //IList etc...

using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Abstract.Dictionaries
{
	/// <summary>
	/// Base for a dictionary entry stored in the SWD_CAT_DICTIONARY_VALUES table, paired through
	/// its generic parameters with the matching dictionary type. Each public setter passes the old
	/// and new value to the inherited SetChanged before storing, so a real change moves the entity
	/// to esModified, and a change to a read-only clone throws. Ten free-text attributes live in
	/// one lazily built list that the Attribute0 to Attribute9 properties index into. Subclasses
	/// supply the navigation to the dictionary, the parent value and child or detail lists, which
	/// NameWithParentNames walks to build a path.
	/// </summary>
	public abstract class AbstractGenericDictionaryValue<DictionaryValueType, DictionaryType> : StandardPersistentEntity
	where DictionaryValueType: AbstractGenericDictionaryValue<DictionaryValueType, DictionaryType>
	where DictionaryType: AbstractGenericDictionary<DictionaryType, DictionaryValueType>
	{
		/// <summary>
		/// Size of the lazily built attribute list; it matches the ten indexed properties
		/// Attribute0 through Attribute9, which read slots 0 to 9.
		/// </summary>
		private const int AttributesCount = 10;

		#region Zmienne prywatne wykorzystywane w implementacji obiektu.

		private bool editable;
		private DateTime dateFrom;
		/// <summary>
		/// Null means the entry has no end date, which IsValid treats as open-ended.
		/// </summary>
		private DateTime? dateTo;
		private short displayOrder = 32000; //indykator, czy nie ustawiono w³asnoœci
		private string name;

		private long dictionaryId;
		/// <summary>
		/// Null marks a top-level value with no parent in the hierarchy.
		/// </summary>
		private long? parentValueId;

		private List<string> attributesList;

		#endregion

		#region Konstruktory obiektu

		///<summary>
		///Domyœlny konstruktor obiektu.
		///</summary>
		protected AbstractGenericDictionaryValue(): base()
		{
		}
		
		#endregion

		//
		// W³asnoœci
		//

		#region Implementacja metod wirtualnych

		public abstract DictionaryType Dictionary
		{
			get;
		}

		public abstract DictionaryValueType ParentValue
		{
			get;
		}

		public abstract List<DictionaryValueType> ChildrenValueList
		{
			get;
		}

		public abstract List<DictionaryValueType> DetailDictionaryValueList
		{
			get;
		}

		/// <summary>
		/// The type parameter lets callers get detail values already typed as a subclass of
		/// DictionaryValueType.
		/// </summary>
		public abstract List<ListDictionaryValueType> GetDetailDictionaryValueList<ListDictionaryValueType>()
		where ListDictionaryValueType: DictionaryValueType;
		
		public abstract List<ListDictionaryValueType> GetDetailSameDictionaryValueList<ListDictionaryValueType>()
		where ListDictionaryValueType: DictionaryValueType;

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
				// SetChanged must run before the assignment, because it compares the stored old
				// value with the incoming one; swapping the two lines would always compare equal
				// values and never flag a change.
				SetChanged(editable, value);
				editable = value;
			}
		}

		public virtual DateTime DateFrom
		{
			get
			{
				return dateFrom;
			}
			
			set
			{
				SetChanged(dateFrom, value);
				dateFrom = value;
			}
		}

		public virtual DateTime? DateTo
		{
			get
			{
				return dateTo;
			}
			
			set
			{
				SetChanged(dateTo, value);
				dateTo = value;
			}
		}

		public virtual short DisplayOrder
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

		public virtual string Name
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

		/// <summary>
		/// Gets the name of the dictionary value with names of all the dictionary value parents.
		/// </summary>
		/// <value>The name of the dictionary value with the names of it's parents.</value>
		public string NameWithParentNames
		{
			get
			{
				// With no parent the plain name is returned, so a top-level value gets no
				// separator.
				if (ParentValue != null)
				{
					
					List<String> names = new List<String>();
					
					names.Add(name);
					
					DictionaryValueType currentParentValue = ParentValue;
					// Collects names from this value up to the root; the loop stops only when a
					// ParentValue returns null. Example: "Child" under "Mid" under "Root" collects
					// Child, Mid, Root, and after Reverse yields "Root / Mid / Child".
					while (currentParentValue != null)
					{
						names.Add(currentParentValue.name);
						
						currentParentValue = currentParentValue.ParentValue;
					}

					names.Reverse();

					return String.Join(" / ", names.ToArray());
				}
				else
				{
					return name;
				}
			}
		}

		public long DictionaryId
		{
			get
			{
				return dictionaryId;
			}

			set
			{
				SetChanged(dictionaryId, value);
				dictionaryId = value;
			}
		}

		public long? ParentValueId
		{
			get
			{
				return parentValueId;
			}

			set
			{
				SetChanged(parentValueId, value);
				parentValueId = value;
			}
		}

		public string Attribute0
		{
			get
			{
				// The Attribute getters and setters go through AttributesList, so the first access
				// of any attribute creates the ten-slot list.
				return this.AttributesList[0];
			}

			set
			{
				this.SetChanged(this.AttributesList[0], value);
				this.AttributesList[0] = value;
			}
		}

		public string Attribute1
		{
			get
			{
				return this.AttributesList[1];
			}

			set
			{
				this.SetChanged(this.AttributesList[1], value);
				this.AttributesList[1] = value;
			}
		}

		public string Attribute2
		{
			get
			{
				return this.AttributesList[2];
			}
			
			set
			{
				this.SetChanged(this.AttributesList[2], value);
				this.AttributesList[2] = value;
			}
		}

		public string Attribute3
		{
			get
			{
				return this.AttributesList[3];
			}

			set
			{
				this.SetChanged(this.AttributesList[3], value);
				this.AttributesList[3] = value;
			}
		}

		public string Attribute4
		{
			get
			{
				return this.AttributesList[4];
			}

			set
			{
				this.SetChanged(this.AttributesList[4], value);
				this.AttributesList[4] = value;
			}
		}

		public string Attribute5
		{
			get
			{
				return this.AttributesList[5];
			}

			set
			{
				this.SetChanged(this.AttributesList[5], value);
				this.AttributesList[5] = value;
			}
		}

		public string Attribute6
		{
			get
			{
				return this.AttributesList[6];
			}

			set
			{
				this.SetChanged(this.AttributesList[6], value);
				this.AttributesList[6] = value;
			}
		}

		public string Attribute7
		{
			get
			{
				return this.AttributesList[7];
			}

			set
			{
				this.SetChanged(this.AttributesList[7], value);
				this.AttributesList[7] = value;
			}
		}

		public string Attribute8
		{
			get
			{
				return this.AttributesList[8];
			}

			set
			{
				this.SetChanged(this.AttributesList[8], value);
				this.AttributesList[8] = value;
			}
		}

		public string Attribute9
		{
			get
			{
				return this.AttributesList[9];
			}

			set
			{
				this.SetChanged(this.AttributesList[9], value);
				this.AttributesList[9] = value;
			}
		}

		public List<String> AttributesList
		{
			get
			{
				if (this.attributesList == null)
				{
					// Every slot starts as String.Empty rather than null, so unread attributes
					// show as empty text.
					this.attributesList = new List<string>(AttributesCount);

					for (int i = 0; i < AttributesCount; i++)
					{
						this.attributesList.Add(String.Empty);
					}
				}

				return this.attributesList;
			}

			// The setter neither calls SetChanged nor checks the length; a list with fewer than
			// ten items makes the higher AttributeN properties throw ArgumentOutOfRangeException.
			set { this.attributesList = value; }
		}

		public bool IsValid
		{
			// Both bounds are strict: a value whose DateFrom equals the current business time is
			// not yet valid, and one whose DateTo equals it is no longer valid. Business time is
			// read separately for each comparison.
			get { return !Deleted && DateFrom < DataFramework.GetBusinessTime() && (DateTo == null || DateTo > DataFramework.GetBusinessTime()); }
		}
		#endregion

        #region Implementacja metod wirtualnych

        public override string GetDBTableName()
		{
			return "SWD_CAT_DICTIONARY_VALUES";
		}

		public override string ToString()
		{
			// Returns the bare name, which is null until one is set or read.
			return name;
		}

		#endregion

		#region Implementacja metod i w³asnoœci chronionych

		/// <summary>
		/// Fields are written directly rather than through the setters, so no SetChanged check runs
		/// and the clone's state comes only from CloneEntity: esCloned when readOnly, otherwise the
		/// source's state.
		/// </summary>
		protected virtual void CloneDictionaryValue(DictionaryValueType obj, bool readOnly)
		{
			CloneEntity(obj, readOnly);

			obj.dictionaryId = this.dictionaryId;
			obj.displayOrder = this.displayOrder;
			obj.editable = this.editable;
			obj.name = this.name;
			obj.parentValueId = this.parentValueId;

			obj.dateFrom = this.dateFrom;
			obj.dateTo = this.dateTo;

			// A new list is built from the source's items, so later attribute edits on either
			// object do not show in the other; reading AttributesList here also creates the
			// source's list if it was still unset.
			obj.attributesList = new List<String>(this.AttributesList);
		}

		#endregion
	}
}
