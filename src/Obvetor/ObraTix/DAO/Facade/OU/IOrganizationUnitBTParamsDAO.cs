using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitBTParams (implemented by OrganizationUnitBTParamsDAOImpl).
    /// </summary>
    public interface IOrganizationUnitBTParamsDAO : IGenericDAO<OrganizationUnitBTParams>, System.ICloneable
    {
    }
}
