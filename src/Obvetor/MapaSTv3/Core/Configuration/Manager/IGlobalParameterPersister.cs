/*
 * Saves, loads and checks global parameters keyed by GlobalParameterKind. Each of the three calls
 * also takes an isXml flag, and the loader takes the fallback value from the caller.
 */
using System;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public interface IGlobalParameterPersister
    {
        void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml);
        ValueType LoadParameterOrDefault<ValueType>(GlobalParameterKind parameterKind, ValueType defaultValue, bool isXml);

        bool IsPersisted<ValueType>(GlobalParameterKind parameterKind, bool isXml);
    }
}
