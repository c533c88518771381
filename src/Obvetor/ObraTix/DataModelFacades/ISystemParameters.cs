using System;
using System.Collections.Generic;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Incidents.TrxConfiguration;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy;

namespace Obvetor.ObraTix.DataModelFacades
{
    /// <summary>
    /// Parametry systemowe
    /// Sposób prezentacji i zarządzania parametrami systemowymi.
    /// </summary>
    public interface ISystemParameters
    {
        /// <summary>
        /// Retrieves parameter from cache.
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind);

        /// <summary>
        /// get sitem parameter or deafult value if parameter not found 
        /// </summary>
        SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, ValueType defaultValue);

        /// <summary>
        /// Retrieves parameter for a given ou_id from cache.
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, long ouId);

        /// <summary>
        /// get system parameter or defualt value if system parameter not found
        /// </summary>
        SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, long ouId, ValueType defaultValue);

        /// <summary>
        /// For string-type parameters.
        /// Retrieves parameter as xml from cache.
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, bool xml);

        /// <summary>
        /// For string-type parameters.
        /// get parameter as xml from cache or if parameter not found returns default value
        /// 
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, ValueType defaultValue, bool xml);

        /// <summary>
        /// For string-type parameters.
        /// Retrieves parameter for a given ou_id as xml from cache.
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameter<ValueType>(SystemParameterKind paramKind, long ouId, bool xml);

        /// <summary>
        /// For string-type parameters.
        /// get parameter for a given ou_id as xml from cache 
        /// or if parameter not found set and save user default as xml and return
        /// In case it is not found, will attempt to get it
        /// from the table.
        /// null, if does not exist in either.
        /// </summary>
        SystemParameter<ValueType> GetParameterOrDefault<ValueType>(SystemParameterKind paramKind, long ouId, ValueType defaultValue, bool xml);

        /// <summary>
        /// Metoda udostępniająca informacje o certyfikatach dedykowanych dla OU
        /// </summary>
        /// <param name="ouId">OU do którego zwracane są dane</param>
        /// <returns>Lista danych o certyfikatach</returns>
        List<OrganizationUnitCertInfo> GetOUCertificateInfo(long ouId);

        /// <summary>
        /// Metoda ustawiająca informacje o certyfikatach dedykowanych dla OU
        /// </summary>
        /// <param name="certList">Lista danych o certyfikatach dedykowanych dla OU</param>
        /// <param name="ouId">Id OU</param>
        void SetOUCertificateInfo(List<OrganizationUnitCertInfo> certList, long ouId);

        /// <summary>
        /// Zwraca Obiekt Z Informacjami o konfiguracji transmisji
        /// </summary>
        /// <param name="ouId">OU</param>
        /// <returns>Obiekt Z Informacjami o konfiguracji transmisji</returns>
        TrxConfigurationInfo GetTrxConfigurationInfo(long ouId);

        /// <summary>
        /// Zwraca maksymalny limit Kategoria + Silę, które mają wyświetlić się w transmisji
        /// </summary>
        /// <param name="ouId">jednostka, dla której pobieramy parametr</param>
        /// <return>maksymalny limit Kategoria + Silę, które mają wyświetlić się w transmisji</return>
        int GetMWDSiSLimit(long ouId);

        /// <summary>
        /// Metoda ustawiająca Obiekt Z Informacjami o konfiguracji transmisji
        /// </summary>
        /// <param name="config">Obiekt W Informacjami o konfiguracji transmisji</param>
        /// <param name="ouId">OU!</param>
        void SetTrxConfigurationInfo(TrxConfigurationInfo config, long ouId);

        /// <summary>
        /// Ustawienie kategorii mwd i różnicy maksymalnej śili dla której maja wyświetlić się silenia.
        /// </summary>
        /// <param name="mwdSiSLimit">maksymlany limit, powyżej którego silęnia nie będą wyświetlać się w transmisji</param>
        /// <param name="ouId">OU</param>
        void SetMWDSiSLimit(int mwdSiSLimit, long ouId);

        /// <summary>
        /// Setting simple type system parameter
        /// Nonexistent parameters are added to DB.
        /// </summary>
        void SetParameter(SystemParameterKind kind, string value);

        /// <summary>
        /// Setting simple type system parameter
        /// Nonexistent parameters are added to DB.
        /// </summary>
        void SetParameter(SystemParameterKind kind, string value, long ouId);

        /// <summary>
        /// Stores a string parameter. The xml flag picks the xml form used by the matching
        /// GetParameter and GetParameterOrDefault overloads that take xml, so a value written with
        /// one flag should be read back with the same flag.
        /// </summary>
        void SetParameter(SystemParameterKind kind, string value, bool xml);

        /// <summary>
        /// Stores a string parameter for one organisation unit, in xml form when xml is true. It
        /// pairs with GetParameter(paramKind, ouId, xml). A value stored without ouId is a separate
        /// entry from one stored with it.
        /// </summary>
        void SetParameter(SystemParameterKind kind, string value, long ouId, bool xml);

        /// <summary>
        /// Stores a bool parameter with no organisation unit. Each typed SetParameter overload must
        /// be read back with GetParameter using the same ValueType, or the returned parameter will
        /// not carry the expected type.
        /// </summary>
        void SetParameter(SystemParameterKind kind, bool value);

        /// <summary>
        /// Stores a bool parameter for the given organisation unit. It pairs with
        /// GetParameter&lt;bool&gt;(kind, ouId).
        /// </summary>
        void SetParameter(SystemParameterKind kind, bool value, long ouId);

        /// <summary>
        /// Stores a short parameter with no organisation unit. Read it back with
        /// GetParameter&lt;short&gt;. An int literal passed as the value picks the int overload,
        /// not this one.
        /// </summary>
        void SetParameter(SystemParameterKind kind, short value);

        /// <summary>
        /// Stores a short parameter for the given organisation unit. Read it back with
        /// GetParameter&lt;short&gt;(kind, ouId).
        /// </summary>
        void SetParameter(SystemParameterKind kind, short value, long ouId);

        /// <summary>
        /// Stores an int parameter with no organisation unit. This is the overload that plain
        /// integer literals bind to.
        /// </summary>
        void SetParameter(SystemParameterKind kind, int value);

        /// <summary>
        /// Stores an int parameter for the given organisation unit. Watch the order of arguments:
        /// (kind, value, ouId) with two integral numbers can bind to a different overload if the
        /// value is written as a long.
        /// </summary>
        void SetParameter(SystemParameterKind kind, int value, long ouId);

        /// <summary>
        /// Stores an Int64 parameter with no organisation unit. Note the clash with the (kind, int
        /// value, long ouId) overload when the call mixes int and long arguments.
        /// </summary>
        void SetParameter(SystemParameterKind kind, Int64 value);

        /// <summary>
        /// Stores an Int64 parameter for the given organisation unit.
        /// </summary>
        void SetParameter(SystemParameterKind kind, Int64 value, long ouId);

        /// <summary>
        /// Stores a float parameter with no organisation unit. Read it back with
        /// GetParameter&lt;float&gt;.
        /// </summary>
        void SetParameter(SystemParameterKind kind, float value);

        /// <summary>
        /// Stores a float parameter for the given organisation unit.
        /// </summary>
        void SetParameter(SystemParameterKind kind, float value, long ouId);

        /// <summary>
        /// Stores a Double parameter with no organisation unit. Literals such as 1.5 are double, so
        /// they bind here rather than to the float overload.
        /// </summary>
        void SetParameter(SystemParameterKind kind, Double value);

        /// <summary>
        /// Stores a Double parameter for the given organisation unit.
        /// </summary>
        void SetParameter(SystemParameterKind kind, Double value, long ouId);

        /// <summary>
        /// Stores a DateTime parameter with no organisation unit. Read it back with
        /// GetParameter&lt;DateTime&gt;.
        /// </summary>
        void SetParameter(SystemParameterKind kind, DateTime value);

        /// <summary>
        /// Stores a DateTime parameter for the given organisation unit.
        /// </summary>
        void SetParameter(SystemParameterKind kind, DateTime value, long ouId);

        /// <summary>
        /// Get SMS configuration for a given OU
        /// </summary>
        SMSConfiguration GetSmsConfiguration(long ouId);

        /// <summary>
        /// Set SMS configuration for a given OU
        /// </summary>
        void SetSmsConfiguration(SMSConfiguration config, long ouId);

        /// <summary>
        /// Get devices configuration for a given OU
        /// </summary>
        DevicesConfiguration GetDevicesConfiguration(long ouId);

        /// <summary>
        /// Set devices configuration for a given OU
        /// </summary>
        void SetDevicesConfiguration(DevicesConfiguration config, long ouId);

        /// <summary>
        /// Pobiera konfigurację polityki haseł
        /// </summary>
        PasswordPolicy GetPasswordPolicy();

        /// <summary>
        /// Ustawia konfigurację polityki haseł
        /// </summary>
        /// <param name="policy">Konfiguracja nowej polityki</param>
        /// <returns>Czy polityka została zapisana</returns>
        bool SetPasswordPolicy(PasswordPolicy policy);

        /// <summary>
        /// Pobiera konfigurację raportowania błędów
        /// </summary>
        /// <param name="ouId">Jednostka organizacyjna</param>
        /// <returns>Konfigurację raportowania błędów</returns>
        ErrorReportingConfiguration GetErrorReportingConfiguration(long ouId);

        /// <summary>
        /// Ustawia konfigurację raportowania błędów
        /// </summary>
        /// <param name="config">Konfiguracja raportowania błędów</param>
        /// <param name="ouId">Jednostka organizacyjna, której ma odpowiadać konfiguracja</param>
        void SetErrorReportingConfiguration(ErrorReportingConfiguration config, long ouId);
    }
}
