/*
 * A persistent description of one statistics parameter, stored in SWD_SUM_EWID_STAT_PARAMS. It
 * records a database table and column, a display name, a data type, a category, and an optional
 * bound enum name or dictionary id. Setters report each change through SetChanged before storing
 * it. The bound dictionary itself is never held in a field: it is looked up by id whenever it is
 * read.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;

namespace Obvetor.ObraTix.Model.Entities.EWID 
{
public class EwidStatParameter : StandardPersistentEntity
{
	/// <summary>
	/// DbTableName is a stored value that can differ from one parameter to the next, unlike
	/// GetDBTableName, which always returns this entity's own fixed table.
	/// </summary>
	private string dbTableName;
	private string dbColumnName;
	/// <summary>
	/// Pole w klasie DailyInformation, do którego przypisywany
	/// jest parametr
	/// </summary>
	private string classFieldName;
	private string userName;
	private EwidStatParameterDataType appDataType;
	private string boundEnumName;
	private long? boundDictionaryId;
	private EwidStatParameterCategory category;

	public string DbTableName
	{
		get { return dbTableName; }
		set
		{
			SetChanged(dbTableName, value);
			dbTableName = value;
		}
	}

	public string DbColumnName
	{
		get { return dbColumnName; }
		set
		{
			SetChanged(dbColumnName, value);
			dbColumnName = value;
		}
	}

	/// <summary>
	/// Pole w klasie DailyInformation, do którego przypisywany
	/// jest parametr
	/// </summary>
	public string ClassFieldName
	{
		get { return classFieldName; }
		set
		{
			SetChanged(classFieldName, value);
			classFieldName = value;
		}
	}

	public string UserName
	{
		get { return userName; }
		set
		{
			SetChanged(userName, value);
			userName = value;
		}
	}

	public EwidStatParameterDataType AppDataType
	{
		get { return appDataType; }
		set
		{
			SetChanged(appDataType, value);
			appDataType = value;
		}
	}

	public string BoundEnumName
	{
		get { return boundEnumName; }
		set
		{
			SetChanged(boundEnumName, value);
			boundEnumName = value;
		}
	}

	public long? BoundDictionaryId
	{
		get { return boundDictionaryId; }
		set
		{
			SetChanged(boundDictionaryId, value);
			boundDictionaryId = value;
		}
	}

	/// <summary>
	/// This looks the dictionary up on every read without caching, so repeated reads repeat the
	/// lookup. It returns null when BoundDictionaryId has no value, and it has no setter, so change
	/// the id instead.
	/// </summary>
	public SimpleDictionary BoundDictionary
	{
		get
		{
			if (boundDictionaryId.HasValue)
			{
				return DataFramework.GenericDictionaryFramework.GetDictionaryById(boundDictionaryId.Value);
			}
			return null;
		}
	}

	/// <summary>
	/// Kategoria parametru. Patrz <see cref="EwidStatParameterCategory"/>
	/// </summary>
	public EwidStatParameterCategory Category
	{
		get { return category; }
		set
		{
			SetChanged(category, value);
			category = value;
		}
	}

	/// <summary>
	/// This is derived from Id on each read, not stored. It is true only when Id equals one of the
	/// two listed EwidStatParameterConstants values, which are cast to long for the comparison.
	/// </summary>
	public bool IsCoalesce
	{
		get { return Id == (long)EwidStatParameterConstants.SamochodyRatownictwaDrogowego || Id == (long)EwidStatParameterConstants.CzasDojazduJednostek; }
	}

	#region IPersistentEntity Members

	public override string GetDBTableName()
	{
		return "SWD_SUM_EWID_STAT_PARAMS";
	}

	/// <summary>
	/// BoundDictionaryId is copied but no dictionary object is, since none is kept; the copy looks
	/// the dictionary up again when it is read.
	/// </summary>
	protected override object InternalClone(bool readOnly)
	{
		EwidStatParameter ewidStatParameter = new EwidStatParameter();
		CloneEntity(ewidStatParameter, readOnly);
		ewidStatParameter.dbTableName = dbTableName;
		ewidStatParameter.dbColumnName = dbColumnName;
		ewidStatParameter.classFieldName = classFieldName;
		ewidStatParameter.userName = userName;
		ewidStatParameter.appDataType = appDataType;
		ewidStatParameter.boundEnumName = boundEnumName;
		ewidStatParameter.boundDictionaryId = boundDictionaryId;
		ewidStatParameter.category = category;
		return ewidStatParameter;
	}

	#endregion
}
}
