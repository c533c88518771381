using System;
using System.Runtime.Remoting.Lifetime;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.DAO.Facade.DDDSO;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.EWID;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.DAO.Facade.Main;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.DAO.Facade.Multimedia;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.DAO.Facade.Roles;
using Obvetor.ObraTix.DAO.Facade.SMS;
using Obvetor.ObraTix.DAO.Facade.TAPI;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.Model.Entities.Devices;

namespace Obvetor.ObraTix.DAO.Facade
{
  using Obvetor.ObraTix.DAO.Facade.BSIS;
  using Obvetor.ObraTix.Model.Abstract;

  /// <summary>
  /// <para><b>English: </b><a href="http://en.wikipedia.org/wiki/Abstract_factory_pattern"  target="_blank">Abstract factory pattern</a> interface for DAO classes that inherits from <see cref="Obvetor.ObraTix.DAO.Facade.IGenericDAO&lt;T&gt;"/> and enables to create and configure instances of this kind of classes.</para>
  /// <para><b>Polish: </b>Interfejs <a href="http://en.wikipedia.org/wiki/Abstract_factory_pattern"  target="_blank">fabryki abstrakcyjnej</a> dla klas per&amp;#x015B;redników obiektów dziedzicz&amp;#x0105;cych z <see cref="Obvetor.ObraTix.DAO.Facade.IGenericDAO&lt;T&gt;"/> i pozwalaj&amp;#x0105;cych na ich tworzenie i konfiguracj&amp;#x0119;.</para>
  /// </summary>
  public interface IDAOFactory
  {
    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="SimpleDictionaryDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="SimpleDictionaryDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="SimpleDictionaryDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="SimpleDictionaryDAO"/>.</para>
    /// </returns>
    ISimpleDictionaryDAO GetSimpleDictionaryDAO();
    
    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="SimpleDictionaryValueDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="SimpleDictionaryValueDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="SimpleDictionaryValueDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="SimpleDictionaryValueDAO"/>.</para>
    /// </returns>
    ISimpleDictionaryValueDAO GetSimpleDictionaryValueDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="UserRolesDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="UserRolesDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="UserRolesDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="UserRolesDAO"/>.</para>
    /// </returns>
    IUserRolesDAO GetUserRolesDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="UserDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="UserDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="UserDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="UserDAO"/>.</para>
    /// </returns>
    IUserDAO GetUserDAO();

    /// <summary>
    /// Hands out the reader and writer for a user's password history records; like the other
    /// getters, each call returns a configured instance of the DAO.
    /// </summary>
    IUserPasswordHistoryDAO GetUserPasswordHistoryDAO();

    /// <summary>
    /// Returns the DAO for integration users, kept apart from the interactive user DAO.
    /// </summary>
    IIntegrationUserDAO GetIntegrationUserDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ADMDictionaryDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ADMDictionaryDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ADMDictionaryDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ADMDictionaryDAO"/>.</para>
    /// </returns>
    IADMDictionaryDAO GetADMDictionaryDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="OrganizationUnitDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="OrganizationUnitDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="OrganizationUnitDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="OrganizationUnitDAO"/>.</para>
    /// </returns>
    IOrganizationUnitDAO GetOrganizationUnitDAO();


    /// <summary>
    /// Returns the DAO for organization unit addresses.
    /// </summary>
    IOrganizationUnitAddressDAO GetOrganizationUnitAddressDAO();

