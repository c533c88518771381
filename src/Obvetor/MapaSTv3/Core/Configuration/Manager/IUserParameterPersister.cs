/*
 * Saves and loads per-user parameters as XML strings, keyed by user id and parameter name.
 * LoadParameters gathers one parameter name across users, keyed by NamedValue<long>.
 */
using System.Collections.Generic;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public interface IUserParameterPersister
    {
        void SaveParameter(long userId, string parameterName, string xml);
        string LoadParameter(long userId, string parameterName);

        Dictionary<NamedValue<long>, string> LoadParameters(string parameterName);

        bool IsPersisted(long userId, string parameterName);
    }
}
