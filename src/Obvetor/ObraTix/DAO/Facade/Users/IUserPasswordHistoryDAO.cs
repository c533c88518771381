using Obvetor.ObraTix.Model.Entities.Users;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Users
{
    /// <summary>
    /// DAO for UserPasswordHistory (implemented by UserPasswordHistoryDAOImpl).
    /// </summary>
    public interface IUserPasswordHistoryDAO : IGenericDAO<UserPasswordHistory>, System.ICloneable
    {
    }
}
