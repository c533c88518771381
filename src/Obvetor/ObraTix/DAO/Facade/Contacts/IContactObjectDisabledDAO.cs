using Obvetor.ObraTix.Model.Entities.Contacts;

namespace Obvetor.ObraTix.DAO.Facade.Contacts
{
    /// <summary>
    /// DAO for the disabled marks of contact objects.
    /// </summary>
    public interface IContactObjectDisabledDAO : IGenericDAO<ContactObjectDisabled>, System.ICloneable
    {
    }
}
