/*
 * Reads and writes per-organization-unit system parameters through the users service and keeps
 * read results in an in-memory cache. Each read maps the requested CLR type to a storage type and
 * checks the cache under a lock; on a miss it asks the service and caches the result, including a
 * null one. Every write goes to the service first, then drops the whole cache entry of that unit
 * and broadcasts an organization-unit frame over XACC. Incoming frames of that class drop the same
 * unit's entry, so this instance does not keep serving stale values after a write. Typed helpers
 * store configuration objects as XML strings; most getters create and save a default when nothing
 * is stored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.XACCv3.Frames.XFrame;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.Model.Entities.Incidents.TrxConfiguration;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Provides an entry point for system adn module parameters management functionality.
    /// </summary>
    public class SystemParameters : ISystemParameters
    {

        #region Vars
        /// <summary>
        /// Backing store for every read and write; it is fetched once in the constructor, so the
        /// factory must be ready before this class is created. The cache field below is keyed by
        /// unit id, then parameter kind, then storage type, with values boxed as object so one
        /// dictionary can hold every value type.
        /// </summary>
        private Services.Facade.Users.IUsersService usersService;

        // <Id jednostki,<Rodzaj parametru,parametryTyp<Typ parametru,Wartość parametru>>>
        private Dictionary<long, Dictionary<SystemParameterKind, Dictionary<SystemParameterType, SystemParameter<object>>>> paramsCache = new Dictionary<long, Dictionary<SystemParameterKind, Dictionary<SystemParameterType, SystemParameter<object>>>>();
        #endregion

        /// <summary>
        /// Construction needs Framework.ServicesFactory and Framework.XACC to be set up already,
        /// because both are used here with no null handling.
        /// </summary>
        public SystemParameters()
        {
            usersService = Framework.ServicesFactory.GetUsersService();

            // The subscription is what keeps the cache in step with other writers: ProcessOUFrame
            // removes a unit's cached parameters when a frame of this class arrives.
            Framework.XACC.AddSubscription(XCommandClass.CfdOrganizationUnit, ProcessOUFrame, false);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind. 
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <returns>Value of system parameter</returns>
        public SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind)
        {
            // Passes xml as false, so a string request reads a plain string parameter rather than
            // an XML one.
            return GetParameter<ValueType>(paramKind, false);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="defaultValue">Default value of parameter</param>
        /// <returns>Value of system parameter</returns>
        public SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, ValueType defaultValue)
        {
            return GetParameterOrDefault<ValueType>(paramKind, defaultValue, false);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind, for given organization unit.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <param name="defaultValue">Default value of parameter</param>
        /// <returns>Value of system parameter for given organization unit</returns>
        public SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, long ouId, ValueType defaultValue)
        {
            return GetParameterOrDefault<ValueType>(paramKind, ouId, defaultValue, false);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind, for given organization unit.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <returns>Value of system parameter for given organization unit</returns>
        public SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, long ouId)
        {
            return GetParameter<ValueType>(paramKind, ouId, false);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind. 
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="xml">Flag indicating whether to return value in xml format</param>
        /// <returns>Value of system parameter</returns>
        public SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, bool xml)
        {
            // Overloads without an ouId always resolve to the logged user's unit, so
            // Framework.LoggedUser must be set when they are called.
            return GetParameter<ValueType>(paramKind, Framework.LoggedUser.OUId, xml);
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="defaultValue">Default value of parameter</param>
        /// <param name="xml">Flag indicating whether to return value in xml format</param>
        /// <returns>Value of system parameter</returns>
        public SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, ValueType defaultValue, bool xml)
        {
            // A null result here means either that no value is stored or that ValueType has no
            // storage type; in both cases the caller gets a new parameter wrapping defaultValue,
            // never null.
            SystemParameter<ValueType> sParam = GetParameter<ValueType>(paramKind, xml);
            if (sParam == null)
            {
                sParam = new SystemParameter<ValueType>(defaultValue);
            }
            return sParam;
        }

        /// <summary>
        /// Returns value of system parameter specified by parameter kind, for given organization unit.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <param name="xml">Flag indicating whether to return value in xml format</param>
        /// <returns>Value of system parameter for given organization unit</returns>
        public SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, long ouId, bool xml)
        {
            SystemParameter<ValueType> sParam = null;
            SystemParameterType? sPType = null;
            // Picks the storage type from ValueType, and for strings also from the xml flag. For
            // example, GetParameter<string>(kind, id, true) reads xmlType, GetParameter<int> reads
            // numericType whatever xml is, and short, int and long all share numericType. Any
            // other type, such as decimal or byte, leaves sPType empty.
            if (typeof(ValueType) == typeof(string) & xml)
            {
                sPType = SystemParameterType.xmlType;
            }
            else if (typeof(ValueType) == typeof(string) && !xml)
            {
                sPType = SystemParameterType.stringType;
            }
            else if (typeof(ValueType) == typeof(bool))
            {
                sPType = SystemParameterType.boolType;
            }
            else if (typeof(ValueType) == typeof(short) || typeof(ValueType) == typeof(int) || typeof(ValueType) == typeof(long))
            {
                sPType = SystemParameterType.numericType;
            }
            else if (typeof(ValueType) == typeof(float) || typeof(ValueType) == typeof(double))
            {
                sPType = SystemParameterType.floatingType;
            }
            else if (typeof(ValueType) == typeof(DateTime))
            {
                sPType = SystemParameterType.dateTimeType;
            }
            // With no storage type, neither the cache nor the service is used and null is
            // returned.
            if (sPType.HasValue)
            {
                // The lock covers both the lookup and the insert. No other thread can add the same
                // key in between, so the Add calls in AddParamToCache do not meet a duplicate key.
                lock (paramsCache)
                {
                    // A hit is reported even when the cached entry is null. A parameter the
                    // service did not find is therefore not fetched again until the unit's cache
                    // entry is removed by a write or an incoming frame.
                    if (!GetParamFromCache<ValueType>(paramKind, sPType.Value, ouId, out sParam))
                    {
                        // The service result is cached as it is, even when it is null. Later reads
                        // then return the same answer without another service call.
                        sParam = usersService.GetSystemParameter<ValueType>(paramKind, sPType.Value, ouId);
                        AddParamToCache<ValueType>(paramKind, sPType.Value, ouId, sParam);
                    }
                }
            }
            return sParam;
        }

         /// <summary>
        /// Returns value of system parameter specified by parameter kind, for given organization unit.
        /// </summary>
        /// <typeparam name="ValueType">Return value data type</typeparam>
        /// <param name="paramKind">Parameter kind</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <param name="defaultValue">Default value of parameter</param>
        /// <param name="xml">Flag indicating whether to return value in xml format</param>
        /// <returns>Value of system parameter for given organization unit</returns>
        public SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, long ouId, ValueType defaultValue, bool xml)
        {
            SystemParameter<ValueType> sParam = GetParameter<ValueType>(paramKind, ouId, xml);
            if (sParam == null)
            {
                sParam = new SystemParameter<ValueType>(defaultValue);
            }
            return sParam;
        }

        /// <summary>
        /// Returns list of SZD certificates saved for organization unit.
        /// </summary>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <returns>List of SZD certificates saved for organization unit.</returns>
        public List<OrganizationUnitCertInfo> GetOUCertificateInfo(long ouId)
        {
            // Starts with an empty list, so a unit with no stored certificates gets an empty list
            // rather than null.
            List<OrganizationUnitCertInfo> certList = new List<OrganizationUnitCertInfo>();
            SystemParameter<string> sysParams = GetParameter<string>(SystemParameterKind.ouCertificateInfo, ouId, true);
            if (sysParams != null)
            {
                // Certificates are kept as one XML string under ouCertificateInfo. The list
                // returned is whatever the XML deserializer produces from that string.
                certList = XMLSerializationUtility.DeserializeObject<List<OrganizationUnitCertInfo>>(sysParams.Value);
            }
            return certList;
        }

        /// <summary>
        /// Saves list of SZD certificates for organization unit.
        /// </summary>
        /// <param name="certList">List of SZD certificates</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        public void SetOUCertificateInfo(List<OrganizationUnitCertInfo> certList, long ouId)
        {
            // The whole list is serialized and replaces the stored value. Adding one certificate
            // therefore means reading the list, changing it and saving all of it again.
            string serializedCertList = XMLSerializationUtility.SerializeObject<List<OrganizationUnitCertInfo>>(certList);
            SetParameter(SystemParameterKind.ouCertificateInfo, serializedCertList, ouId, true);
        }

        /// <summary>
        /// Saves configuration of availability parameters count table for organization unit.
        /// </summary>
        /// <param name="config">Configuration of table</param>
        /// <param name="ouId">Unique identifier of organization unit</param>
        public void SetAvailabilityTableConfiguration(CustomStateObjects.AvailabilityTableCustomStateObject config, long ouId)
        {
            // The full configuration is saved as XML for ouId first. The incident registry is then
            // updated separately, so the two stores are written in that order.
            string serializedConfig = XMLSerializationUtility.SerializeObject<CustomStateObjects.AvailabilityTableCustomStateObject>(config);
            SetParameter(SystemParameterKind.availabilityTableConfiguration, serializedConfig, ouId, true);

            // The registry part depends on the logged user's unit type, not on ouId. Units that
            // are neither KW nor KG leave this dictionary empty and the registry is not called.
            Dictionary<string, List<long>> innerConfig = new Dictionary<string, List<long>>();
            if (Framework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KW)
            {
                // Dictionary.Add throws on a repeated key. The upper-cased names of visible
                // columns must therefore be unique and must not match the fixed keys POJAZDY, DNI
                // or KW_ID.
                innerConfig.Add("POJAZDY", config.SelectedVehiclesToCount);
                foreach (CustomStateObjects.AvailabilityTableCustomStateObject.DynamicColumn col in config.SisDynamicColumns)
                {
                    if (col.Visible == true)
                    {
                        innerConfig.Add(col.OriginalName.ToUpper(), col.DictionaryValuesIds);
                    }
                }
                foreach (CustomStateObjects.AvailabilityTableCustomStateObject.DynamicColumn col in config.IncidentsDynamicColumns)
                {
                    if (col.Visible == true)
                    {
                        innerConfig.Add(col.OriginalName.ToUpper(), col.DictionaryValuesIds);
                    }
                }
                // Single numbers are wrapped in one-element lists to fit the dictionary shape. The
                // getter reads them back from index 0.
                innerConfig.Add("DNI", new List<long>() { config.CountRateForDays });
                innerConfig.Add("KW_ID", new List<long>() { Framework.LoggedUser.OUId });
            }
            else if (Framework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KG)
            {
                innerConfig.Add("KG_POJAZDY", config.SelectedKGVehiclesToCount);
                innerConfig.Add("KG_GODZ", new List<long>() { config.CountKGDiagramForHours });
                innerConfig.Add("KG_ID", new List<long>() { Framework.LoggedUser.OUId });
            }

            // KGRefreshTime is divided by 60000 before it is passed on; for example, 120000
            // becomes 2.
            if (innerConfig.Count > 0)
            {
                //Ustawienie zachowania tabeli dyspozytornii
                Framework.ServicesFactory.GetIncidentRegistryService().SaveAvailabilityTableConfiguration(innerConfig, config.KGRefreshTime / 60000);
            }
        }

        /// <summary>
        /// Stores the incident card configuration as XML under incidentCardConfiguration for the
        /// given unit. Like every write, it also clears that unit's cache and broadcasts a frame.
        /// </summary>
        public void SetIncidentCardConfiguration(CustomStateObjects.IncidentCardConfigurationCustomObject config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<CustomStateObjects.IncidentCardConfigurationCustomObject>(config);
            SetParameter(SystemParameterKind.incidentCardConfiguration, serializedConfig, ouId, true);
        }

        /// <summary>
        /// Stores the incident list configuration as XML under incidentListConfiguration for the
        /// given unit, with the same cache clearing and broadcast.
        /// </summary>
        public void SetIncidentListConfiguration(CustomStateObjects.IncidentListCustomStateObject config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<CustomStateObjects.IncidentListCustomStateObject>(config);
            SetParameter(SystemParameterKind.incidentListConfiguration, serializedConfig, ouId, true);
        }

        /// <summary>
        /// Returns configuration of availability parameters count table for organization unit.
        /// </summary>
        /// <param name="ouId">Unique identifier of organization unit</param>
        /// <returns>Configuration of table</returns>
        public CustomStateObjects.AvailabilityTableCustomStateObject GetAvailabilityTableConfiguration(long ouId)
        {
            CustomStateObjects.AvailabilityTableCustomStateObject retConfig = null;
            // Returns null when nothing is stored or the stored value is null. Unlike the SMS,
            // device and error-reporting getters, it does not create or save a default.
            SystemParameter<string> sysParams = GetParameter<string>(SystemParameterKind.availabilityTableConfiguration, ouId, true);
            if (sysParams != null && sysParams.Value != null)
            {
                retConfig = XMLSerializationUtility.DeserializeObject<CustomStateObjects.AvailabilityTableCustomStateObject>(sysParams.Value);
                if (retConfig != null)
                {
                    //Pobranie konfiguracji z tabeli dyspozytornii
                    Dictionary<string, List<long>> innerConfig = Framework.ServicesFactory.GetIncidentRegistryService().GetAvailabilityTableConfiguration();
                    // The registry is asked only after the XML deserializes to a non-null object.
                    // An empty registry result leaves the XML values as they are.
                    if (innerConfig.Count > 0)
                    {
                        // Registry values override what was read from the XML. Unlike the setter,
                        // the else branch covers every unit type other than KW, not just
                        // KG.
                        if (Framework.LoggedUser.OU.TypeId == (long)OrganizationUnitTypes.KW)
                        {
                            if (innerConfig.ContainsKey("POJAZDY"))
                            {
                                retConfig.SelectedVehiclesToCount = innerConfig["POJAZDY"];
                            }
                            if (innerConfig.ContainsKey("DNI"))
                            {
                                // Only the first list element is used, cast to short; for example,
                                // a stored list {7} gives CountRateForDays 7.
                                retConfig.CountRateForDays = (short)innerConfig["DNI"][0];
                            }
                            // Columns are matched by the same upper-cased OriginalName the setter
                            // used as the key. Columns without a registry entry keep their XML
                            // values.
                            foreach (CustomStateObjects.AvailabilityTableCustomStateObject.DynamicColumn col in retConfig.SisDynamicColumns)
                            {
                                string colKeyName = col.OriginalName.ToUpper();
                                if (innerConfig.ContainsKey(colKeyName) == true)
                                {
                                    col.DictionaryValuesIds = innerConfig[colKeyName];
                                }
                            }
                            foreach (CustomStateObjects.AvailabilityTableCustomStateObject.DynamicColumn col in retConfig.IncidentsDynamicColumns)
                            {
                                string colKeyName = col.OriginalName.ToUpper();
                                if (innerConfig.ContainsKey(colKeyName) == true)
                                {
                                    col.DictionaryValuesIds = innerConfig[colKeyName];
                                }
                            }
                        }
                        else
                        {
                            if (innerConfig.ContainsKey("KG_POJAZDY"))
                            {
                                retConfig.SelectedKGVehiclesToCount = innerConfig["KG_POJAZDY"];
                            }
                            if (innerConfig.ContainsKey("KG_GODZ"))
                            {
                                // As with DNI, only index 0 of the KG_GODZ list is read and
                                // narrowed to short.
                                retConfig.CountKGDiagramForHours = (short)innerConfig["KG_GODZ"][0];
                            }
                        }
                    }
                }
            }
            return retConfig;
        }

        public CustomStateObjects.IncidentCardConfigurationCustomObject GetIncidentCardConfiguration(long ouId)
        {
            CustomStateObjects.IncidentCardConfigurationCustomObject config = null;
            // Returns null when nothing is stored, with no default created. Callers must handle a
            // null configuration.
            SystemParameter<string> sysParams = GetParameter<string>(SystemParameterKind.incidentCardConfiguration, ouId, true);
            if (sysParams != null && sysParams.Value != null)
            {
                config = XMLSerializationUtility.DeserializeObject<CustomStateObjects.IncidentCardConfigurationCustomObject>(sysParams.Value);
            }
            return config;
        }

        public CustomStateObjects.IncidentListCustomStateObject GetIncidentListConfiguration(long ouId)
        {
            CustomStateObjects.IncidentListCustomStateObject config = null;
            // Same pattern as the incident card getter: null when absent, otherwise the
            // deserialized XML.
            SystemParameter<string> sysParams = GetParameter<string>(SystemParameterKind.incidentListConfiguration, ouId, true);
            if (sysParams != null && sysParams.Value != null)
            {
                config = XMLSerializationUtility.DeserializeObject<CustomStateObjects.IncidentListCustomStateObject>(sysParams.Value);
            }
            return config;
        }

        public TrxConfigurationInfo GetTrxConfigurationInfo(long ouId)
        {
            TrxConfigurationInfo retConfig = null;
            SystemParameter<string> config = GetParameter<string>(SystemParameterKind.trxConfiguration, ouId, true);

            // A null parameter and a parameter with a null value are treated alike: both lead to
            // the default branch.
            if (config != null && config.Value != null)
            {
                retConfig = XMLSerializationUtility.DeserializeObject<TrxConfigurationInfo>(config.Value);
            }
            else
            {
                //Jeżeli w bazie nie ma zapisanej konfiguracji to tworzona jest nowa konfiguracja
                retConfig = TrxConfigurationInfo.CreateDefaultConfiguration();
                // Saving the default means the next read finds a stored value. The save also
                // clears the unit's cache and broadcasts a frame, so one first read causes a
                // service write.
                SetTrxConfigurationInfo(retConfig, ouId);
            }
            return retConfig;
        }

        public void SetTrxConfigurationInfo(TrxConfigurationInfo config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<TrxConfigurationInfo>(config);
            SetParameter(SystemParameterKind.trxConfiguration, serializedConfig, ouId, true);
        }

        /// <summary>
        /// Pobiera limit maksymalnej ilości rekordów MWD podawanych do SiS.
        /// </summary>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        /// <returns>Limit ilości rekordów MWD</returns>
        public int GetMWDSiSLimit(long ouId)
        {
            // Twenty is both the value returned when nothing is stored and the value saved in that
            // case.
            int retVal = 20;
            // The xml flag has no effect for int, so this reads numericType. That matches the int
            // SetParameter overload used by SetMWDSiSLimit.
            SystemParameter<int> param = GetParameter<int>(SystemParameterKind.mwdSiSLimit, ouId, true);
            if (param != null)
            {
                retVal = param.Value;
            }
            else
            {
                // Stores the default of 20 so later reads find it. This goes through the
                // cache-clearing, frame-sending write path.
                SetMWDSiSLimit(retVal, ouId);
            }
            return retVal;
        }

        /// <summary>
        /// Ustawia limit maksymalnej ilości rekordów MWD podawanych do SiS.
        /// </summary>
        /// <param name="mwdSiSLimit">Limit ilości rekordów MWD</param>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        public void SetMWDSiSLimit(int mwdSiSLimit, long ouId)
        {
            // Goes through the int overload, which stores numericType for ouId.
            SetParameter(SystemParameterKind.mwdSiSLimit, mwdSiSLimit, ouId);
        }

        /// <summary>
        /// Zwraca konfigurację modułu wysyłania SMS.
        /// </summary>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        /// <returns>Konfigurację modułu wysyłania SMS</returns>
        public SMSConfiguration GetSmsConfiguration(long ouId)
        {
            SMSConfiguration retVal = null;
            // When nothing is stored, a new SMSConfiguration is returned and also saved for ouId.
            // The device and error-reporting getters below follow the same create-and-save
            // pattern.
            SystemParameter<string> param = GetParameter<string>(SystemParameterKind.smsConfiguration, ouId, true);
            if (param != null && param.Value != null)
            {
                retVal = XMLSerializationUtility.DeserializeObject<SMSConfiguration>(param.Value);
            }
            else
            {
                retVal = new SMSConfiguration();
                SetSmsConfiguration(retVal, ouId);
            }
            return retVal;
        }

        /// <summary>
        /// Zwraca konfigurację modułu sterowania urządzeniami.
        /// </summary>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        /// <returns>Konfigurację modułu sterowania urządzeniami</returns>
        public DevicesConfiguration GetDevicesConfiguration(long ouId)
        {
            DevicesConfiguration retVal = null;
            // When nothing is stored, a new DevicesConfiguration is returned and saved for ouId.
            SystemParameter<string> param = GetParameter<string>(SystemParameterKind.devicesConfiguration, ouId, true);
            if (param != null && param.Value != null)
            {
                retVal = XMLSerializationUtility.DeserializeObject<DevicesConfiguration>(param.Value);
            }
            else
            {
                retVal = new DevicesConfiguration();
                SetDevicesConfiguration(retVal, ouId);
            }
            return retVal;
        }

        /// <summary>
        /// Zwraca konfigurację modułu informowania o błędach.
        /// </summary>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        /// <returns>Konfigurację modułu informowania o błędach</returns>
        public ErrorReportingConfiguration GetErrorReportingConfiguration(long ouId)
        {
            ErrorReportingConfiguration retVal = null;
            // When nothing is stored, a new ErrorReportingConfiguration is returned and saved for
            // ouId.
            SystemParameter<string> param = GetParameter<string>(SystemParameterKind.errorReporting, ouId, true);
            if (param != null && param.Value != null)
            {
                retVal = XMLSerializationUtility.DeserializeObject<ErrorReportingConfiguration>(param.Value);
            }
            else
            {
                retVal = new ErrorReportingConfiguration();
                SetErrorReportingConfiguration(retVal, ouId);
            }
            return retVal;
        }

        /// <summary>
        /// Zwraca polityki haseł na jednostce nadrzędnej.
        /// </summary>
        /// <returns>Polityka haseł</returns>
        public PasswordPolicy GetPasswordPolicy()
        {
            PasswordPolicy retVal = null;
            // The policy is kept on the unit given by Framework.HigherUnitByDBProd, not on the
            // logged user's unit. When that unit is null, nothing is read or saved.
            OrganizationUnit higherOU = Framework.HigherUnitByDBProd;
            if (higherOU != null)
            {
                SystemParameter<string> param = GetParameter<string>(SystemParameterKind.passwordPolicy, higherOU.Id, true);
                if (param != null && param.Value != null)
                {
                    retVal = XMLSerializationUtility.DeserializeObject<PasswordPolicy>(param.Value);
                }
                else
                {
                    // A missing stored policy is replaced by a new PasswordPolicy, and
                    // SetPasswordPolicy saves it on the same higher unit.
                    retVal = new PasswordPolicy();
                    SetPasswordPolicy(retVal);
                }
            }
            // Covers both the case with no higher unit and XML that deserializes to null, so
            // callers never receive null.
            if (retVal == null)
            {
                retVal = new PasswordPolicy();
            }
            return retVal;
        }

        /// <summary>
        /// Ustawia polityki haseł na jednostce nadrzędnej.
        /// </summary>
        /// <param name="policy">Polityka haseł</param>
        /// <returns>True - Jeżeli wszystko przebiegła pomyślnie; w przeciwnym wypadku false.</returns>
        public bool SetPasswordPolicy(PasswordPolicy policy)
        {
            // Returns false only when there is no higher unit. Otherwise the policy is serialized
            // and saved on that unit, and true is returned.
            OrganizationUnit higherOU = Framework.HigherUnitByDBProd;
            if (higherOU != null)
            {
                string serializedConfig = XMLSerializationUtility.SerializeObject<PasswordPolicy>(policy);
                SetParameter(SystemParameterKind.passwordPolicy, serializedConfig, higherOU.Id, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ustawia konfigurację modułu informowania o błędach.
        /// </summary>
        /// <param name="config">Konfiguracja modułu informowania o błędach</param>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        public void SetErrorReportingConfiguration(ErrorReportingConfiguration config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<ErrorReportingConfiguration>(config);
            SetParameter(SystemParameterKind.errorReporting, serializedConfig, ouId, true);
        }

        /// <summary>
        /// Ustawia konfigurację modułu wysyłania SMS.
        /// </summary>
        /// <param name="config">Konfiguracja modułu wysyłania SMS</param>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        public void SetSmsConfiguration(SMSConfiguration config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<SMSConfiguration>(config);
            SetParameter(SystemParameterKind.smsConfiguration, serializedConfig, ouId, true);
        }

        /// <summary>
        /// Ustawia konfigurację modułu sterowania urządzeniami.
        /// </summary>
        /// <param name="config">Konfiguracja modułu Sterowania urządzeniami</param>
        /// <param name="ouId">Unikalny identyfikator jednostki</param>
        public void SetDevicesConfiguration(DevicesConfiguration config, long ouId)
        {
            string serializedConfig = XMLSerializationUtility.SerializeObject<DevicesConfiguration>(config);
            SetParameter(SystemParameterKind.devicesConfiguration, serializedConfig, ouId, true);
        }

        /// <summary>
        /// The string overloads resolve to xmlType or stringType from the xml flag. An XML string
        /// saved with xml false lands under stringType, and an xml read would not find it.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, string value)
        {
            SetParameter(kind, value, false);
        }

        public void SetParameter(SystemParameterKind kind, string value, long ouId)
        {
            SetParameter(kind, value, ouId, false);
        }

        /// <summary>
        /// With no ouId, the logged user's unit is used, as in the read overloads.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, string value, bool xml)
        {
            if (xml == true)
            {
                SetParameter(kind, value, SystemParameterType.xmlType, Framework.LoggedUser.OUId);
            }
            else
            {
                SetParameter(kind, value, SystemParameterType.stringType, Framework.LoggedUser.OUId);
            }
        }

        public void SetParameter(SystemParameterKind kind, string value, long ouId, bool xml)
        {
            if (xml == true)
            {
                SetParameter(kind, value, SystemParameterType.xmlType, ouId);
            }
            else
            {
                SetParameter(kind, value, SystemParameterType.stringType, ouId);
            }
        }

        /// <summary>
        /// Bool values are stored as boolType. GetParameter&lt;bool&gt; reads the same storage
        /// type.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, bool value)
        {
            SetParameter(kind, value, SystemParameterType.boolType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, bool value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.boolType, ouId);
        }

        /// <summary>
        /// Short, int and long overloads all store numericType, matching the single numeric storage
        /// type that GetParameter uses for these three types.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, short value)
        {
            SetParameter(kind, value, SystemParameterType.numericType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, short value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.numericType, ouId);
        }

        public void SetParameter(SystemParameterKind kind, int value)
        {
            SetParameter(kind, value, SystemParameterType.numericType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, int value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.numericType, ouId);
        }

        public void SetParameter(SystemParameterKind kind, long value)
        {
            SetParameter(kind, value, SystemParameterType.numericType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, long value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.numericType, ouId);
        }

        /// <summary>
        /// Float and double both store floatingType, as GetParameter expects for either type.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, float value)
        {
            SetParameter(kind, value, SystemParameterType.floatingType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, float value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.floatingType, ouId);
        }

        public void SetParameter(SystemParameterKind kind, double value)
        {
            SetParameter(kind, value, SystemParameterType.floatingType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, double value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.floatingType, ouId);
        }

        /// <summary>
        /// DateTime values are stored as dateTimeType, the type GetParameter&lt;DateTime&gt; reads.
        /// </summary>
        public void SetParameter(SystemParameterKind kind, DateTime value)
        {
            SetParameter(kind, value, SystemParameterType.dateTimeType, Framework.LoggedUser.OUId);
        }

        public void SetParameter(SystemParameterKind kind, DateTime value, long ouId)
        {
            SetParameter(kind, value, SystemParameterType.dateTimeType, ouId);
        }

        /// <summary>
        /// Every public write ends here. The order is: save through the service, clear the cache,
        /// then broadcast a frame. If the service call throws, the cache is left as it was and no
        /// frame is sent.
        /// </summary>
        private void SetParameter(SystemParameterKind kind, object value, SystemParameterType valueType, long ouId)
        {
            usersService.SetSystemParameter(kind, valueType, value, ouId);

            lock (paramsCache)
            {
                // The whole unit entry is dropped, not only the written kind and type. After any
                // write, every parameter of that unit is fetched from the service again on its
                // next read.
                paramsCache.Remove(ouId);
            }
            // The frame carries only the command class and the unit id. Receivers handle it in
            // ProcessOUFrame by dropping their cache entry for that unit.
            XOrganizationUnitFrame.XOrganizationUnitData frameData =
                new XOrganizationUnitFrame.XOrganizationUnitData();
            frameData.CommandNumber = (byte)XCommandClass.CfdOrganizationUnit;
            frameData.RecordID = ouId;
            Framework.XACC.Send(frameData);
        }

        /// <summary>
        /// Walks the three cache levels (unit, kind, storage type) and returns false as soon as one
        /// is missing. Callers must hold the paramsCache lock.
        /// </summary>
        private bool GetParamFromCache<ValueType>(SystemParameterKind paramKind, SystemParameterType paramType, long ouId, out SystemParameter<ValueType> paramValue)
        {
            Dictionary<SystemParameterKind, Dictionary<SystemParameterType, SystemParameter<object>>> ouParamsCache = null;
            paramValue = null;

            if (paramsCache.TryGetValue(ouId, out ouParamsCache))
            {
                Dictionary<SystemParameterType, SystemParameter<object>> ouTypeParamsCache = null;
                if (ouParamsCache.TryGetValue(paramKind, out ouTypeParamsCache))
                {
                    SystemParameter<object> objSParam = null;

                    if (ouTypeParamsCache.TryGetValue(paramType, out objSParam))
                    {
                        // A cached null stands for a known-absent parameter. paramValue stays
                        // null, but the method still reports a hit.
                        if (objSParam != null)
                        {
                            // Each hit builds a new typed wrapper around the cached value. The
                            // value is unboxed with a direct cast to ValueType.
                            paramValue = new SystemParameter<ValueType>();
                            paramValue.Modified = objSParam.Modified;
                            paramValue.ModifierId = objSParam.ModifierId;
                            paramValue.Value = (ValueType)objSParam.Value;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the typed parameter into an object-typed wrapper and inserts it, creating any
        /// missing inner dictionaries. Callers must hold the paramsCache lock and must have just
        /// had a miss for the same key.
        /// </summary>
        private void AddParamToCache<ValueType>(SystemParameterKind paramKind, SystemParameterType paramType, long ouId, SystemParameter<ValueType> paramValue)
        {
            Dictionary<SystemParameterKind, Dictionary<SystemParameterType, SystemParameter<object>>> ouParamsCache = null;
            Dictionary<SystemParameterType, SystemParameter<object>> ouTypeParamsCache = null;

            SystemParameter<object> objSParam = null;
            // A null paramValue is stored as a null entry. GetParamFromCache then reports it as a
            // hit with no value.
            if (paramValue != null)
            {
                objSParam = new SystemParameter<object>();
                objSParam.Modified = paramValue.Modified;
                objSParam.ModifierId = paramValue.ModifierId;
                objSParam.Value = paramValue.Value;
            }

            // There are three insert cases: the unit and kind both exist (add only the type), only
            // the unit exists (add a kind map), or neither exists (build both maps).
            if (paramsCache.TryGetValue(ouId, out ouParamsCache))
            {
                if (ouParamsCache.TryGetValue(paramKind, out ouTypeParamsCache))
                {
                    // Add is used, not the indexer. This relies on the earlier miss under the same
                    // lock, which guarantees that this type key is absent.
                    ouTypeParamsCache.Add(paramType, objSParam);
                }
                else
                {
                    ouTypeParamsCache = new Dictionary<SystemParameterType, SystemParameter<object>>();
                    ouTypeParamsCache.Add(paramType, objSParam);
                    ouParamsCache.Add(paramKind, ouTypeParamsCache);
                }
            }
            else
            {
                ouParamsCache = new Dictionary<SystemParameterKind, Dictionary<SystemParameterType, SystemParameter<object>>>();
                ouTypeParamsCache = new Dictionary<SystemParameterType, SystemParameter<object>>();
                ouTypeParamsCache.Add(paramType, objSParam);
                ouParamsCache.Add(paramKind, ouTypeParamsCache);
                paramsCache.Add(ouId, ouParamsCache);
            }
        }

        /// <summary>
        /// Handler registered in the constructor for frames of the organization-unit class.
        /// </summary>
        private void ProcessOUFrame(object sender, FrameDataEventArgs eventArgs)
        {
            // The command number is checked again before the cast, since the cast to
            // XOrganizationUnitData is only valid for that class.
            if (eventArgs.FrameData.CommandNumber == (byte)XCommandClass.CfdOrganizationUnit)
            {
                XOrganizationUnitFrame.XOrganizationUnitData frameData =
                    (XOrganizationUnitFrame.XOrganizationUnitData)eventArgs.FrameData;

                lock (paramsCache)
                {
                    // Removes the whole unit entry under the same lock as reads and writes. A
                    // missing key is ignored by Dictionary.Remove.
                    paramsCache.Remove(frameData.RecordID);
                }
            }
        }
    }
}
