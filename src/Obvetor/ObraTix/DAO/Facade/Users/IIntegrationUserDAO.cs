using Obvetor.ObraTix.Model.Entities.Users;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.Users
{
    /// <summary>
    /// DAO for IntegrationUser (implemented by IntegrationUserDAOImpl).
    /// </summary>
    public interface IIntegrationUserDAO : IGenericDAO<IntegrationUser>, System.ICloneable
    {
    }
}