    /// <summary>
    /// Returns the DAO for the organization unit PSP records; the name is used as it stands.
    /// </summary>
    IOrganizationUnitPSPDAO GetOrganizationUnitPSPDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="OrganizationUnit2OrganizationUnitDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="OrganizationUnit2OrganizationUnitDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="OrganizationUnit2OrganizationUnitDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="OrganizationUnit2OrganizationUnitDAO"/>.</para>
    /// </returns>
    IOrganizationUnit2OrganizationUnitDAO GetOrganizationUnit2OrganizationUnitDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ContactDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ContactDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ContactDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ContactDAO"/>.</para>
    /// </returns>
    IContactDAO GetContactDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ContactObject2ContactObjectGroupDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ContactObject2ContactObjectGroupDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ContactObject2ContactObjectGroupDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ContactObject2ContactObjectGroupDAO"/>.</para>
    /// </returns>
    IContactObject2ContactObjectGroupDAO GetContactObject2ContactObjectGroupDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ContactObjectDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ContactObjectDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ContactObjectDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ContactObjectDAO"/>.</para>
    /// </returns>
    IContactObjectDAO GetContactObjectDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ContactObjectGroupDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ContactObjectGroupDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ContactObjectGroupDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ContactObjectGroupDAO"/>.</para>
    /// </returns>
    IContactObjectGroupDAO GetContactObjectGroupDAO();

    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="ContactObject2ContactObjectDAO"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje  instancje klas implementuj&amp;#x0105;cych interfejs <see cref="ContactObject2ContactObjectDAO"/>.</para>
    /// </summary>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="ContactObject2ContactObjectDAO"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klasy implementuj&amp;#x0105;cej <see cref="ContactObject2ContactObjectDAO"/>.</para>
    /// </returns>
    IContactObject2ContactObjectDAO GetContactObject2ContactObjectDAO();

    /// <summary>
    /// Returns the DAO for ContactObjectMPK records, the same type that
    /// IContactObjectDAO.GetContactObjectMPK returns for a single contact object.
    /// </summary>
    IContactObjectMPKDAO GetContactObjectMPKDAO();

    /// <summary>
    /// The KOG getters that follow hand out DAOs for KOG elements and for the link tables that tie
    /// them to flags, responsible objects, URI links and synonyms.
    /// </summary>
    IKOGElementDAO GetKOGElementDAO();

    IKOG2FlagDAO GetKOG2FlagDAO();

    IKOG2ResponsibleObjectDAO GetKOG2ResponsibleObjectDAO();

    IKOG2URILinkDAO GetKOG2URILinkDAO();

    IKOGSynonymDAO GetKOGSynonymDAO();

    /// <summary>
    /// Returns the DAO for URI links, the records that the KOG2URILink and AgendaUriLink tables
    /// point at.
    /// </summary>
    IURILinkDAO GetURILinkDAO();

    /// <summary>
    /// The BSIS getters that follow return DAOs for BSIS elements and for their kinds and link
    /// tables (persons, vehicles, equipment, storage, crews, withdrawals); several of these
    /// interfaces extend IBSISGenericDAO as well as IGenericDAO.
    /// </summary>
    IBSISElementDAO GetBSISElementDAO();

    IBSISPersonDAO GetBSISPersonDAO();

    IBSISStateDAO GetBSISStateDAO();

    IBSISChemicalsDAO GetBSISChemicalsDAO();

    IBSISLogisticDAO GetBSISLogisticDAO();

    IBSISEquipmentDAO GetBSISEquipmentDAO();

    IBSISVehicleDAO GetBSISVehicleDAO();

    IBSISPersonSpecialityDAO GetBSISPersonSpecialityDAO();

    IBSISPersonLanguageDAO GetBSISPersonLanguageDAO();

    IBSISStorageDAO GetBSISStorageDAO();

    IBSISPersonCoursesDAO GetBSISPersonCoursesDAO();

    IBSISOrganizationUnitCrewDAO GetBSISOrganizationUnitCrewDAO();

    IBSISOrganizationUnitManagementDAO GetBSISOrganizationUnitManagementDAO();

    IBSISVehicleCrewDAO GetBSISVehicleCrewDAO();

    IBSISWithdrawDAO GetBSISWithdrawDAO();

    IContactObject2SpecialGroupDAO GetContactObject2SpecialGroupDAO();

    IContactObjectDisabledDAO GetContactObjectDisabledDAO();

    IBSISOrganizationUnitChemicalsDAO GetBSISOrganizationUnitChemicalsDAO();

    IOrganizationUnitBTParamsDAO GetOrganizationUnitBTParamsDAO();

    IBSISElementParameterDAO GetBSISElementParameterDAO();

    IBSISRWDisplayDAO GetBSISRWDisplayDAO();

    ICatBT2CatSISParamDAO GetCatBT2CatSISParamDAO();

    IDictionaryValue2DictionaryValueDAO GetDictionaryValue2DictionaryValueDAO();

    /// <summary>
    /// Messages are stored in three parts: the message itself, its recipients, and the state of
    /// each recipient.
    /// </summary>
    IMsgMessageDAO GetMsgMessageDAO();

