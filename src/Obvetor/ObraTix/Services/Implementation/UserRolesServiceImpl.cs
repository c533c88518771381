/*
 * Provides the user-role service on the shared business-service base. Its public interface methods
 * are virtual and throw NotImplementedException here, so a subclass supplies them. The protected
 * helpers give such subclasses id-to-enum mapping and a check that new roles all belong to one
 * user. They also provide PrepareRolesList, which splits current and new role lists into delete,
 * create and update sets.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Services.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Services.Facade.Roles;

namespace Obvetor.ObraTix.Services.Implementation
{
    public class UserRolesServiceImpl : AbstractBusinessService<ISharedServicesFactory>, IUserRolesService
    {
        #region AbstractBusinessService Members

        public override object Clone()
        {
            UserRolesServiceImpl clone = new UserRolesServiceImpl();
            this.CloneBusinessService(clone);
            return clone;
        }

        #endregion

        #region IUserRolesService Members

        public virtual List<UserRole> GetRolesForUser(long userID)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual void EnableUserRole(List<UserRole> roles)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual void ChangeUserRolesSet(long userId, List<UserRole> userRoles, List<UserRole> newRoles)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual IList<ApplicationRoleInfo> GetAllApplicationRoles()
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual bool HasUserMapsAdminPermission(long userId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        public virtual bool HasUserMapsPermission(long userId)
        {
            throw new NotImplementedException("Brak implementacji w klasie bazowej!");
        }

        #endregion

        protected Permission? MapPermission(long permissionID)
        {
            // Enum.Parse accepts the number as text, so an id with no named Permission member
            // still yields that numeric value; for example, 42 gives (Permission)42. The result is
            // never null, and the same holds for MapRole.
            return (Permission?)Enum.Parse(typeof(Permission), permissionID.ToString());
        }

        protected Role? MapRole(long roleID)
        {
            return (Role?)Enum.Parse(typeof(Role), roleID.ToString());
        }

        protected bool CheckNewRoles(long userID, List<UserRole> newRoles)
        {
            // An empty list passes; the first role whose UserID differs from userID makes the
            // check fail.
            foreach (UserRole role in newRoles)
            {
                if (role.UserID != userID)
                {
                    return false;
                }
            }
            return true;
        }

        protected void PrepareRolesList(List<UserRole> currentRoles, List<UserRole> newRolesSet,
            out List<UserRole> rolesToDelete, out List<UserRole> rolesToCreate, out List<UserRole> rolesToUpdate)
        {
            // All three steps match roles by UserRole equality through Contains and Equals. For
            // current {A, B} and new {B, C} this yields delete {A}, create {C} and update {B}. The
            // update step runs last and writes into the current role objects.
            rolesToDelete = GetRolesToDelete(ref currentRoles, ref newRolesSet);
            rolesToCreate = GetRolesToCreate(ref currentRoles, ref newRolesSet);
            rolesToUpdate = GetRolesToUpdate(ref currentRoles, ref newRolesSet);
        }

        private List<UserRole> GetRolesToDelete(ref List<UserRole> currentRoles, ref List<UserRole> newRolesSet)
        {
            List<UserRole> result = new List<UserRole>();
            foreach (UserRole role in currentRoles)
            {
                if (!newRolesSet.Contains(role))
                {
                    result.Add(role);
                }
            }
            return result;
        }

        private List<UserRole> GetRolesToCreate(ref List<UserRole> currentRoles, ref List<UserRole> newRolesSet)
        {
            List<UserRole> result = new List<UserRole>();
            foreach (UserRole role in newRolesSet)
            {
                if (!currentRoles.Contains(role))
                {
                    result.Add(role);
                }
            }
            return result;
        }

        private List<UserRole> GetRolesToUpdate(ref List<UserRole> currentRoles, ref List<UserRole> newRolesSet)
        {
            List<UserRole> result = new List<UserRole>();
            foreach (UserRole role in newRolesSet)
            {
                foreach (UserRole currentRole in currentRoles)
                {
                    // Every matched pair is added, changed or not, and the current object is
                    // returned carrying the new DefaultActive and EndDateActive. A duplicate in
                    // either list adds the same role more than once.
                    if (currentRole.Equals(role))
                    {
                        currentRole.DefaultActive = role.DefaultActive;
                        currentRole.EndDateActive = role.EndDateActive;
                        result.Add(currentRole);
                    }
                }
            }
            return result;
        }
    }
}
