using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.MapaSTv3.Core.Data
{
	/// <summary>
	/// Represent SQL field information for whom a search criteria can be formed.
	/// </summary>
	public class SqlFieldInfo
	{
		/// <summary>
		/// Creates new instance of the <see cref="SqlFieldInfo"/> class.
		/// </summary>
		public SqlFieldInfo() { }

		/// <summary>
		/// Creates new instance of the <see cref="SqlFieldInfo"/> class.
		/// </summary>
		public SqlFieldInfo(params string[] names)
		{
			// The order of the names matters: the first name is used for scalar values, and the
			// names pair by position with tuple values.
			this.names.AddRange(names);
		}

		/// <summary>
		/// Gets name list.
		/// </summary>
		public List<string> Names
		{
			get { return this.names; }
		}

		/// <summary>
		/// Sets name list.
		/// </summary>
		/// <param name="names"></param>
		public void Set(params string[] names)
		{
			this.names.Clear();
			this.names.AddRange(names);
		}

		/// <summary>
		/// Gets field name at specified index or empty string.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetName(int index)
		{
			// An index past the end gives an empty string instead of throwing; a negative index
			// still throws.
			if (this.names.Count <= index)
				return String.Empty;

			return this.names[index];
		}

		/// <summary>
		/// Gets the SQL condition made of names and values joined with specified operator.
		/// </summary>
		/// <param name="values">Collection of values or collections of values</param>
		/// <param name="sqlOperator">String operator used to join names and values</param>
		/// <returns>SQL condition or empty string when names and values dont match or exists</returns>
		public string GetSqlCondition(IEnumerable values, string sqlOperator)
		{
			// A null values collection throws here.
			List<object> valueList = values.Cast<object>().ToList(); ;
			// Spaces are added around the operator; for example "or" becomes " or ".
			sqlOperator = String.Format(" {0} ", sqlOperator.Trim());

			// With no names or no values, the result is an empty string and not a condition.
			if ((this.names.Count == 0) || (valueList.Count == 0))
				return String.Empty;

			List<string> sqlConditions = new List<string>();

			foreach (object value in valueList)
			{
				IEnumerable valueList2 = value is string ? null : value as IEnumerable;
				if (valueList2 == null)
				{
					// Values are inserted as their text with no quoting, so callers must pass text
					// that is already in SQL form. Strings are handled here as scalar values even
					// though they are IEnumerable.
					sqlConditions.Add(this.names[0] + " = " + value.ToString());
				}
				else
				{
					List<object> valueList2Items = valueList2.Cast<object>().ToList();

					// For a tuple value, its item count must equal the number of names.
					if (this.names.Count != valueList2Items.Count)
						throw new ArgumentException("Names and values count mismatch", "values");

					// For example, names (a, b) with the value [1, 2] give "(a = 1 AND b = 2)".
					string joinedNameValues = this.names.Select((item, index) => item + " = " + valueList2Items[index]).Aggregate((item1, item2) => item1 + " AND " + item2);
					sqlConditions.Add("(" + joinedNameValues + ")");
				}
			}
			
			// For example, the values 5 and 7 with "OR" on name id give "id = 5 OR id = 7".
			return sqlConditions.Aggregate((item1, item2) => item1 + sqlOperator + item2);
		}

		private List<string> names = new List<string>();
	}
}