    IMsgMessageRecipientDAO GetMsgMessageRecipientDAO();

    IMsgMessageRecipientStateDAO GetMsgMessageRecipientStateDAO();

    /// <summary>
    /// The reserve getters cover both the BSIS side (assignment, status) and the Reserve records
    /// with their form direction, status and visibility.
    /// </summary>
    IBSISReserveAssignmentDAO GetBSISReserveAssignmentDAO();

    IBSISReserveStatusDAO GetBSISReserveStatusDAO();

    IReserveDAO GetReserveDAO();

    IReserveFormDirectionDAO GetReserveFormDirectionDAO();

    IReserveStatusDAO GetReserveStatusDAO();

    IReserveVisibilityDAO GetReserveVisibilityDAO();

    /// <summary>
    /// These limit DAOs keep the staff, personnel and voivodeship limits for organization units as
    /// separate records, each with its own DAO.
    /// </summary>
    IBSISOrganizationUnitStaffDAO GetBSISOrganizationUnitStaffDAO();

    IBSISOrganizationUnitPersonnelLimitsDAO GetBSISOrganizationUnitPersonnelLimitsDAO();

    IBSISOrganizationUnitStaffLimitsDAO GetBSISOrganizationUnitStaffLimitsDAO();

    IBSISOrganizationUnitVoivodeshipLimitsDAO GetBSISOrganizationUnitVoivodeshipLimitsDAO();

    /// <summary>
    /// The dispatch getters split a dispatch into the dispatch record, the dispatched BSIS
    /// elements, the dispatched crews and the dispatch events.
    /// </summary>
    IDispatchDAO GetDispatchDAO();

    IDispatchedBSISDAO GetDispatchedBSISDAO();

    IDispatchedCrewDAO GetDispatchedCrewDAO();

    IDispatchEventDAO GetDispatchEventDAO();

    /// <summary>
    /// The incident getters cover the incident and the records hanging off it, such as notices,
    /// diary, flags, local attributes, grouping, visibility, recordings and links.
    /// </summary>
    IIncidentDAO GetIncidentDAO();

    IIncident2NoticeDAO GetIncident2NoticeDAO();

    IIncidentDiaryDAO GetIncidentDiaryDAO();

    IIncidentFlagDAO GetIncidentFlagDAO();

    IIncidentLocalAttributesDAO GetIncidentLocalAttributesDAO();

    INoticeDAO GetNoticeDAO();

    INoticeInformedServiceDAO GetNoticeInformedServiceDAO();

    IIncidentLocalGroupingDAO GetIncidentLocalGroupingDAO();

    IIncidentVisibilityDAO GetIncidentVisibilityDAO();

    INotice2NoticeRecordingDAO GetNotice2NoticeRecordingDAO();

    INoticeRecordingDAO GetNoticeRecordingDAO();

    IADMLocalCoordinatesDAO GetADMLocalCoordinatesDAO();

    IIncidentLinkDAO GetIncidentLinkDAO();

    IBSISVehicleCrewTemplateDAO GetBSISVehicleCrewTemplateDAO();

    IMWDEventDAO GetMWDEventDAO();

    IContact2KOGDAO GetContact2KOGDAO();

    IMultimediaDAO GetMultimediaDAO();

    /// <summary>
    /// The Meldunek getters return one base DAO plus DAOs for its detail records; the names are
    /// used as they stand.
    /// </summary>
    IMeldunekBaseDAO GetMeldunekBaseDAO();

    IMeldunekDAO GetMeldunekDAO();

    IMeldunekKierDzDAO GetMeldunekKierDzDAO();

    IMeldunekONZDAO GetMeldunekONZDAO();

    IMeldunekRanniDAO GetMeldunekRanniDAO();

    /// <summary>
    /// KG and KW crew reports each come as a header DAO and a data DAO.
    /// </summary>
    IReportCrewKGDataDAO GetReportCrewKGDataDAO();

    IReportCrewKGHeaderDAO GetReportCrewKGHeaderDAO();

    IReportCrewKWDataDAO GetReportCrewKWDataDAO();

    IReportCrewKWHeaderDAO GetReportCrewKWHeaderDAO();

    IMeldunekCheckDAO GetMeldunekCheckDAO();

