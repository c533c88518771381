using System;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    /// <summary>
    /// Incident card defaults. A bare new object has AutoActualizeSrcTime false and
    /// DefaultIncTypeId 0; CreateDefaultConfiguration and SetDefault set the intended values.
    /// </summary>
    public class IncidentCardConfigurationCustomObject : ICustomStateObject
    {
        private bool autoActualizeSrcTime;
        private int? srcTimeTresholdValue;
        private long defaultIncTypeId;
        private bool useHandlingOuCoordinatesAsLocCoordinates;

        /// <summary>
        /// Флаг, дали координатите от Местоположение да бъдат от районът на дежурната служба.
        /// </summary>
        public bool UseHandlingOuCoordinatesAsLocCoordinates
        {
            get { return useHandlingOuCoordinatesAsLocCoordinates; }
            set { useHandlingOuCoordinatesAsLocCoordinates = value; }
        }

        /// <summary>
        /// Default Incident Type Id
        /// </summary>
        public long DefaultIncTypeId
        {
            get { return defaultIncTypeId; }
            set { defaultIncTypeId = value; }
        }

        /// <summary>
        /// Src Time value
        /// </summary>
        public int? SrcTimeTresholdValue
        {
            get { return srcTimeTresholdValue; }
            set { srcTimeTresholdValue = value; }
        }

        public bool AutoActualizeSrcTime
        {
            get { return autoActualizeSrcTime; }
            set { autoActualizeSrcTime = value; }
        }

        /// <summary>
        /// Needs DataFramework.LoggedUser and its OU to be non-null. The default type is
        /// IncidentType.Fire unless the OU type is one of the two checked below, and only one of those
        /// can match.
        /// </summary>
        public static IncidentCardConfigurationCustomObject CreateDefaultConfiguration()
        {
            var c = new IncidentCardConfigurationCustomObject();
            c.AutoActualizeSrcTime = true;
            c.DefaultIncTypeId = (long)IncidentType.Fire;
            if (DataFramework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KG)
            {
                c.DefaultIncTypeId = (long)IncidentType.KCKRiOLIncident;
            }
            if (DataFramework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KW)
            {
                c.DefaultIncTypeId = (long)IncidentType.Supply;
            }
            c.SrcTimeTresholdValue = null;
            c.UseHandlingOuCoordinatesAsLocCoordinates = false;
            return c;
        }

        /// <summary>
        /// Sets the same values as CreateDefaultConfiguration: DefaultIncTypeId is IncidentType.Fire
        /// unless the OU type is one of the two checked below.
        /// </summary>
        public void SetDefault()
        {
            AutoActualizeSrcTime = true;
            DefaultIncTypeId = (long)IncidentType.Fire;
            if (DataFramework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KG)
            {
                DefaultIncTypeId = (long)IncidentType.KCKRiOLIncident;
            }
            if (DataFramework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KW)
            {
                DefaultIncTypeId = (long)IncidentType.Supply;
            }
            UseHandlingOuCoordinatesAsLocCoordinates = false;
            SrcTimeTresholdValue = null;                
        }
    #region ICustomStateObject Members
        /// <summary>
        /// Object GetCustomStateType
        /// </summary>
        /// <returns></returns>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.INCIDENT_CARD_CONFIG;
        }

        #endregion
    }
}
