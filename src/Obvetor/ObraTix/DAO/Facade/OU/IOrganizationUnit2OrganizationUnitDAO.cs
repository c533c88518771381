using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnit2OrganizationUnit (implemented by OrganizationUnit2OrganizationUnitDAOImpl).
    /// </summary>
    public interface IOrganizationUnit2OrganizationUnitDAO : IGenericDAO<OrganizationUnit2OrganizationUnit>, System.ICloneable
    {
    }
}
