using System;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    /// <summary>
    /// Klasa bazowa dla serwisu trwałości parametrów globalnych.
    /// </summary>
    public abstract class GlobalParameterPersister : IGlobalParameterPersister
    {
        /// <summary>
        /// Zapisuje parametr do miejsca docelowego.
        /// </summary>
        /// <param name="parameterKind">Typ parametru.</param>
        /// <param name="value">Parametr.</param>
        /// <param name="isXml">Wartość <see langword="true"/> gdy wartość jest tekstem zawierającym XML, <see langword="false"/> w przeciwnym przypadku.</param>
        public abstract void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml);

        /// <summary>
        /// Wczytuje wartość parametru ze źródła docelowego lub wartość domyślną jeżeli go nie ma.
        /// </summary>
        /// <typeparam name="ValueType">Typ parametru.</typeparam>
        /// <param name="parameterKind">Rodzaj parametru globalnego.</param>
        /// <param name="defaultValue">Wartość domyślna.</param>
        /// <param name="isXml">Wartość <see langword="true"/> gdy wartość jest tekstem zawierającym XML, <see langword="false"/> w przeciwnym przypadku.</param>
        /// <returns>Wartość parametru lub wartość domyślna.</returns>
        public abstract ValueType LoadParameterOrDefault<ValueType>(GlobalParameterKind parameterKind, ValueType defaultValue, bool isXml);

        /// <summary>
        /// Sprawdza czy parametr jest zdefiniowany.
        /// </summary>
        /// <typeparam name="ValueType">Typ parametru.</typeparam>
        /// <param name="parameterKind">Rodzaj parametru globalnego.</param>
        /// <param name="isXml">Wartość <see langword="true"/> gdy wartość jest tekstem zawierającym XML, <see langword="false"/> w przeciwnym przypadku.</param>
        /// <returns>Wartość <see langword="true"/> gdy parametr jest zdefiniowany, <see langword="false"/> w przeciwnym przypadku.</returns>
        public virtual bool IsPersisted<ValueType>(GlobalParameterKind parameterKind, bool isXml)
        {
            // Counts as saved when loading with a default of default(ValueType) gives another
            // value. A missing parameter comes back as that default (null for a reference type such
            // as string, 0 or false for a value type), as does a saved default, and so counts as not
            // saved.
            return !Object.Equals(this.LoadParameterOrDefault<ValueType>(parameterKind, default(ValueType), isXml), default(ValueType));
        }

    }
}
