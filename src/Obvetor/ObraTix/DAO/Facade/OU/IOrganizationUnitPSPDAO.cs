using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitPSP (implemented by OrganizationUnitPSPDAOImpl).
    /// </summary>
    public interface IOrganizationUnitPSPDAO : IGenericDAO<OrganizationUnitPSP>, System.ICloneable
    {
    }
}
