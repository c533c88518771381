using System;
using System.Collections.Generic;
using System.Data;
using Obvetor.DBAccess.Facade;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features.Columns
{
	/// <summary>
	/// Represents non-generic SWD column object.
	/// </summary>
	public interface ISwdFeatureColumn : IComparable
	{
		/// <summary>
		/// Represents the event handler invoked when column value changes.
		/// </summary>
		event EventHandler ValueChanged;

		/// <summary>
		/// Gets or sets one based index used to indicate the display index of a column.
		/// </summary>
		int VisibleIndex { get; set; }

		/// <summary>
		/// Gets or sets whether columns should be visible on map feature.
		/// </summary>
		bool VisibleInFeature { get; set; }

		/// <summary>
		/// Gets or sets whether columns is only for internal usage.
		/// </summary>
		bool IsInternal { get; set; }
		
		/// <summary>
		/// Gets or sets column name to be used for set default column value.
		/// </summary>
		string ColumnName { get; }

		/// <summary>
		/// Gets or sets name of column in database table from which data is retrieved.
		/// </summary>
		string DbFieldName { get; set; }

		/// <summary>
		///  Parses value from object type to value of column typed value (TColumnValue) and assigns to this column.
		/// </summary>
		/// <param name="value"></param>
		void ParseValue(object value);

		/// <summary>
		/// Loads data from <see cref="IDataReader"/> into this SWD feature columns.
		/// </summary>
		/// <param name="dbAccess">Database access component.</param>
		/// <param name="dbReader">DB data reader object containing feature data.</param>
		void LoadData(IGenericDBAccess dbAccess, IDataReader dbReader);

		/// <summary>
		/// Returns <see cref="FeatureSourceColumn"/> of this swd column.
		/// </summary>
		/// <returns></returns>
		FeatureSourceColumn ToFeatureColumn();

		/// <summary>
		/// Gets key-value pair where key is this column's ColumnName and value is this column data.
		/// </summary>
		/// <returns></returns>
		KeyValuePair<string, string> ToFeatureColumnValue();
	}
}
