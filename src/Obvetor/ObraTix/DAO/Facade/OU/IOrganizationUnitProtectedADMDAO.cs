using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitProtectedADM (implemented by OrganizationUnitProtectedADMDAOImpl).
    /// </summary>
    public interface IOrganizationUnitProtectedADMDAO : IGenericDAO<OrganizationUnitProtectedADM>, System.ICloneable
    {
    }
}