    IMeldunekOpisDAO GetMeldunekOpisDAO();

    /// <summary>
    /// The SMS getters cover outgoing messages, messages from remote sources, and templates.
    /// </summary>
    ISMSMessageDAO GetSMSMessageDAO();

    ISMSRemoteMessageDAO GetSMSRemoteMessageDAO();

    ISMSTemplateDAO GetSMSTemplateDAO();

    IEwidStatParameterDAO GetEwidStatParameterDAO();

    IReportLogDAO GetReportLogDAO();

    IOrganizationUnitProtectedADMDAO GetOrganizationUnitProtectedADMDAO();

    /// <summary>
    /// BT reports are split into a header, data rows and sources; IBTReportHeaderDAO loads the data
    /// and source lists for a header.
    /// </summary>
    IBTReportDataDAO GetBTReportDataDAO();

    IBTReportHeaderDAO GetBTReportHeaderDAO();

    IBTReportSourceDAO GetBTReportSourceDAO();

    ILocalCatSSGroupDAO GetLocalCatSSGroupDAO();

    ILocalCatSSGroup2CatSSDAO GetLocalCatSSGroup2CatSSDAO();

    /// <summary>
    /// The shift report getters cover the report, its CatSS entries, crews and incidents; the
    /// template DAO is returned further down.
    /// </summary>
    IShiftReportDAO GetShiftReportDAO();

    IShiftReportCatSSDAO GetShiftReportCatSSDAO();

    IShiftReportCrewDAO GetShiftReportCrewDAO();

    IShiftReportIncidentDAO GetShiftReportIncidentDAO();

    /// <summary>
    /// The DID getters cover the DID record, its template and its note template.
    /// </summary>
    IDIDDAO GetDIDDAO();

    IDIDTplDAO GetDIDTplDAO();

    IDIDNoteTplDAO GetDIDNoteTplDAO();

    /// <summary>
    /// The MWD getters cover dispatch groups, group entries and their parameters, flag entries and
    /// their parameters.
    /// </summary>
    IMWDDispatchGroupsDAO GetMWDDispatchGroupsDAO();

    IMWDDispatchGroupsEntryDAO GetMWDDispatchGroupsEntryDAO();

    IMWDDispatchGroupsEntryParamsDAO GetMWDDispatchGroupsEntryParamsDAO();

    IMWDFlagEntryParamsDAO GetMWDFlagEntryParamsDAO();

    IMWDFlagEntryDAO GetMWDFlagEntryDAO();

    ITapiPrefixDAO GetTapiPrefixDAO();

    IMsgTemplateDAO GetMsgTemplateDAO();

    IAgendaDAO GetAgendaDAO();

    IAgendaUriLinkDAO GetAgendaUriLinkDAO();

    /// <summary>
    /// The DDDSO getters cover elements, their labels, links and recordings, plus labels, templates
    /// and template labels.
    /// </summary>
    IDDDSOElementDAO GetDDDSOElementDAO();

    IDDDSOElementLabelDAO GetDDDSOElementLabelDAO();

    IDDDSOElementLinkDAO GetDDDSOElementLinkDAO();

    IDDDSOElementRecordingDAO GetDDDSOElementRecordingDAO();

    IDDDSOLabelDAO GetDDDSOLabelDAO();

    IDDDSOTemplateDAO GetDDDSOTemplateDAO();

    IDDDSOTemplateLabelDAO GetDDDSOTemplateLabelDAO();


    /// <summary>
    /// The crew outline getters cover the outline, its entries and the crew template for an
    /// organization unit.
    /// </summary>
    IBSISOrganizationUnitCrewOutlineDAO GetBSISOrganizationUnitCrewOutlineDAO();

    IBSISOrganizationUnitCrewOutlineEntryDAO GetBSISOrganizationUnitCrewOutlineEntryDAO();

    IBSISOrganizationUnitCrewTemplateDAO GetBSISOrganizationUnitCrewTemplateDAO();

    IIncidentDealingProcedureDAO GetIncidentDealingProcedureDAO();

    IShiftReportTemplateDAO GetShiftReportTemplateDAO();

    ITapiLogEventDAO GetTapiLogEventDAO();
    
