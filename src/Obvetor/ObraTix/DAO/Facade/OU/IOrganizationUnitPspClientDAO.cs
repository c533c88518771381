using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitPspClient (implemented by OrganizationUnitPspClientDAOImpl).
    /// </summary>
    public interface IOrganizationUnitPspClientDAO : IGenericDAO<OrganizationUnitPspClient>, System.ICloneable
    {
    }
}
