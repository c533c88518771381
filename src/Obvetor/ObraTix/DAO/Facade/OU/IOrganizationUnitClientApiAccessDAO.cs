using Obvetor.ObraTix.Model.Entities.OU;
using System.Collections.Generic;
using System.Data;
using System;

namespace Obvetor.ObraTix.DAO.Facade.OU
{
    /// <summary>
    /// DAO for OrganizationUnitClientApiAccess (implemented by OrganizationUnitClientApiAccessDAOImpl).
    /// </summary>
    public interface IOrganizationUnitClientApiAccessDAO : IGenericDAO<OrganizationUnitClientApiAccess>, System.ICloneable
    {
    }
}
