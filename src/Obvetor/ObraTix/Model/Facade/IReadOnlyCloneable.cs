namespace Obvetor.ObraTix.Model.Facade
{
    /// <summary>
    /// Interface dodający do interfejsu ICloneable metodę tworzącą klon encji tylko do odczytu
    /// </summary>
    public interface IReadOnlyCloneable : System.ICloneable
    {
        /// <summary>
        /// Read Only clone
        /// </summary>
        /// <returns></returns>
        object CloneReadOnly();
    }
}
