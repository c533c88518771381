using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitIntegrationClient (implemented by OrganizationUnitIntegrationClientDAOImpl).
    /// </summary>
    public interface IOrganizationUnitIntegrationClientDAO : IGenericDAO<OrganizationUnitIntegrationClient>, System.ICloneable
    {
    }
}
