using Obvetor.ObraTix.Model.Entities.Users;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Users
{
    /// <summary>
    /// DAO for UserServiceCode (implemented by UserServiceCodeDAOImpl).
    /// </summary>
    public interface IUserServiceCodeDAO : IGenericDAO<UserServiceCode>, System.ICloneable
    {
    }
}
