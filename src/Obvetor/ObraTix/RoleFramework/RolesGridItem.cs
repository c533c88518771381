/*
 * Holds one role as a grid row: a fixed id, name and description, four tri-state flags, two
 * optional end values and an editable flag. The flags are stored as WinForms CheckState but
 * exposed as nullable bools. Unchecked maps to false, Checked to true and anything else to null,
 * and the setters map back the same way. This lets a grid bind to plain values while the check
 * boxes keep an indeterminate state. The constructor and Reset both set every flag to Unchecked
 * and both end values to null. Reset leaves id, name, description and editability as they are.
 */
using Obvetor.ObraTix.Model.Entities.Roles;
using System;
namespace Obvetor.ObraTix.RoleFramework
{
	public class RolesGridItem
	{
		/// <summary>
		/// Id, name and description are set only by the constructor and have no setters, so a row's
		/// role identity never changes.
		/// </summary>
		private long roleId;
		private string roleNameField;
		private string roleDescription;
		/// <summary>
		/// Kept as CheckState so that Indeterminate survives, and read and written only through
		/// IsInRoleField.
		/// </summary>
		private System.Windows.Forms.CheckState isInRoleField;
		private System.Windows.Forms.CheckState isDefaultActiveField;
		private System.Windows.Forms.CheckState isActiveField;
		private System.Windows.Forms.CheckState isActiveIndefinitelyField;
		/// <summary>
		/// Null means no end value has been set for the row.
		/// </summary>
		private DateTime? endDateActiveField;
		private DateTime? endTimeActiveField;
		private bool editable;
		public long RoleIdField
		{
			get
			{
				return this.roleId;
			}
		}
		public string RoleNameField
		{
			get
			{
				return this.roleNameField;
			}
		}
		public string RoleDescription
		{
			get
			{
				return this.roleDescription;
			}
		}
		/// <summary>
		/// For example, Indeterminate reads as null, and setting null stores Indeterminate, so a
		/// round trip keeps all three states.
		/// </summary>
		public bool? IsInRoleField
		{
			get
			{
				System.Windows.Forms.CheckState checkState = this.isInRoleField;
				bool? result;
				if (checkState != System.Windows.Forms.CheckState.Unchecked)
				{
					if (checkState != System.Windows.Forms.CheckState.Checked)
					{
						result = null;
						return result;
					}
					result = new bool?(true);
				}
				else
				{
					result = new bool?(false);
				}
				return result;
			}
			set
			{
				// HasValue is checked first because reading Value of a null bool? throws.
				if (value.HasValue)
				{
					if (value.Value)
					{
						this.isInRoleField = System.Windows.Forms.CheckState.Checked;
					}
					else
					{
						this.isInRoleField = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else
				{
					this.isInRoleField = System.Windows.Forms.CheckState.Indeterminate;
				}
			}
		}
		/// <summary>
		/// Uses the same CheckState to bool? mapping as IsInRoleField.
		/// </summary>
		public bool? IsDefaultActiveField
		{
			get
			{
				System.Windows.Forms.CheckState checkState = this.isDefaultActiveField;
				bool? result;
				if (checkState != System.Windows.Forms.CheckState.Unchecked)
				{
					if (checkState != System.Windows.Forms.CheckState.Checked)
					{
						result = null;
						return result;
					}
					result = new bool?(true);
				}
				else
				{
					result = new bool?(false);
				}
				return result;
			}
			set
			{
				if (value.HasValue)
				{
					if (value.Value)
					{
						this.isDefaultActiveField = System.Windows.Forms.CheckState.Checked;
					}
					else
					{
						this.isDefaultActiveField = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else
				{
					this.isDefaultActiveField = System.Windows.Forms.CheckState.Indeterminate;
				}
			}
		}
		/// <summary>
		/// Uses the same CheckState to bool? mapping as IsInRoleField.
		/// </summary>
		public bool? IsActiveField
		{
			get
			{
				System.Windows.Forms.CheckState checkState = this.isActiveField;
				bool? result;
				if (checkState != System.Windows.Forms.CheckState.Unchecked)
				{
					if (checkState != System.Windows.Forms.CheckState.Checked)
					{
						result = null;
						return result;
					}
					result = new bool?(true);
				}
				else
				{
					result = new bool?(false);
				}
				return result;
			}
			set
			{
				if (value.HasValue)
				{
					if (value.Value)
					{
						this.isActiveField = System.Windows.Forms.CheckState.Checked;
					}
					else
					{
						this.isActiveField = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else
				{
					this.isActiveField = System.Windows.Forms.CheckState.Indeterminate;
				}
			}
		}
		/// <summary>
		/// Uses the same CheckState to bool? mapping as IsInRoleField.
		/// </summary>
		public bool? IsActiveIndefinitelyField
		{
			get
			{
				System.Windows.Forms.CheckState checkState = this.isActiveIndefinitelyField;
				bool? result;
				if (checkState != System.Windows.Forms.CheckState.Unchecked)
				{
					if (checkState != System.Windows.Forms.CheckState.Checked)
					{
						result = null;
						return result;
					}
					result = new bool?(true);
				}
				else
				{
					result = new bool?(false);
				}
				return result;
			}
			set
			{
				if (value.HasValue)
				{
					if (value.Value)
					{
						this.isActiveIndefinitelyField = System.Windows.Forms.CheckState.Checked;
					}
					else
					{
						this.isActiveIndefinitelyField = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else
				{
					this.isActiveIndefinitelyField = System.Windows.Forms.CheckState.Indeterminate;
				}
			}
		}
		public DateTime? EndDateActiveField
		{
			get
			{
				return this.endDateActiveField;
			}
			set
			{
				this.endDateActiveField = value;
			}
		}
		/// <summary>
		/// Stored apart from EndDateActiveField, and nothing in this class combines or checks the
		/// two.
		/// </summary>
		public DateTime? EndTimeActiveField
		{
			get
			{
				return this.endTimeActiveField;
			}
			set
			{
				this.endTimeActiveField = value;
			}
		}
		/// <summary>
		/// Parses the id's decimal text into Role. Enum.Parse accepts any number, so an id with no
		/// matching member yields an unnamed Role value instead of an exception.
		/// </summary>
		public Role ApplicationRole
		{
			get
			{
				return (Role)Enum.Parse(typeof(Role), this.roleId.ToString());
			}
		}
		/// <summary>
		/// The value is only stored here, and nothing in this class checks it before a change.
		/// </summary>
		public bool Editable
		{
			get
			{
				return this.editable;
			}
			set
			{
				this.editable = value;
			}
		}
		/// <summary>
		/// Rows built with this overload are editable.
		/// </summary>
		public RolesGridItem(long roleId, string roleName, string description) : this(roleId, roleName, description, true)
		{
		}
		public RolesGridItem(long roleId, string roleName, string description, bool editable)
		{
			this.roleId = roleId;
			this.roleNameField = roleName;
			this.roleDescription = description;
			this.isInRoleField = System.Windows.Forms.CheckState.Unchecked;
			this.isDefaultActiveField = System.Windows.Forms.CheckState.Unchecked;
			this.isActiveField = System.Windows.Forms.CheckState.Unchecked;
			this.isActiveIndefinitelyField = System.Windows.Forms.CheckState.Unchecked;
			this.endDateActiveField = default(DateTime?);
			this.endTimeActiveField = default(DateTime?);
			this.editable = editable;
		}
		public void Reset()
		{
			this.isInRoleField = System.Windows.Forms.CheckState.Unchecked;
			this.isDefaultActiveField = System.Windows.Forms.CheckState.Unchecked;
			this.isActiveField = System.Windows.Forms.CheckState.Unchecked;
			this.isActiveIndefinitelyField = System.Windows.Forms.CheckState.Unchecked;
			this.endDateActiveField = default(DateTime?);
			this.endTimeActiveField = default(DateTime?);
		}
	}
}
