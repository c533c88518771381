using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Entities.OU;
using System;

namespace Obvetor.MapaSTv3.Core.Configuration.Manager
{
    /// <summary>
    /// Stores global map settings as system parameters. Values are always saved as strings.
    /// </summary>
    public class GalneniaGlobalParameterPersister : GlobalParameterPersister
    {
        public override void SaveParameter(GlobalParameterKind parameterKind, object value, bool isXml)
        {
            // The value must already be a string. Any other type throws InvalidCastException.
            SystemParameters.SetParameter(GetSystemParameterKindByGlobalParameterKind(parameterKind), (string)value, true);
        }

        public override ValueType LoadParameterOrDefault<ValueType>(GlobalParameterKind parameterKind, ValueType defaultValue, bool isXml)
        {
            return SystemParameters.GetParameterOrDefault<ValueType>(GetSystemParameterKindByGlobalParameterKind(parameterKind), defaultValue, true).Value;
        }

        /// <summary>
        /// Maps each supported global kind to its system parameter. Some kinds map to parameters
        /// with older suffixed names.
        /// </summary>
        private SystemParameterKind GetSystemParameterKindByGlobalParameterKind(GlobalParameterKind parameterKind)
        {
            switch (parameterKind)
            {
                case GlobalParameterKind.AddressSearchDataConfig:
                    return SystemParameterKind.AddressSearchDataConfig;
                case GlobalParameterKind.LayerPositionConfiguration:
                    return SystemParameterKind.LayersPositioningConfig_OLD2;
                case GlobalParameterKind.MapColorPalette:
                    return SystemParameterKind.MapColorsPalette;
                case GlobalParameterKind.MapDisplaySettings:
                    return SystemParameterKind.MapDisplaySettings;
                case GlobalParameterKind.MapLayers:
                    return SystemParameterKind.MapLayers_OLD4;
                case GlobalParameterKind.MapSettings:
                    return SystemParameterKind.MapSettings;
                case GlobalParameterKind.MapLayersByModule:
                    return SystemParameterKind.MapLayersByModule;
                case GlobalParameterKind.PersonalDisplaySettings:
                    return SystemParameterKind.PersonalMapDisplaySettings;
                default:
                    // Any kind not listed, including one added later, fails both saving and
                    // loading.
                    throw new NotSupportedException();
            }
        }
    }
}
