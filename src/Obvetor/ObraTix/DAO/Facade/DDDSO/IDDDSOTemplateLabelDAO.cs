using System;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO of DDDSOTemplateLabel records.
    /// </summary>
    public interface IDDDSOTemplateLabelDAO : IGenericDAO<DDDSOTemplateLabel>, System.ICloneable
    {
    }
}
