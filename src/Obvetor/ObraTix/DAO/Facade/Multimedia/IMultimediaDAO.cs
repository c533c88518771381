namespace Obvetor.ObraTix.DAO.Facade.Multimedia
{
    /// <summary>
    /// DAO for multimedia records.
    /// </summary>
    public interface IMultimediaDAO : IGenericDAO<Obvetor.ObraTix.Model.Entities.Multimedia.Multimedia>, System.ICloneable
    {
    }
}
