using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.DDDSO;

namespace Obvetor.ObraTix.DAO.Facade.DDDSO
{
    /// <summary>
    /// DAO for IDDDSOTemplate
    /// </summary>
    public interface IDDDSOTemplateDAO : IGenericDAO<DDDSOTemplate>, System.ICloneable
    {
        /// <summary>
        /// Metoda wczytuje listę przypisanych do szablonu etykiet
        /// </summary>
        /// <param name="dddsoTemplate">Obiekt DDDSO</param>
        /// <returns>Lista etykiet</returns>
		List<DDDSOTemplateLabel> GetTemplateLabelList(DDDSOTemplate dddsoTemplate);
    }
}
