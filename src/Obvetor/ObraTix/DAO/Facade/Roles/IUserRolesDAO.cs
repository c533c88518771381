using Obvetor.ObraTix.Model.Entities.Roles;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Roles
{
    /// <summary>
    /// DAO for UserRole (implemented by UserRolesDAOImpl).
    /// </summary>
    public interface IUserRolesDAO : IGenericDAO<UserRole>, System.ICloneable
    {
    }
}
