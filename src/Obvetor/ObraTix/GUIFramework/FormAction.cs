namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Wyliczenie dozwolonych akcji dla formatek
    /// </summary>
    public enum FormAction
    {
        /// <summary>
        /// Dodaj
        /// </summary>
        Add = 0,
        /// <summary>
        /// Edytuj
        /// </summary>
        Edit,

        /// <summary>
        /// Usuń
        /// </summary>
        Delete
    }
}
