/*
 * Wraps a list of RolesGridItem rows and adds enumeration and lookup by role name or role id. Both
 * indexers scan the rows in order and return the first match or null. Name matching uses
 * string.Equals, which is ordinal and case-sensitive.
 */
using System;
using System.Collections.Generic;
namespace Obvetor.ObraTix.RoleFramework
{
	public class RolesGridItemsCollection : IRolesGridItemsCollection, IEnumerable<RolesGridItem>, System.Collections.IEnumerable
	{
		private List<RolesGridItem> gridItems;
		public int Count
		{
			get
			{
				return this.gridItems.Count;
			}
		}
		/// <summary>
		/// Exposes the live list itself, so changes made through it, or through a control bound to
		/// it, change this collection.
		/// </summary>
		public List<RolesGridItem> InnerDataSource
		{
			get
			{
				return this.gridItems;
			}
		}
		public RolesGridItem this[string roleName]
		{
			get
			{
				foreach (RolesGridItem current in this.gridItems)
				{
					if (current.RoleNameField.Equals(roleName))
					{
						return current;
					}
				}
				return null;
			}
		}
		public RolesGridItem this[long roleId]
		{
			get
			{
				foreach (RolesGridItem current in this.gridItems)
				{
					if (current.RoleIdField == roleId)
					{
						return current;
					}
				}
				return null;
			}
		}
		public RolesGridItemsCollection()
		{
			this.gridItems = new List<RolesGridItem>();
		}
		/// <summary>
		/// Duplicates are not checked, and when they exist the indexers return the earlier row.
		/// </summary>
		public void Add(RolesGridItem gridItem)
		{
			this.gridItems.Add(gridItem);
		}
		public void Clear()
		{
			this.gridItems.Clear();
		}
		public IEnumerator<RolesGridItem> GetEnumerator()
		{
			return this.gridItems.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.gridItems.GetEnumerator();
		}
	}
}