    /// <summary>
    /// Device configuration and device capability configuration each have their own DAO.
    /// </summary>
    IDeviceConfigDAO GetDeviceConfigDAO();
    IDeviceCapabilityConfigDAO GetDeviceCapabilityConfigDAO();

    /// <summary>
    /// The client getters cover general, API-access, integration and PSP clients of an organization
    /// unit, each through a separate DAO.
    /// </summary>
    IOrganizationUnitClientDAO GetOrganizationUnitClientDAO();

    IOrganizationUnitClientApiAccessDAO GetOrganizationUnitClientApiAccessDAO();

    IOrganizationUnitIntegrationClientDAO GetOrganizationUnitIntegrationClientDAO();

    IOrganizationUnitPspClientDAO GetOrganizationUnitPspClientDAO();

    /// <summary>
    /// Returns the DAO for user service codes.
    /// </summary>
    IUserServiceCodeDAO GetUserServiceCodeDAO();

    // AVL-U

    IAVLURequestDAO GetAVLURequestDAO();

    /// <summary>
    /// AVL-U clients are grouped through a link table, with access lists and devices kept per
    /// client.
    /// </summary>
    IAVLUClientDAO GetAVLUClientDAO();

    IAVLUClient2ClientGroupDAO GetAVLUClient2ClientGroupDAO();

    IAVLUClientACLDAO GetAVLUClientACLDAO();

    IAVLUClientDeviceDAO GetAVLUClientDeviceDAO();

    IAVLUClientGroupDAO GetAVLUClientGroupDAO();

    /// <summary>
    /// URI resources and access protocols are joined through the Resource2AccessProtocol DAO.
    /// </summary>
    IAVLUURIAccessProtocolDAO GetAVLUURIAccessProtocolDAO();

    IAVLUURIResourceDAO GetAVLUURIResourceDAO();

    IAVLUURIResource2AccessProtocolDAO GetAVLUURIResource2AccessProtocolDAO();

    /// <summary>
    /// Returns the DAO for GeoPosition records, the same type that IBSISBaseDAO.GetGeoPosition
    /// returns.
    /// </summary>
    IGeoPositionDAO GetGeoPositionDAO();

	  /// <summary>
	  /// Returns the DAO for messages stored for tracked devices.
	  /// </summary>
	  IDeviceMessageDAO GetDeviceMessageDAO();


    /// <summary>
    /// <para><b>English: </b>Creates and configures instances of classes that implements <see cref="IBaseDAO"/> that implements access to a persistent entity of type <see cref="StandardPersistentEntity"/>.</para>
    /// <para><b>Polish: </b>Tworzy i konfiguruje instancje klas implementuj&amp;#x0105;cych interfejs <see cref="IBaseDAO"/> zapewniaj&amp;#x0105;cych dost&amp;#x0119;p do zapisu obiektu typu <see cref="StandardPersistentEntity"/>.</para>
    /// </summary>
    /// <param name="o">
    /// <para><b>English: </b>A tranferable persistent entity that guides the creation of a configured instance  of <see cref="IBaseDAO"/>.</para>
    /// <para><b>Polish: </b>Obiekt zapisywalny s&amp;#x0142;u&amp;#x017C;&amp;#x0105;cy do wybrania implementacji na podstawie jego typu.</para>
    /// </param>
    /// <returns>
    /// <para><b>English: </b>A configured instance of a class that implements <see cref="IBaseDAO"/> chosen on the base of the type of transferable persistent entity  <see cref="StandardPersistentEntity"/>.</para>
    /// <para><b>Polish: </b>Skonfigurowana instancja klas implementuj&amp;#x0105;cych interfejs <see cref="IBaseDAO"/> wybrana na podstawie typu obiektu bazodanowego <see cref="StandardPersistentEntity"/>.</para>
    /// </returns>
    IBaseDAO GetDAOForEntity(StandardPersistentEntity o);

    /// <summary>
    /// Returns the time used for business stamps. Callers that stamp records should use this value,
    /// not DateTime.Now, so all DAOs agree on one clock source.
    /// </summary>
    DateTime GetBusinessTime();

    /// <summary>
    /// Returns the DAO for MWD minimum fireman amounts.
    /// </summary>
    IMWDMinFiremanAmountDAO GetMWDMinFiremanAmountDAO();
  }
}
