/*
 * Tests whether a type is T itself, implements interface T (found by name through GetInterface,
 * ignoring case), or derives from class T.
 */
using System;

namespace System
{
    public static class TypeExtensions
    {
        public static bool IsOfType<T>(this Type thisType)
        {
            var interfaceType = typeof(T);
            if (thisType == interfaceType)
                return true;
            if (interfaceType.IsInterface)
                return (thisType.GetInterface(interfaceType.Name, true) != null);
            return thisType.IsSubclassOf(interfaceType);
        }
    }
}
