using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represents base class for SWD column objects (TDbValue: int, double, string, etc...)
	/// </summary>
	/// <typeparam name="TDbValue">Data type of DB field.</typeparam>
	/// <typeparam name="TColumnValue">Actual value type.</typeparam>
	public abstract class SwdFeatureColumn<TDbValue, TColumnValue> : ISwdFeatureColumn
	{
		/// <summary>
		/// Delegate used to specify method which determines whether value should be displayed.
		/// </summary>
		/// <param name="sender">Column requesting permissions.</param>
		/// <returns></returns>
		public delegate bool CanShowValueHandler(ISwdFeatureColumn sender);

		/// <summary>
		/// Represents the event handler invoked when column value changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Creates new instance of the <see cref="SwdFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column name.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		public SwdFeatureColumn(int visibleIndex, string columnName, string dbFieldName)
		{
			// New columns are visible in the feature by default and are not internal.
			this.visibleIndex = visibleIndex;
			this.columnName = columnName;
			this.dbFieldName = dbFieldName;
			this.visibleInFeature = true;
		}

		/// <summary>
		/// Creates new instance of the <see cref="SwdFeatureColumn"/> class.
		/// </summary>
		/// <param name="visibleIndex">One based index used to indicate the display index of a column.</param>
		/// <param name="columnName">Column name to be used for set default column value.</param>
		/// <param name="dbFieldName">Name of column in database table from which data is retrieved.</param>
		/// <param name="canShowValue">Method to be invoked to determine whether value can be displayed or should be hidden.</param>
		public SwdFeatureColumn(int visibleIndex, string columnName, string dbFieldName, CanShowValueHandler canShowValue) :
			this(visibleIndex, columnName, dbFieldName)
		{
			// When the handler returns false, Value reads as the type's default, but the stored
			// value is kept.
			this.canShowValue = canShowValue;
		}

		/// <summary>
		/// Gets or sets one based index used to indicate the display index of a column.
		/// </summary>
		public int VisibleIndex
		{
			get { return this.visibleIndex; }
			set { this.visibleIndex = value; }
		}

		/// <summary>
		/// Gets or sets whether columns should be visible on map feature.
		/// </summary>
		public bool VisibleInFeature
		{
			get { return this.visibleInFeature; }
			set { this.visibleInFeature = value; }
		}

		/// <summary>
		/// Gets or sets whether columns is only for internal usage.
		/// </summary>
		public bool IsInternal
		{
			get { return this.isInternal; }
			set { this.isInternal = value; }
		}

		/// <summary>
		/// Gets or sets column name to be used for set default column value.
		/// </summary>
		public string ColumnName
		{
			get { return this.columnName; }
			set { this.columnName = value; }
		}

		/// <summary>
		/// Gets or sets name of column in database table from which data is retrieved.
		/// </summary>
		public string DbFieldName
		{
			get { return this.dbFieldName; }
			set { this.dbFieldName = value; }
		}

		/// <summary>
		/// Gets or sets value assigned to this column.
		/// </summary>
		public TColumnValue Value
		{
			get
			{
				// Hiding applies only to reads; the stored value and ValueChanged are not
				// affected.
				return ((this.canShowValue == null) || (this.canShowValue(this)))
					? this.value : default(TColumnValue);
			}
			set
			{
				// The event fires on every assignment, even when the new value equals the old one;
				// SwdFeature relies on this to reproject.
				this.value = value;
				OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Keeps the current index and column name and changes only the DB field.
		/// </summary>
		public void Set(string dbFieldName)
		{
			Set(this.visibleIndex, this.columnName, dbFieldName);
		}

		/// <summary>
		/// Set column name and DB field name.
		/// </summary>
		/// <param name="columnName"></param>
		/// <param name="dbFieldName"></param>
		public void Set(string columnName, string dbFieldName)
		{
			Set(this.visibleIndex, columnName, dbFieldName);
		}

		/// <summary>
		/// Set all properties.
		/// </summary>
		/// <param name="visibleIndex"></param>
		/// <param name="columnName"></param>
		/// <param name="dbFieldName"></param>
		public void Set(int visibleIndex, string columnName, string dbFieldName)
		{
			// Changing VisibleIndex after a feature has cached its sorted list does not reorder
			// that list.
			this.visibleIndex = visibleIndex;
			this.columnName = columnName;
			this.dbFieldName = dbFieldName;
		}

		/// <summary>
		/// Parses value from object type to value of column typed value (TColumnValue) and assigns to this column.
		/// </summary>
		/// <param name="value"></param>
		public virtual void ParseValue(object value)
		{
			// This is a direct cast, not a conversion; an object of the wrong type throws
			// InvalidCastException, and a null for a value type throws NullReferenceException.
			this.Value = (TColumnValue)value;
		}

		/// <summary>
		/// Loads data from <see cref="IDataReader"/> into this SWD feature columns.
		/// </summary>
		/// <param name="dbAccess">Database access component.</param>
		/// <param name="dbReader">DB data reader object containing feature data.</param>
		public virtual void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader)
		{
			// How a DB null is turned into a value depends on the DB access component.
			TDbValue dbValue = dbAccess.GetColumnValue<TDbValue>(dbReader, this.dbFieldName);
			this.Value = this.ConvertDbValueToColumnValue(dbValue);
		}

		/// <summary>
		/// Gets key-value pair where key is this column's ColumnName and value is this column data.
		/// </summary>
		/// <returns></returns>
		public virtual KeyValuePair<string, string> ToFeatureColumnValue()
		{
			// The key is ColumnName and the text comes from the subclass ToString, so hidden
			// values appear as empty or default text.
			return new KeyValuePair<string, string>(this.ColumnName, this.ToString());
		}

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			// Comparison is by display text, so numbers sort as strings: "10" comes before "9". A
			// null obj throws.
			return this.ToString().CompareTo(obj.ToString());
		}

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		public abstract ThinkGeo.MapSuite.Core.FeatureSourceColumn ToFeatureColumn();

		/// <summary>
		/// Each subclass maps the raw DB value to the column value type.
		/// </summary>
		protected abstract TColumnValue ConvertDbValueToColumnValue(TDbValue dbValue);

		/// <summary>
		/// Raises the <see cref="ValueChanged"/> event.
		/// </summary>
		/// <param name="args"></param>
		protected virtual void OnValueChanged(EventArgs args)
		{
			// Handlers are called synchronously on the thread that sets the value.
			if (this.ValueChanged != null) 
				this.ValueChanged.Invoke(this, args);
		}

		/// <summary>
		/// Represents empty text constant used to hide actual values.
		/// </summary>
		public const string EMPTY_VALUE_TEXT = "";

		private int visibleIndex;
		private bool visibleInFeature;
		private bool isInternal;
		private string columnName;
		private string dbFieldName;
		private TColumnValue value;
		private CanShowValueHandler canShowValue;
	}
}
