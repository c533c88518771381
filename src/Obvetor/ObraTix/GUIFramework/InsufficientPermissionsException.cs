using System;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Thrown when the logged user lacks a permission that the form type being opened needs
    /// (OpenWindowsManager.CreateForm).
    /// </summary>
    public class InsufficientPermissionsException : Exception
    {
        public InsufficientPermissionsException()
            : base("Brak uprawnień do otwarcia formularza.")
        {
        }
    }
}
