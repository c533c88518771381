namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// Interfejs obiektów przechowujących stan kontrolek, formularzy, itp.
    /// </summary>
    public interface ICustomStateObject
    {
        /// <summary>
        /// Zwraca typ obiektu (typu CustomStateObjectType)
        /// </summary>
        CustomStateObjectType GetCustomStateObjectType();
    }
}
