/*
 * Stores and reads the map core's global parameters through the shared system-parameter store.
 * Each GlobalParameterKind is first translated to a SystemParameterKind, and only then is the
 * store read or written. Both directions share one mapping, and an unmapped kind fails before any
 * storage call.
 */
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Entities.OU;
using System;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    public class GalneniaGlobalParameterPersister : GlobalParameterPersister
    {
        public override void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml)
        {
            // The value must already be a string because it is cast, not converted. isXml is not
            // consulted, and true is always passed on.
            SystemParameters.SetParameter(GetSystemParameterKindByGlobalParameterKind(parameterKind), (string)value, true);
        }

        public override ValueType LoadParameterOrDefault<ValueType>(GlobalParameterKind parameterKind, ValueType defaultValue, bool isXml)
        {
            // ValueType is this method's own type parameter, not System.ValueType. The store's
            // result wrapper is unwrapped through its Value member.
            return SystemParameters.GetParameterOrDefault<ValueType>(GetSystemParameterKindByGlobalParameterKind(parameterKind), defaultValue, true).Value;
        }

        /// <summary>
        /// Maps each supported global kind to its map system parameter (the kinds of GlobalParameterKind
        /// that the map core stores; the other edition's kinds, AddressSearchDataConfig, MapLayers, ..., stand in no enum).
        /// </summary>
        private SystemParameterKind GetSystemParameterKindByGlobalParameterKind(GlobalParameterKind parameterKind)
        {
            // Each case maps one to one, for example StylesConfiguration to
            // mapStylesConfiguration. Any other kind throws NotSupportedException, which reaches
            // both save and load callers.
            switch (parameterKind)
            {
                case GlobalParameterKind.WorkspaceDirectory:
                    return SystemParameterKind.mapWorkspaceDirectories;
                case GlobalParameterKind.StylesConfiguration:
                    return SystemParameterKind.mapStylesConfiguration;
                case GlobalParameterKind.UrlsConfiguration:
                    return SystemParameterKind.mapWmsUrlsConfiguration;
                case GlobalParameterKind.DbConnectionsConfiguration:
                    return SystemParameterKind.mapDbConnectionsConfiguration;
                case GlobalParameterKind.FeatureLayerCategories:
                    return SystemParameterKind.mapFeatureLayerCategories;
                case GlobalParameterKind.ProjectsTemplates:
                    return SystemParameterKind.mapPredefinedProjects;
                case GlobalParameterKind.LayersTemplates:
                    return SystemParameterKind.mapLayersTemplates;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
