using System.Collections.Generic;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    /// <summary>
    /// Klasa bazowa dla serwisu trwałości parametrów osobnych użytkowników.
    /// </summary>
    public abstract class UserParameterPersister : IUserParameterPersister
    {
        /// <summary>
        /// Zapisuje parametr do miejsca docelowego.
        /// </summary>
        /// <param name="userId">Identyfikator użytkownika.</param>
        /// <param name="parameterName">Nazwa parametru.</param>
        /// <param name="xml">Wartość parametru.</param>
        public abstract void SaveParameter(long userId, string parameterName, string xml);

        /// <summary>
        /// Wczytuje parametr użytkownika.
        /// </summary>
        /// <param name="userId">Identyfikator użytkownika.</param>
        /// <param name="parameterName">Nazwa parametru.</param>
        /// <returns>Wczytaną wartość.</returns>
        public abstract string LoadParameter(long userId, string parameterName);

        /// <summary>
        /// Wczytuje parametry osobne dla wszystkich użytkowników.
        /// </summary>
        /// <param name="parameterName">Nazwa parametru.</param>
        /// <returns>Wczytane wartości.</returns>
        public abstract Dictionary<NamedValue<long>, string> LoadParameters(string parameterName);

        /// <summary>
        /// Sprawdza czy parametr jest zdefiniowany.
        /// </summary>
        /// <param name="userId">Identyfikator użytkownika.</param>
        /// <param name="parameterName">Nazwa parametru.</param>
        /// <returns>Wartość <see langword="true"/> gdy parametr jest zdefiniowany, <see langword="false"/> w przeciwnym przypadku.</returns>
        public virtual bool IsPersisted(long userId, string parameterName)
        {
            // A null value and an empty string both count as not saved, so saving an empty string
            // cannot mark a parameter as present.
            return !string.IsNullOrEmpty(this.LoadParameter(userId, parameterName));
        }
    }
}
