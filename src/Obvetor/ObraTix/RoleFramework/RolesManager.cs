/*
 * Loads one user's role assignments once, at construction, and answers permission and membership
 * questions from that cached list. The answers depend on the database provider kind. For
 * Firebird25 or no provider, only the two maps flags read at construction matter and other checks
 * pass. For other providers, the cached roles' Permissions and Active flags decide. ChangeRoleSet
 * saves a new set through the service and reloads the list. ChangeActiveRoles enables the matching
 * roles and updates the Active flags in memory. The catalogue of application roles is fetched only
 * when first read.
 */
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Roles;
using System;
using System.Collections.Generic;
namespace Obvetor.ObraTix.RoleFramework
{
	public class RolesManager : IRolesManager
	{
		private long userID;
		private IUserRolesService userRoleService;
		private List<UserRole> userRoles;
		private IList<ApplicationRoleInfo> applicationRoles;
		private bool communicatorReader;
		private bool isSWD3User;
		private bool hasUserMapsAdminPermission;
		private bool hasUserMapsPermission;
		public long UserID
		{
			get
			{
				return this.userID;
			}
		}
		public bool IsSWD3User
		{
			get
			{
				return this.isSWD3User;
			}
		}
		public List<UserRole> UserRoles
		{
			get
			{
				return this.userRoles;
			}
		}
		public bool CommunicatorReader
		{
			get
			{
				return this.communicatorReader;
			}
		}
		/// <summary>
		/// Fetched from the service on the first read and then cached. A null result leaves the
		/// field null, so the next read fetches again.
		/// </summary>
		public IList<ApplicationRoleInfo> ApplicationRoles
		{
			get
			{
				if (this.applicationRoles == null)
				{
					this.applicationRoles = this.userRoleService.GetAllApplicationRoles();
				}
				return this.applicationRoles;
			}
		}
		public RolesManager(User user)
		{
			this.userID = user.Id;
			// The login match ignores case, so "SWD3" also sets the flag.
			this.isSWD3User = user.Login.Equals("swd3", StringComparison.OrdinalIgnoreCase);
			this.userRoleService = Framework.ServicesFactory.GetUserRoleService();
			this.userRoles = this.userRoleService.GetRolesForUser(this.userID);
			// Any one of the three reader roles sets the flag, whether or not that role is active.
			foreach (UserRole current in this.userRoles)
			{
				if (current.ApplicationRole == Role.CommunicatorReader || current.ApplicationRole == Role.CommunicatorReaderEnglish || current.ApplicationRole == Role.CommunicatorReaderFrench)
				{
					this.communicatorReader = true;
				}
			}
			// The maps permissions are fetched only when there is no provider or the provider is
			// Firebird25. Otherwise both flags stay false. A service user always gets both.
			if (Framework.FactoryProvider == null || Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25)
			{
				this.hasUserMapsAdminPermission = (this.userRoleService.HasUserMapsAdminPermission(this.userID) || Framework.LoggedUser.IsServiceUser);
				this.hasUserMapsPermission = (this.userRoleService.HasUserMapsPermission(this.userID) || Framework.LoggedUser.IsServiceUser);
			}
		}
		public PermissionCheckResult CheckPermission(Permission permission)
		{
			PermissionCheckResult result;
			// An active role with the permission wins over an inactive one, in any order. For
			// example, one inactive and one active role give Allowed, only inactive roles
			// give Yes, and no matching role gives No.
			if (Framework.FactoryProvider != null && Framework.FactoryProvider.DBProviderKind != Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25)
			{
				PermissionCheckResult permissionCheckResult = PermissionCheckResult.No;
				using (List<UserRole>.Enumerator enumerator = this.userRoles.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						UserRole current = enumerator.Current;
						if (current.Permissions.Contains(permission))
						{
							if (current.Active)
							{
								permissionCheckResult = PermissionCheckResult.Allowed;
							}
							else if (permissionCheckResult != PermissionCheckResult.Allowed)
							{
								permissionCheckResult = PermissionCheckResult.Yes;
							}
						}
					}
				}
				result = permissionCheckResult;
			}
			else if (permission == Permission.Map)
			{
				if (!this.hasUserMapsAdminPermission && !this.hasUserMapsPermission)
				{
					result = PermissionCheckResult.No;
				}
				else
				{
					result = PermissionCheckResult.Allowed;
				}
			}
			else if (permission == Permission.MapsAdministration)
			{
				if (this.hasUserMapsAdminPermission)
				{
					result = PermissionCheckResult.Allowed;
				}
				else
				{
					result = PermissionCheckResult.No;
				}
			}
			else
			{
				result = PermissionCheckResult.Allowed;
			}
			return result;
		}
		public void ChangeRoleSet(List<UserRole> userRoles)
		{
			// The cached list is passed as the old set alongside the new one. Afterwards the cache
			// is reloaded from the service instead of being taken from the argument.
			this.userRoleService.ChangeUserRolesSet(this.userID, this.userRoles, userRoles);
			// Clearing empties the old list object, so a caller still holding the earlier
			// UserRoles reference sees an empty list.
			this.userRoles.Clear();
			this.userRoles = this.userRoleService.GetRolesForUser(this.userID);
		}
		public void ChangeActiveRoles(List<Role> activeAppRoles)
		{
			List<UserRole> list = new List<UserRole>();
			// Roles that the user has no UserRole for are skipped without notice.
			foreach (Role current in activeAppRoles)
			{
				UserRole userRole = this.GetUserRole(current);
				if (userRole != null)
				{
					list.Add(userRole);
				}
			}
			if (list.Count > 0)
			{
				// The service is called only when at least one role matched. The Active flags
				// below are updated either way, so an empty request marks every cached role
				// inactive without calling the service. Contains finds the same objects that were
				// taken from this list.
				this.userRoleService.EnableUserRole(list);
			}
			foreach (UserRole current2 in this.userRoles)
			{
				current2.Active = list.Contains(current2);
			}
		}
		public UserRole CreateRoleForUser(Role appRole, bool defaultActive)
		{
			return this.CreateRoleForUser((long)appRole, defaultActive);
		}
		/// <summary>
		/// Builds the UserRole in memory only and saves nothing. Active starts equal to
		/// DefaultActive.
		/// </summary>
		public UserRole CreateRoleForUser(long appRoleId, bool defaultActive)
		{
			return new UserRole
			{
				UserID = this.userID,
				RoleID = appRoleId,
				DefaultActive = defaultActive,
				Active = defaultActive
			};
		}
		public bool IsUserInRole(Role appRole)
		{
			// With no provider, or for Firebird25, every role counts as held except MapsAdmin, which
			// needs the maps admin permission.
			if (Framework.FactoryProvider == null || Framework.FactoryProvider.DBProviderKind == Obvetor.DBAccess.Implementation.ObvetorDBProviderKind.Firebird25)
			{
				return appRole != Role.MapsAdmin || this.hasUserMapsAdminPermission;
			}
			// For other providers, the role must be in the cached list and active.
			foreach (UserRole current in this.userRoles)
			{
				if (current.RoleID == Convert.ToInt64(appRole) && current.Active)
				{
					return true;
				}
			}
			return false;
		}
		public UserRole GetUserRole(Role appRole)
		{
			return this.GetUserRole(Convert.ToInt64(appRole));
		}
		/// <summary>
		/// Returns the first cached role whose RoleID matches, or null.
		/// </summary>
		public UserRole GetUserRole(long appRoleId)
		{
			foreach (UserRole current in this.userRoles)
			{
				if (current.RoleID == appRoleId)
				{
					return current;
				}
			}
			return null;
		}
		/// <summary>
		/// True when the role belongs to this manager's user.
		/// </summary>
		private bool CheckUser(UserRole role)
		{
			return this.userID == role.UserID;
		}
	}
}
