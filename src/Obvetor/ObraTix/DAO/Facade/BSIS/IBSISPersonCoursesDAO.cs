using System;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.DAO.Facade.BSIS
{
    /// <summary>
    /// DAO of BSISPersonCourses records.
    /// </summary>
    public interface IBSISPersonCoursesDAO : IGenericDAO<BSISPersonCourses>, IBaseDAO
    {
    }
}
