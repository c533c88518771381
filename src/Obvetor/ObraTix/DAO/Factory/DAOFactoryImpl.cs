/*
 * Creates and wires the data-access objects for the entity model. Each Get…DAO method builds one
 * concrete DAO, passes it through SetUpDAO so it carries the current IGenericDBAccess and a
 * reference back to this factory, and returns it through its interface. The constructor stores the
 * DB access first and then fills a map from exact entity type names to one such DAO per name.
 * GetDAOForEntity turns an entity's runtime type name into a key for that map and returns a clone
 * of the stored DAO, or null when no key matches. GetBusinessTime asks the same DB access for the
 * time and uses the local clock when none is set.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.DBAccess.Facade;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.Roles;
using Obvetor.ObraTix.DAO.Facade.Users;
using Obvetor.ObraTix.DAO.Implementation.Dictionaries;
using Obvetor.ObraTix.DAO.Abstract;
using Obvetor.ObraTix.DAO.Implementation.Roles;
using Obvetor.ObraTix.DAO.Implementation.Users;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.DAO.Facade.OU;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.DAO.Implementation.OU;
using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.DAO.Implementation.Contacts;
using Obvetor.ObraTix.DAO.Facade.Contacts;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.DAO.Facade.KOG;
using Obvetor.ObraTix.DAO.Facade.Main;
using Obvetor.ObraTix.DAO.Implementation.KOG;
using Obvetor.ObraTix.DAO.Implementation.Main;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using Obvetor.ObraTix.DAO.Implementation.BSIS;
using Obvetor.ObraTix.Model.Entities.Msg;
using Obvetor.ObraTix.DAO.Facade.Msg;
using Obvetor.ObraTix.DAO.Implementation.Msg;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.DAO.Facade.Reserves;
using Obvetor.ObraTix.DAO.Implementation.Reserves;
using Obvetor.ObraTix.Model.Entities;
using Obvetor.ObraTix.Model.Entities.Incidents;
using Obvetor.ObraTix.DAO.Facade.Incidents;
using Obvetor.ObraTix.DAO.Implementation.Incidents;
using Obvetor.ObraTix.Model.Entities.MWD;
using Obvetor.ObraTix.Model.Entities.Multimedia;
using Obvetor.ObraTix.Model.Entities.EWID;
using Obvetor.ObraTix.DAO.Facade.EWID;
using Obvetor.ObraTix.DAO.Implementation.EWID;
using Obvetor.ObraTix.DAO.Facade.MWD;
using Obvetor.ObraTix.DAO.Implementation.MWD;
using Obvetor.ObraTix.DAO.Facade.Multimedia;
using Obvetor.ObraTix.DAO.Implementation.Multimedia;
using Obvetor.ObraTix.DAO.Implementation.SMS;
using Obvetor.ObraTix.DAO.Facade.SMS;
using Obvetor.ObraTix.Model.Entities.SMS;
using Obvetor.ObraTix.DAO.Implementation.TAPI;
using Obvetor.ObraTix.DAO.Facade.TAPI;
using Obvetor.ObraTix.Model.Entities.TAPI;
using Obvetor.ObraTix.DAO.Implementation.DDDSO;
using Obvetor.ObraTix.DAO.Facade.DDDSO;
using Obvetor.ObraTix.Model.Entities.DDDSO;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.DAO.Facade.Devices;
using Obvetor.ObraTix.DAO.Implementation.Devices;

namespace Obvetor.ObraTix.DAO.Factory
{
    /// <summary>
    /// Factory that builds a configured DAO for each entity type and, through GetDAOForEntity,
    /// finds the DAO for a given entity instance. Every Get…DAO method returns a new instance on
    /// each call.
    /// </summary>
    public class DAOFactoryImpl : IDAOFactory
    {
        /// <summary>
        /// Maps an entity's full runtime type name to a ready DAO instance. GetDAOForEntity hands
        /// out clones of these instances.
        /// </summary>
        private Dictionary<String, Object> entityToDAODict;

        /// <summary>
        /// Set by the constructor and by the DBAccess setter, and may be null. GetBusinessTime
        /// checks it for null, while SetUpDAO passes a null on to each new DAO unchanged.
        /// </summary>
        private IGenericDBAccess dbaAccess;

        /// <summary>
        /// The constructor calls the virtual Get…DAO methods. A subclass override therefore runs
        /// before the subclass's own constructor body, and it must not rely on fields that body
        /// sets.
        /// </summary>
        public DAOFactoryImpl(IGenericDBAccess dbaAccess)
        {
            // This must be set before the map is filled, because SetUpDAO copies DBAccess into
            // every DAO it creates.
            this.dbaAccess = dbaAccess;
            // Dictionary.Add throws ArgumentException on a duplicate key, so listing the same
            // entity name twice makes construction fail. Keys are compared ordinally and are
            // case-sensitive.
            entityToDAODict = new Dictionary<string, object>();
            // Entry order has no effect on lookup. It only decides which Get method runs first,
            // and therefore where construction stops if one of them throws.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionary", GetSimpleDictionaryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.SimpleDictionaryValue", GetSimpleDictionaryValueDAO());
            // A UserRole entity resolves here only because the key spells its type name exactly.
            // The method that supplies the DAO has a plural name, and that name plays no part in
            // matching.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Roles.UserRole", GetUserRolesDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Users.User", GetUserDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Users.IntegrationUser", GetIntegrationUserDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Users.UserPasswordHistory", GetUserPasswordHistoryDAO());
            // Each typed dictionary-value entity needs its own key, even though all of them use
            // the same DAO kind, because lookup matches the exact runtime type and never falls
            // back to a base class. Each call here also creates a separate instance.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ADMTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ADMSubtypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ReportDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.OUServiceDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ContactSubTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ContactTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.OUTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.RankDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.CountryDialCodeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.MeldunekDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.WithdrawTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.PersonFunctionDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.SimplePersonFunctionDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.PersonCourseDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.PersonMedicalExaminationDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.BSISCatSSDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.BSISCatSSParameterDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.DeviceIODictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.BSISMeasureDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.BTDictionaryValue", GetSimpleDictionaryValueDAO());
            // This key lacks the DictionaryValue suffix used by its neighbours, but it is still
            // matched by exact name and gets the same DAO kind.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.FunctionInOOValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.LanguageTierDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.IncidentSubTypeDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.IncidentSiWcprKindDictionaryValue", GetSimpleDictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit", GetOrganizationUnitDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitAddress", GetOrganizationUnitAddressDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitPSP", GetOrganizationUnitPSPDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnit2OrganizationUnit", GetOrganizationUnit2OrganizationUnitDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitProtectedADM", GetOrganizationUnitProtectedADMDAO());
            // The entity type here is named just ADM, although its DAO comes from
            // GetADMDictionaryDAO. Callers holding such an entity must rely on the key, not on the
            // method name.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ADM", GetADMDictionaryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.Contact", GetContactDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObject", GetContactObjectDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObjectGroup", GetContactObjectGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObject2ContactObjectGroup", GetContactObject2ContactObjectGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObject2ContactObject", GetContactObject2ContactObjectDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObjectMPK", GetContactObjectMPKDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.KOG.KOGElement", GetKOGElementDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.KOG.KOG2Flag", GetKOG2FlagDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.KOG.KOG2ResponsibleObject", GetKOG2ResponsibleObjectDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.KOG.KOG2URILink", GetKOG2URILinkDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.KOG.KOGSynonym", GetKOGSynonymDAO());
            // This key and KOG.KOG2URILink are unrelated entries. Each entity type reaches only
            // the DAO stored under its own name.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Main.URILink", GetURILinkDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISElement", GetBSISElementDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISPerson", GetBSISPersonDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISState", GetBSISStateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISChemicals", GetBSISChemicalsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISLogistic", GetBSISLogisticDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISEquipment", GetBSISEquipmentDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISVehicle", GetBSISVehicleDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISPersonSpeciality", GetBSISPersonSpecialityDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISPersonLanguage", GetBSISPersonLanguageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISStorage", GetBSISStorageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISPersonCourses", GetBSISPersonCoursesDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitCrew", GetBSISOrganizationUnitCrewDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitManagement", GetBSISOrganizationUnitManagementDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISVehicleCrew", GetBSISVehicleCrewDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISWithdraw", GetBSISWithdrawDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISRWDisplay", GetBSISRWDisplayDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObject2SpecialGroup", GetContactObject2SpecialGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.ContactObjectDisabled", GetContactObjectDisabledDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitChemicals", GetBSISOrganizationUnitChemicalsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitBTParams", GetOrganizationUnitBTParamsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISElementParameter", GetBSISElementParameterDAO());
            // This entity lives in the Dictionaries namespace, so its key uses that namespace and
            // not BSIS, despite the name.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.CatBT2CatSISParam", GetCatBT2CatSISParamDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.DictionaryValue2DictionaryValue", GetDictionaryValue2DictionaryValueDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.MsgMessageRecipient", GetMsgMessageRecipientDAO());
            // Every concrete message subtype is listed separately for the same exact-type reason.
            // An unlisted subtype gets null from GetDAOForEntity, even though its base type
            // MsgBaseMessage is listed.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.MsgBaseMessage", GetMsgMessageDAO());
            // Trace: a MsgText entity gives the key
            // "Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgText". Note the extra Messages
            // segment compared with MsgBaseMessage. That key maps to a MsgMessageDAOImpl clone.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgText", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgTextReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatchReserveReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatchReserve", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatchReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatch", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatchKSISReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqDispatchKSIS", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqWithdrawBsis", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqWithdrawBsisReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqWithdrawEndBsis", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqWithdrawEndBsisReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqStandby", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqStandbyReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqStandbyEnd", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysReqStandbyEndReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransferTmp", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransfer", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransferTmpReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransferReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDSpecialIncident", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransferOwner", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysTransferOwnerReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysIncTransfer", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysIncTransferReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysOUChangeReq", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDDispatchOvertime", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDFiremanDeficiency", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDTooManyDispatches", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDReserveAdd", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDReserveRemoved", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.MsgMessageRecipientState", GetMsgMessageRecipientStateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.BSISReserveAssignment", GetBSISReserveAssignmentDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.BSISReserveStatus", GetBSISReserveStatusDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.Reserve", GetReserveDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.ReserveFormDirection", GetReserveFormDirectionDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.ReserveStatus", GetReserveStatusDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Reserves.ReserveVisibility", GetReserveVisibilityDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitStaff", GetBSISOrganizationUnitStaffDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitPersonnelLimits", GetBSISOrganizationUnitPersonnelLimitsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitStaffLimits", GetBSISOrganizationUnitStaffLimitsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitVoivodeshipLimits", GetBSISOrganizationUnitVoivodeshipLimitsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.Dispatch", GetDispatchDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.DispatchedBSIS", GetDispatchedBSISDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.DispatchedCrew", GetDispatchedCrewDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.DispatchEvent", GetDispatchEventDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.Incident", GetIncidentDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.Incident2Notice", GetIncident2NoticeDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentDiary", GetIncidentDiaryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentFlag", GetIncidentFlagDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentLocalAttributes", GetIncidentLocalAttributesDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.Notice", GetNoticeDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.NoticeInformedService", GetNoticeInformedServiceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentLocalGrouping", GetIncidentLocalGroupingDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentVisibility", GetIncidentVisibilityDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.Notice2NoticeRecording", GetNotice2NoticeRecordingDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.NoticeRecording", GetNoticeRecordingDAO());
            // The coordinates entity sits under Dictionaries, not OU or Incidents, and the key
            // must use that namespace to match.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.ADMLocalCoordinates", GetADMLocalCoordinatesDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentLink", GetIncidentLinkDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISVehicleCrewTemplate", GetBSISVehicleCrewTemplateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDEvent", GetMWDEventDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Contacts.Contact2KOG", GetContact2KOGDAO());
            // Message templates are stored under Msg but have their own DAO, unlike the message
            // subtypes, which share the message DAO.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.MsgTemplate", GetMsgTemplateDAO());
            // These later message keys follow the same exact-type rule as the earlier block. Being
            // added after other namespaces changes nothing in lookup.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisInReserveEqEdited", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisInReserveEdited", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisRemovedFromReserve", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisAddedToReserve", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisInReserveRestored", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysBsisInReserveWithdrawed", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMeldunekChangeReq", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMeldunekChangeReqReply", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDOuAvailabilityLost", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgSysMWDOuAvailabilityGained", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Msg.Messages.MsgAgendaPlannedIncident", GetMsgMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Multimedia.Multimedia", GetMultimediaDAO());
            // MeldunekBase and Meldunek are separate keys with separate DAOs. An entity of either
            // type gets only the DAO under its own name.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekBase", GetMeldunekBaseDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.Meldunek", GetMeldunekDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekKierDz", GetMeldunekKierDzDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekONZ", GetMeldunekONZDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekRanni", GetMeldunekRanniDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.ReportCrewKGData", GetReportCrewKGDataDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.ReportCrewKGHeader", GetReportCrewKGHeaderDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.ReportCrewKWData", GetReportCrewKWDataDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.ReportCrewKWHeader", GetReportCrewKWHeaderDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekCheck", GetMeldunekCheckDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.MeldunekOpis", GetMeldunekOpisDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.EwidStatParameter", GetEwidStatParameterDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.ReportLog", GetReportLogDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.SMS.SMSMessage", GetSMSMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.SMS.SMSRemoteMessage", GetSMSRemoteMessageDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDMinFiremanAmount", GetMWDMinFiremanAmountDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.SMS.SMSTemplate", GetSMSTemplateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BTReportData", GetBTReportDataDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BTReportHeader", GetBTReportHeaderDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BTReportSource", GetBTReportSourceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.LocalCatSSGroup", GetLocalCatSSGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Dictionaries.LocalCatSSGroup2CatSS", GetLocalCatSSGroup2CatSSDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReport", GetShiftReportDAO());
            // Katowice shift-report variants are distinct entity types, so each needs a key next
            // to the generic ShiftReport entry.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportKatowice", GetShiftReportKatowiceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportChemKatowice", GetShiftReportChemKatowiceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportCatSS", GetShiftReportCatSSDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportCrew", GetShiftReportCrewDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportIncident", GetShiftReportIncidentDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.DID", GetDIDDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.DIDTpl", GetDIDTplDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.EWID.DIDNoteTpl", GetDIDNoteTplDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDDispatchGroups", GetMWDDispatchGroupsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDDispatchGroupsEntry", GetMWDDispatchGroupsEntryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDDispatchGroupsEntryParams", GetMWDDispatchGroupsEntryParamsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDFlagEntry", GetMWDFlagEntryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.MWD.MWDFlagEntryParams", GetMWDFlagEntryParamsDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.TAPI.TapiPrefix", GetTapiPrefixDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Main.Agenda", GetAgendaDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Main.AgendaUriLink", GetAgendaUriLinkDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOElement", GetDDDSOElementDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOElementLabel", GetDDDSOElementLabelDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOElementLink", GetDDDSOElementLinkDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOElementRecording", GetDDDSOElementRecordingDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOLabel", GetDDDSOLabelDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOTemplate", GetDDDSOTemplateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.DDDSO.DDDSOTemplateLabel", GetDDDSOTemplateLabelDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitCrewOutline", GetBSISOrganizationUnitCrewOutlineDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitCrewOutlineEntry", GetBSISOrganizationUnitCrewOutlineEntryDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.BSIS.BSISOrganizationUnitCrewTemplate", GetBSISOrganizationUnitCrewTemplateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Incidents.IncidentDealingProcedure", GetIncidentDealingProcedureDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.ShiftReportTemplate", GetShiftReportTemplateDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.TAPI.TapiLogEvent", GetTapiLogEventDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.DeviceConfig", GetDeviceConfigDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.DeviceCapabilityConfig", GetDeviceCapabilityConfigDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitClient", GetOrganizationUnitClientDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitClientApiAccess", GetOrganizationUnitClientApiAccessDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitIntegrationClient", GetOrganizationUnitIntegrationClientDAO());
            // Case matters for these keys. OrganizationUnitPspClient and OU.OrganizationUnitPSP
            // differ in case and are separate entries.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.OU.OrganizationUnitPspClient", GetOrganizationUnitPspClientDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Users.UserServiceCode", GetUserServiceCodeDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLURequest", GetAVLURequestDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUClient", GetAVLUClientDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUClient2ClientGroup", GetAVLUClient2ClientGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUClientACL", GetAVLUClientACLDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUClientDevice", GetAVLUClientDeviceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUClientGroup", GetAVLUClientGroupDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUURIAccessProtocol", GetAVLUURIAccessProtocolDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUURIResource", GetAVLUURIResourceDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.AVLUURIResource2AccessProtocol", GetAVLUURIResource2AccessProtocolDAO());
            // GeoPosition is keyed under the Devices namespace, which is where its type must live
            // for a lookup to hit.
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.GeoPosition", GetGeoPositionDAO());
            entityToDAODict.Add("Obvetor.ObraTix.Model.Entities.Devices.DeviceMessage", GetDeviceMessageDAO());
        }

        /// <summary>
        /// Replacing this affects only DAOs created afterwards. The instances already stored in the
        /// map keep the access object they were given at construction.
        /// </summary>
        public IGenericDBAccess DBAccess
        {
            // Returns the same reference that SetUpDAO hands to each DAO it sets up.
            get { return dbaAccess; }
            // There is no null check. Assigning null makes later DAOs receive null and switches
            // GetBusinessTime to the local clock.
            set { dbaAccess = value; }
        }

        /// <summary>
        /// Replacing the map changes what GetDAOForEntity can find. Setting it to null makes that
        /// lookup throw NullReferenceException.
        /// </summary>
        public Dictionary<String, Object> EntityToDAODict
        {
            get
            {
                // Returns the live map, not a copy, so callers can add or remove entries. Any
                // value added must implement both ICloneable and IBaseDAO for GetDAOForEntity to
                // use it.
                return entityToDAODict;
            }
            set
            {
                // Values are typed Object, so nothing here checks that a stored DAO fits the
                // entity its key names.
                entityToDAODict = value;
            }
        }

        /// <summary>
        /// Virtual so a subclass can substitute another implementation. Any replacement must still
        /// go through SetUpDAO, or it will lack DB access and a factory reference.
        /// </summary>
        public virtual ISimpleDictionaryDAO GetSimpleDictionaryDAO()
        {
            // The concrete class is created here but returned through its interface, so callers
            // only ever depend on ISimpleDictionaryDAO.
            SimpleDictionaryDAOImpl dao = new SimpleDictionaryDAOImpl();
            // EntityType is inferred from the argument's AbstractDAO base class. This call
            // compiles only while SimpleDictionaryDAOImpl derives from AbstractDAO of some
            // persistent entity type.
            SetUpDAO(dao);
            // The DAO goes back already carrying DB access and the factory reference. Skipping the
            // previous call would leave both as the DAO's own constructor left them.
            return dao;
        }

        /// <summary>
        /// The constructor calls this for SimpleDictionaryValue and for each typed dictionary-value
        /// key. An override here therefore changes the prototype behind all of those entries, while
        /// each entry still gets its own instance.
        /// </summary>
        public virtual ISimpleDictionaryValueDAO GetSimpleDictionaryValueDAO()
        {
            SimpleDictionaryValueDAOImpl dao = new SimpleDictionaryValueDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the DAO stored under Roles.UserRole. An override also changes what direct
        /// callers of this method receive.
        /// </summary>
        public virtual IUserRolesDAO GetUserRolesDAO()
        {
            UserRolesDAOImpl dao = new UserRolesDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Users.User prototype. GetDAOForEntity never returns this stored instance
        /// itself, only clones made from it.
        /// </summary>
        public virtual IUserDAO GetUserDAO()
        {
            UserDAOImpl dao = new UserDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Users.IntegrationUser, a key of its own. An IntegrationUser entity never falls
        /// back to the User entry, because matching is by exact name.
        /// </summary>
        public virtual IIntegrationUserDAO GetIntegrationUserDAO()
        {
            IntegrationUserDAOImpl dao = new IntegrationUserDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Users.UserPasswordHistory. Code that already knows the entity kind can call
        /// this directly and get a fresh DAO without the map.
        /// </summary>
        public virtual IUserPasswordHistoryDAO GetUserPasswordHistoryDAO()
        {
            UserPasswordHistoryDAOImpl dao = new UserPasswordHistoryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Dictionaries.ADM entry. The key drops the Dictionary word that appears in
        /// this method's name.
        /// </summary>
        public virtual IADMDictionaryDAO GetADMDictionaryDAO()
        {
            ADMDictionaryDAOImpl dao = new ADMDictionaryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnit. Each OU key has its own method, so overriding one leaves
        /// the other OU entries unchanged.
        /// </summary>
        public virtual IOrganizationUnitDAO GetOrganizationUnitDAO()
        {
            OrganizationUnitDAOImpl dao = new OrganizationUnitDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitAddress. Like every Get method, it uses the DB access
        /// current at call time, so instances made after a DBAccess change get the new value.
        /// </summary>
        public virtual IOrganizationUnitAddressDAO GetOrganizationUnitAddressDAO()
        {
            OrganizationUnitAddressDAOImpl dao = new OrganizationUnitAddressDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitPSP. Because keys are case-sensitive, this entry has nothing
        /// to do with OrganizationUnitPspClient.
        /// </summary>
        public virtual IOrganizationUnitPSPDAO GetOrganizationUnitPSPDAO()
        {
            OrganizationUnitPSPDAOImpl dao = new OrganizationUnitPSPDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the OU link entity OrganizationUnit2OrganizationUnit, which is looked up under
        /// its own name rather than through either OrganizationUnit entry.
        /// </summary>
        public virtual IOrganizationUnit2OrganizationUnitDAO GetOrganizationUnit2OrganizationUnitDAO()
        {
            OrganizationUnit2OrganizationUnitDAOImpl dao = new OrganizationUnit2OrganizationUnitDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.Contact. A replacement returning another IContactDAO class must also
        /// derive from AbstractDAO to pass through SetUpDAO.
        /// </summary>
        public virtual IContactDAO GetContactDAO()
        {
            ContactDAOImpl dao = new ContactDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Contacts link key ContactObject2ContactObjectGroup. That key is added after
        /// the ContactObject and ContactObjectGroup keys, although order does not matter for
        /// lookup.
        /// </summary>
        public virtual IContactObject2ContactObjectGroupDAO GetContactObject2ContactObjectGroupDAO()
        {
            ContactObject2ContactObjectGroupDAOImpl dao = new ContactObject2ContactObjectGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObject. Other Contacts keys, such as ContactObject2SpecialGroup
        /// and ContactObjectDisabled, appear further down the constructor.
        /// </summary>
        public virtual IContactObjectDAO GetContactObjectDAO()
        {
            ContactObjectDAOImpl dao = new ContactObjectDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObjectGroup. The stored prototype must stay cloneable, because
        /// GetDAOForEntity casts it to ICloneable on each use.
        /// </summary>
        public virtual IContactObjectGroupDAO GetContactObjectGroupDAO()
        {
            ContactObjectGroupDAOImpl dao = new ContactObjectGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObject2ContactObject, which links contact objects to each other
        /// under its own key.
        /// </summary>
        public virtual IContactObject2ContactObjectDAO GetContactObject2ContactObjectDAO()
        {
            ContactObject2ContactObjectDAOImpl dao = new ContactObject2ContactObjectDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObjectMPK. An exception here or in any Get method during
        /// construction aborts the constructor, and no factory is created.
        /// </summary>
        public virtual IContactObjectMPKDAO GetContactObjectMPKDAO()
        {
            ContactObjectMPKDAOImpl dao = new ContactObjectMPKDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies KOG.KOGElement, the first of the KOG keys. Each KOG key has its own method and
        /// instance.
        /// </summary>
        public virtual IKOGElementDAO GetKOGElementDAO()
        {
            KOGElementDAOImpl dao = new KOGElementDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies KOG.KOG2Flag. An override affects both the map prototype and every direct
        /// caller.
        /// </summary>
        public virtual IKOG2FlagDAO GetKOG2FlagDAO()
        {
            KOG2FlagDAOImpl dao = new KOG2FlagDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies KOG.KOG2ResponsibleObject, a link entity with its own key.
        /// </summary>
        public virtual IKOG2ResponsibleObjectDAO GetKOG2ResponsibleObjectDAO()
        {
            KOG2ResponsibleObjectDAOImpl dao = new KOG2ResponsibleObjectDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies KOG.KOG2URILink, kept apart from the Main.URILink entry.
        /// </summary>
        public virtual IKOG2URILinkDAO GetKOG2URILinkDAO()
        {
            KOG2URILinkDAOImpl dao = new KOG2URILinkDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies KOG.KOGSynonym. Like every map entry, it is created once at construction and
        /// then only cloned.
        /// </summary>
        public virtual IKOGSynonymDAO GetKOGSynonymDAO()
        {
            KOGSynonymDAOImpl dao = new KOGSynonymDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Main.URILink. The Main.AgendaUriLink key uses a different case and has its own
        /// DAO.
        /// </summary>
        public virtual IURILinkDAO GetURILinkDAO()
        {
            URILinkDAOImpl dao = new URILinkDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISElement. BSIS keys are spread among other namespaces in the
        /// constructor.
        /// </summary>
        public virtual IBSISElementDAO GetBSISElementDAO()
        {
            BSISElementDAOImpl dao = new BSISElementDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISPerson. The person-related BSIS entities, speciality, language and
        /// courses, each have separate keys and methods.
        /// </summary>
        public virtual IBSISPersonDAO GetBSISPersonDAO()
        {
            BSISPersonDAOImpl dao = new BSISPersonDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISState.
        /// </summary>
        public virtual IBSISStateDAO GetBSISStateDAO()
        {
            BSISStateDAOImpl dao = new BSISStateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISChemicals, which is not the same entry as
        /// BSIS.BSISOrganizationUnitChemicals.
        /// </summary>
        public virtual IBSISChemicalsDAO GetBSISChemicalsDAO()
        {
            BSISChemicalsDAOImpl dao = new BSISChemicalsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISLogistic.
        /// </summary>
        public virtual IBSISLogisticDAO GetBSISLogisticDAO()
        {
            BSISLogisticDAOImpl dao = new BSISLogisticDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISEquipment.
        /// </summary>
        public virtual IBSISEquipmentDAO GetBSISEquipmentDAO()
        {
            BSISEquipmentDAOImpl dao = new BSISEquipmentDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISVehicle. Vehicle crews and crew templates are separate keys backed by
        /// their own methods.
        /// </summary>
        public virtual IBSISVehicleDAO GetBSISVehicleDAO()
        {
            BSISVehicleDAOImpl dao = new BSISVehicleDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISPersonSpeciality. The key keeps this spelling, and an entity type
        /// spelled differently would not match it.
        /// </summary>
        public virtual IBSISPersonSpecialityDAO GetBSISPersonSpecialityDAO()
        {
            BSISPersonSpecialityDAOImpl dao = new BSISPersonSpecialityDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISPersonLanguage.
        /// </summary>
        public virtual IBSISPersonLanguageDAO GetBSISPersonLanguageDAO()
        {
            BSISPersonLanguageDAOImpl dao = new BSISPersonLanguageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISStorage.
        /// </summary>
        public virtual IBSISStorageDAO GetBSISStorageDAO()
        {
            BSISStorageDAOImpl dao = new BSISStorageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISPersonCourses. The plural form is part of the key and must match the
        /// entity type name.
        /// </summary>
        public virtual IBSISPersonCoursesDAO GetBSISPersonCoursesDAO()
        {
            BSISPersonCoursesDAOImpl dao = new BSISPersonCoursesDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitCrew. The crew outline, outline entry and crew
        /// template each have their own key further down.
        /// </summary>
        public virtual IBSISOrganizationUnitCrewDAO GetBSISOrganizationUnitCrewDAO()
        {
            BSISOrganizationUnitCrewDAOImpl dao = new BSISOrganizationUnitCrewDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitManagement.
        /// </summary>
        public virtual IBSISOrganizationUnitManagementDAO GetBSISOrganizationUnitManagementDAO()
        {
            BSISOrganizationUnitManagementDAOImpl dao = new BSISOrganizationUnitManagementDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISVehicleCrew. BSISVehicleCrewTemplate uses a different method.
        /// </summary>
        public virtual IBSISVehicleCrewDAO GetBSISVehicleCrewDAO()
        {
            BSISVehicleCrewDAOImpl dao = new BSISVehicleCrewDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISWithdraw.
        /// </summary>
        public virtual IBSISWithdrawDAO GetBSISWithdrawDAO()
        {
            BSISWithdrawDAOImpl dao = new BSISWithdrawDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObject2SpecialGroup, a Contacts key placed among the BSIS
        /// entries.
        /// </summary>
        public virtual IContactObject2SpecialGroupDAO GetContactObject2SpecialGroupDAO()
        {
            ContactObject2SpecialGroupDAOImpl dao = new ContactObject2SpecialGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.ContactObjectDisabled.
        /// </summary>
        public virtual IContactObjectDisabledDAO GetContactObjectDisabledDAO()
        {
            ContactObjectDisabledDAOImpl dao = new ContactObjectDisabledDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitChemicals.
        /// </summary>
        public virtual IBSISOrganizationUnitChemicalsDAO GetBSISOrganizationUnitChemicalsDAO()
        {
            BSISOrganizationUnitChemicalsDAOImpl dao = new BSISOrganizationUnitChemicalsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitBTParams, which is keyed under OU rather than BSIS.
        /// </summary>
        public virtual IOrganizationUnitBTParamsDAO GetOrganizationUnitBTParamsDAO()
        {
            OrganizationUnitBTParamsDAOImpl dao = new OrganizationUnitBTParamsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISElementParameter.
        /// </summary>
        public virtual IBSISElementParameterDAO GetBSISElementParameterDAO()
        {
            BSISElementParameterDAOImpl dao = new BSISElementParameterDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISRWDisplay.
        /// </summary>
        public virtual IBSISRWDisplayDAO GetBSISRWDisplayDAO()
        {
            BSISRWDisplayDAOImpl dao = new BSISRWDisplayDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Dictionaries.CatBT2CatSISParam entry.
        /// </summary>
        public virtual ICatBT2CatSISParamDAO GetCatBT2CatSISParamDAO()
        {
            CatBT2CatSISParamDAOImpl dao = new CatBT2CatSISParamDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Dictionaries.DictionaryValue2DictionaryValue. That key has its own DAO rather
        /// than the shared dictionary-value DAO.
        /// </summary>
        public virtual IDictionaryValue2DictionaryValueDAO GetDictionaryValue2DictionaryValueDAO()
        {
            DictionaryValue2DictionaryValueDAOImpl dao = new DictionaryValue2DictionaryValueDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// The constructor calls this for MsgBaseMessage and for each Msg.Messages subtype key. An
        /// override here replaces the DAO behind all of those message entries at once.
        /// </summary>
        public virtual IMsgMessageDAO GetMsgMessageDAO()
        {
            MsgMessageDAOImpl dao = new MsgMessageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Msg.MsgMessageRecipient, which is separate from the message keys.
        /// </summary>
        public virtual IMsgMessageRecipientDAO GetMsgMessageRecipientDAO()
        {
            MsgMessageRecipientDAOImpl dao = new MsgMessageRecipientDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Msg.MsgMessageRecipientState.
        /// </summary>
        public virtual IMsgMessageRecipientStateDAO GetMsgMessageRecipientStateDAO()
        {
            MsgMessageRecipientStateDAOImpl dao = new MsgMessageRecipientStateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.BSISReserveAssignment, which is keyed under Reserves, not BSIS.
        /// </summary>
        public virtual IBSISReserveAssignmentDAO GetBSISReserveAssignmentDAO()
        {
            BSISReserveAssignmentDAOImpl dao = new BSISReserveAssignmentDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.BSISReserveStatus. That key is distinct from Reserves.ReserveStatus.
        /// </summary>
        public virtual IBSISReserveStatusDAO GetBSISReserveStatusDAO()
        {
            BSISReserveStatusDAOImpl dao = new BSISReserveStatusDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.Reserve.
        /// </summary>
        public virtual IReserveDAO GetReserveDAO()
        {
            ReserveDAOImpl dao = new ReserveDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.ReserveFormDirection.
        /// </summary>
        public virtual IReserveFormDirectionDAO GetReserveFormDirectionDAO()
        {
            ReserveFormDirectionDAOImpl dao = new ReserveFormDirectionDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.ReserveStatus.
        /// </summary>
        public virtual IReserveStatusDAO GetReserveStatusDAO()
        {
            ReserveStatusDAOImpl dao = new ReserveStatusDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Reserves.ReserveVisibility.
        /// </summary>
        public virtual IReserveVisibilityDAO GetReserveVisibilityDAO()
        {
            ReserveVisibilityDAOImpl dao = new ReserveVisibilityDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitStaff. The three limit entities that follow each have
        /// their own key.
        /// </summary>
        public virtual IBSISOrganizationUnitStaffDAO GetBSISOrganizationUnitStaffDAO()
        {
            BSISOrganizationUnitStaffDAOImpl dao = new BSISOrganizationUnitStaffDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitPersonnelLimits.
        /// </summary>
        public virtual IBSISOrganizationUnitPersonnelLimitsDAO GetBSISOrganizationUnitPersonnelLimitsDAO()
        {
            BSISOrganizationUnitPersonnelLimitsDAOImpl dao = new BSISOrganizationUnitPersonnelLimitsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitStaffLimits.
        /// </summary>
        public virtual IBSISOrganizationUnitStaffLimitsDAO GetBSISOrganizationUnitStaffLimitsDAO()
        {
            BSISOrganizationUnitStaffLimitsDAOImpl dao = new BSISOrganizationUnitStaffLimitsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitVoivodeshipLimits.
        /// </summary>
        public virtual IBSISOrganizationUnitVoivodeshipLimitsDAO GetBSISOrganizationUnitVoivodeshipLimitsDAO()
        {
            BSISOrganizationUnitVoivodeshipLimitsDAOImpl dao = new BSISOrganizationUnitVoivodeshipLimitsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.Dispatch. DispatchedBSIS, DispatchedCrew and DispatchEvent are
        /// separate keys.
        /// </summary>
        public virtual IDispatchDAO GetDispatchDAO()
        {
            DispatchDAOImpl dao = new DispatchDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.DispatchedBSIS.
        /// </summary>
        public virtual IDispatchedBSISDAO GetDispatchedBSISDAO()
        {
            DispatchedBSISDAOImpl dao = new DispatchedBSISDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.DispatchedCrew.
        /// </summary>
        public virtual IDispatchedCrewDAO GetDispatchedCrewDAO()
        {
            DispatchedCrewDAOImpl dao = new DispatchedCrewDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.DispatchEvent.
        /// </summary>
        public virtual IDispatchEventDAO GetDispatchEventDAO()
        {
            DispatchEventDAOImpl dao = new DispatchEventDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.Incident. The incident-related entities each resolve through their
        /// own keys, not through this one.
        /// </summary>
        public virtual IIncidentDAO GetIncidentDAO()
        {
            IncidentDAOImpl dao = new IncidentDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.Incident2Notice.
        /// </summary>
        public virtual IIncident2NoticeDAO GetIncident2NoticeDAO()
        {
            Incident2NoticeDAOImpl dao = new Incident2NoticeDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentDiary.
        /// </summary>
        public virtual IIncidentDiaryDAO GetIncidentDiaryDAO()
        {
            IncidentDiaryDAOImpl dao = new IncidentDiaryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentFlag.
        /// </summary>
        public virtual IIncidentFlagDAO GetIncidentFlagDAO()
        {
            IncidentFlagDAOImpl dao = new IncidentFlagDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentLocalAttributes.
        /// </summary>
        public virtual IIncidentLocalAttributesDAO GetIncidentLocalAttributesDAO()
        {
            IncidentLocalAttributesDAOImpl dao = new IncidentLocalAttributesDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.Notice.
        /// </summary>
        public virtual INoticeDAO GetNoticeDAO()
        {
            NoticeDAOImpl dao = new NoticeDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.NoticeInformedService.
        /// </summary>
        public virtual INoticeInformedServiceDAO GetNoticeInformedServiceDAO()
        {
            NoticeInformedServiceDAOImpl dao = new NoticeInformedServiceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentLocalGrouping.
        /// </summary>
        public virtual IIncidentLocalGroupingDAO GetIncidentLocalGroupingDAO()
        {
            IncidentLocalGroupingDAOImpl dao = new IncidentLocalGroupingDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentVisibility.
        /// </summary>
        public virtual IIncidentVisibilityDAO GetIncidentVisibilityDAO()
        {
            IncidentVisibilityDAOImpl dao = new IncidentVisibilityDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.Notice2NoticeRecording.
        /// </summary>
        public virtual INotice2NoticeRecordingDAO GetNotice2NoticeRecordingDAO()
        {
            Notice2NoticeRecordingDAOImpl dao = new Notice2NoticeRecordingDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.NoticeRecording.
        /// </summary>
        public virtual INoticeRecordingDAO GetNoticeRecordingDAO()
        {
            NoticeRecordingDAOImpl dao = new NoticeRecordingDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Dictionaries.ADMLocalCoordinates entry.
        /// </summary>
        public virtual IADMLocalCoordinatesDAO GetADMLocalCoordinatesDAO()
        {
            ADMLocalCoordinatesDAOImpl dao = new ADMLocalCoordinatesDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentLink.
        /// </summary>
        public virtual IIncidentLinkDAO GetIncidentLinkDAO()
        {
            IncidentLinkDAOImpl dao = new IncidentLinkDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISVehicleCrewTemplate.
        /// </summary>
        public virtual IBSISVehicleCrewTemplateDAO GetBSISVehicleCrewTemplateDAO()
        {
            BSISVehicleCrewTemplateDAOImpl dao = new BSISVehicleCrewTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDEvent.
        /// </summary>
        public virtual IMWDEventDAO GetMWDEventDAO()
        {
            MWDEventDAOImpl dao = new MWDEventDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Contacts.Contact2KOG, which is keyed under Contacts rather than KOG.
        /// </summary>
        public virtual IContact2KOGDAO GetContact2KOGDAO()
        {
            Contact2KOGDAOImpl dao = new Contact2KOGDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Msg.MsgTemplate, which has its own DAO and does not use the message DAO.
        /// </summary>
        public virtual IMsgTemplateDAO GetMsgTemplateDAO()
        {
            MsgTemplateDAOImpl dao = new MsgTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Multimedia.Multimedia key. The namespace and type share the name, and both
        /// parts appear in the key.
        /// </summary>
        public virtual IMultimediaDAO GetMultimediaDAO()
        {
            MultimediaDAOImpl dao = new MultimediaDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekBase, separate from the Meldunek entry.
        /// </summary>
        public virtual IMeldunekBaseDAO GetMeldunekBaseDAO()
        {
            MeldunekBaseDAOImpl dao = new MeldunekBaseDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.Meldunek.
        /// </summary>
        public virtual IMeldunekDAO GetMeldunekDAO()
        {
            MeldunekDAOImpl dao = new MeldunekDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekKierDz.
        /// </summary>
        public virtual IMeldunekKierDzDAO GetMeldunekKierDzDAO()
        {
            MeldunekKierDzDAOImpl dao = new MeldunekKierDzDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekONZ.
        /// </summary>
        public virtual IMeldunekONZDAO GetMeldunekONZDAO()
        {
            MeldunekONZDAOImpl dao = new MeldunekONZDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekRanni.
        /// </summary>
        public virtual IMeldunekRanniDAO GetMeldunekRanniDAO()
        {
            MeldunekRanniDAOImpl dao = new MeldunekRanniDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.ReportCrewKGData. Each data and header pair uses two keys and two methods.
        /// </summary>
        public virtual IReportCrewKGDataDAO GetReportCrewKGDataDAO()
        {
            ReportCrewKGDataDAOImpl dao = new ReportCrewKGDataDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.ReportCrewKGHeader.
        /// </summary>
        public virtual IReportCrewKGHeaderDAO GetReportCrewKGHeaderDAO()
        {
            ReportCrewKGHeaderDAOImpl dao = new ReportCrewKGHeaderDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.ReportCrewKWData.
        /// </summary>
        public virtual IReportCrewKWDataDAO GetReportCrewKWDataDAO()
        {
            ReportCrewKWDataDAOImpl dao = new ReportCrewKWDataDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.ReportCrewKWHeader.
        /// </summary>
        public virtual IReportCrewKWHeaderDAO GetReportCrewKWHeaderDAO()
        {
            ReportCrewKWHeaderDAOImpl dao = new ReportCrewKWHeaderDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekCheck.
        /// </summary>
        public virtual IMeldunekCheckDAO GetMeldunekCheckDAO()
        {
            MeldunekCheckDAOImpl dao = new MeldunekCheckDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.MeldunekOpis.
        /// </summary>
        public virtual IMeldunekOpisDAO GetMeldunekOpisDAO()
        {
            MeldunekOpisDAOImpl dao = new MeldunekOpisDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies SMS.SMSMessage. SMS.SMSRemoteMessage is a separate key.
        /// </summary>
        public virtual ISMSMessageDAO GetSMSMessageDAO()
        {
            SMSMessageDAOImpl dao = new SMSMessageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies SMS.SMSRemoteMessage.
        /// </summary>
        public virtual ISMSRemoteMessageDAO GetSMSRemoteMessageDAO()
        {
            SMSRemoteMessageDAOImpl dao = new SMSRemoteMessageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies SMS.SMSTemplate.
        /// </summary>
        public virtual ISMSTemplateDAO GetSMSTemplateDAO()
        {
            SMSTemplateDAOImpl dao = new SMSTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.EwidStatParameter.
        /// </summary>
        public virtual IEwidStatParameterDAO GetEwidStatParameterDAO()
        {
            EwidStatParameterDAOImpl dao = new EwidStatParameterDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.ReportLog.
        /// </summary>
        public virtual IReportLogDAO GetReportLogDAO()
        {
            ReportLogDAOImpl dao = new ReportLogDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitProtectedADM, which is keyed under OU rather than
        /// Dictionaries.
        /// </summary>
        public virtual IOrganizationUnitProtectedADMDAO GetOrganizationUnitProtectedADMDAO()
        {
            OrganizationUnitProtectedADMDAOImpl dao = new OrganizationUnitProtectedADMDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BTReportData. The BT report entities are keyed under BSIS.
        /// </summary>
        public virtual IBTReportDataDAO GetBTReportDataDAO()
        {
            BTReportDataDAOImpl dao = new BTReportDataDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BTReportHeader.
        /// </summary>
        public virtual IBTReportHeaderDAO GetBTReportHeaderDAO()
        {
            BTReportHeaderDAOImpl dao = new BTReportHeaderDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BTReportSource.
        /// </summary>
        public virtual IBTReportSourceDAO GetBTReportSourceDAO()
        {
            BTReportSourceDAOImpl dao = new BTReportSourceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies the Dictionaries.LocalCatSSGroup entry.
        /// </summary>
        public virtual ILocalCatSSGroupDAO GetLocalCatSSGroupDAO()
        {
            LocalCatSSGroupDAOImpl dao = new LocalCatSSGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Dictionaries.LocalCatSSGroup2CatSS.
        /// </summary>
        public virtual ILocalCatSSGroup2CatSSDAO GetLocalCatSSGroup2CatSSDAO()
        {
            LocalCatSSGroup2CatSSDAOImpl dao = new LocalCatSSGroup2CatSSDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReport. Its variants and parts each have their own key.
        /// </summary>
        public virtual IShiftReportDAO GetShiftReportDAO()
        {
            ShiftReportDAOImpl dao = new ShiftReportDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportKatowice.
        /// </summary>
        public virtual IShiftReportKatowiceDAO GetShiftReportKatowiceDAO()
        {
            ShiftReportKatowiceDAOImpl dao = new ShiftReportKatowiceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportChemKatowice.
        /// </summary>
        public virtual IShiftReportChemKatowiceDAO GetShiftReportChemKatowiceDAO()
        {
            ShiftReportChemKatowiceDAOImpl dao = new ShiftReportChemKatowiceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportCatSS.
        /// </summary>
        public virtual IShiftReportCatSSDAO GetShiftReportCatSSDAO()
        {
            ShiftReportCatSSDAOImpl dao = new ShiftReportCatSSDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportCrew.
        /// </summary>
        public virtual IShiftReportCrewDAO GetShiftReportCrewDAO()
        {
            ShiftReportCrewDAOImpl dao = new ShiftReportCrewDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportIncident.
        /// </summary>
        public virtual IShiftReportIncidentDAO GetShiftReportIncidentDAO()
        {
            ShiftReportIncidentDAOImpl dao = new ShiftReportIncidentDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.DID. The template entities DIDTpl and DIDNoteTpl are separate keys.
        /// </summary>
        public virtual IDIDDAO GetDIDDAO()
        {
            DIDDAOImpl dao = new DIDDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.DIDTpl.
        /// </summary>
        public virtual IDIDTplDAO GetDIDTplDAO()
        {
            DIDTplDAOImpl dao = new DIDTplDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies EWID.DIDNoteTpl.
        /// </summary>
        public virtual IDIDNoteTplDAO GetDIDNoteTplDAO()
        {
            DIDNoteTplDAOImpl dao = new DIDNoteTplDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDDispatchGroups. Its entry and entry-parameter entities have keys of
        /// their own.
        /// </summary>
        public virtual IMWDDispatchGroupsDAO GetMWDDispatchGroupsDAO()
        {
            MWDDispatchGroupsDAOImpl dao = new MWDDispatchGroupsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDDispatchGroupsEntry.
        /// </summary>
        public virtual IMWDDispatchGroupsEntryDAO GetMWDDispatchGroupsEntryDAO()
        {
            MWDDispatchGroupsEntryDAOImpl dao = new MWDDispatchGroupsEntryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDDispatchGroupsEntryParams.
        /// </summary>
        public virtual IMWDDispatchGroupsEntryParamsDAO GetMWDDispatchGroupsEntryParamsDAO()
        {
            MWDDispatchGroupsEntryParamsDAOImpl dao = new MWDDispatchGroupsEntryParamsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDFlagEntry.
        /// </summary>
        public virtual IMWDFlagEntryDAO GetMWDFlagEntryDAO()
        {
            MWDFlagEntryDAOImpl dao = new MWDFlagEntryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDFlagEntryParams.
        /// </summary>
        public virtual IMWDFlagEntryParamsDAO GetMWDFlagEntryParamsDAO()
        {
            MWDFlagEntryParamsDAOImpl dao = new MWDFlagEntryParamsDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies TAPI.TapiPrefix.
        /// </summary>
        public virtual ITapiPrefixDAO GetTapiPrefixDAO()
        {
            TapiPrefixDAOImpl dao = new TapiPrefixDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Main.Agenda.
        /// </summary>
        public virtual IAgendaDAO GetAgendaDAO()
        {
            AgendaDAOImpl dao = new AgendaDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Main.AgendaUriLink. The mixed-case Uri in the key must match the entity type
        /// name exactly.
        /// </summary>
        public virtual IAgendaUriLinkDAO GetAgendaUriLinkDAO()
        {
            AgendaUriLinkDAOImpl dao = new AgendaUriLinkDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOElement, the first of the DDDSO keys, each backed by its own method.
        /// </summary>
        public virtual IDDDSOElementDAO GetDDDSOElementDAO()
        {
            DDDSOElementDAOImpl dao = new DDDSOElementDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOElementLabel.
        /// </summary>
        public virtual IDDDSOElementLabelDAO GetDDDSOElementLabelDAO()
        {
            DDDSOElementLabelDAOImpl dao = new DDDSOElementLabelDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOElementLink.
        /// </summary>
        public virtual IDDDSOElementLinkDAO GetDDDSOElementLinkDAO()
        {
            DDDSOElementLinkDAOImpl dao = new DDDSOElementLinkDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOElementRecording.
        /// </summary>
        public virtual IDDDSOElementRecordingDAO GetDDDSOElementRecordingDAO()
        {
            DDDSOElementRecordingDAOImpl dao = new DDDSOElementRecordingDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOLabel.
        /// </summary>
        public virtual IDDDSOLabelDAO GetDDDSOLabelDAO()
        {
            DDDSOLabelDAOImpl dao = new DDDSOLabelDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOTemplate.
        /// </summary>
        public virtual IDDDSOTemplateDAO GetDDDSOTemplateDAO()
        {
            DDDSOTemplateDAOImpl dao = new DDDSOTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies DDDSO.DDDSOTemplateLabel.
        /// </summary>
        public virtual IDDDSOTemplateLabelDAO GetDDDSOTemplateLabelDAO()
        {
            DDDSOTemplateLabelDAOImpl dao = new DDDSOTemplateLabelDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitCrewOutline.
        /// </summary>
        public virtual IBSISOrganizationUnitCrewOutlineDAO GetBSISOrganizationUnitCrewOutlineDAO()
        {
            BSISOrganizationUnitCrewOutlineDAOImpl dao = new BSISOrganizationUnitCrewOutlineDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitCrewOutlineEntry.
        /// </summary>
        public virtual IBSISOrganizationUnitCrewOutlineEntryDAO GetBSISOrganizationUnitCrewOutlineEntryDAO()
        {
            BSISOrganizationUnitCrewOutlineEntryDAOImpl dao = new BSISOrganizationUnitCrewOutlineEntryDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies BSIS.BSISOrganizationUnitCrewTemplate.
        /// </summary>
        public virtual IBSISOrganizationUnitCrewTemplateDAO GetBSISOrganizationUnitCrewTemplateDAO()
        {
            BSISOrganizationUnitCrewTemplateDAOImpl dao = new BSISOrganizationUnitCrewTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Incidents.IncidentDealingProcedure.
        /// </summary>
        public virtual IIncidentDealingProcedureDAO GetIncidentDealingProcedureDAO()
        {
            IncidentDealingProcedureDAOImpl dao = new IncidentDealingProcedureDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies MWD.MWDMinFiremanAmount.
        /// </summary>
        public virtual IMWDMinFiremanAmountDAO GetMWDMinFiremanAmountDAO()
        {
            MWDMinFiremanAmountDAOImpl dao = new MWDMinFiremanAmountDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.ShiftReportTemplate.
        /// </summary>
        public virtual IShiftReportTemplateDAO GetShiftReportTemplateDAO()
        {
            ShiftReportTemplateDAOImpl dao = new ShiftReportTemplateDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies TAPI.TapiLogEvent.
        /// </summary>
        public virtual ITapiLogEventDAO GetTapiLogEventDAO()
        {
            TapiLogEventDAOImpl dao = new TapiLogEventDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.DeviceConfig. DeviceCapabilityConfig is a separate key.
        /// </summary>
        public virtual IDeviceConfigDAO GetDeviceConfigDAO()
        {
            DeviceConfigDAOImpl dao = new DeviceConfigDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.DeviceCapabilityConfig.
        /// </summary>
        public virtual IDeviceCapabilityConfigDAO GetDeviceCapabilityConfigDAO()
        {
            DeviceCapabilityConfigDAOImpl dao = new DeviceCapabilityConfigDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitClient. The API-access, integration and Psp client entities
        /// each have their own key.
        /// </summary>
        public virtual IOrganizationUnitClientDAO GetOrganizationUnitClientDAO()
        {
            OrganizationUnitClientDAOImpl dao = new OrganizationUnitClientDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitClientApiAccess.
        /// </summary>
        public virtual IOrganizationUnitClientApiAccessDAO GetOrganizationUnitClientApiAccessDAO()
        {
            OrganizationUnitClientApiAccessDAOImpl dao = new OrganizationUnitClientApiAccessDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitIntegrationClient.
        /// </summary>
        public virtual IOrganizationUnitIntegrationClientDAO GetOrganizationUnitIntegrationClientDAO()
        {
            OrganizationUnitIntegrationClientDAOImpl dao = new OrganizationUnitIntegrationClientDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies OU.OrganizationUnitPspClient.
        /// </summary>
        public virtual IOrganizationUnitPspClientDAO GetOrganizationUnitPspClientDAO()
        {
            OrganizationUnitPspClientDAOImpl dao = new OrganizationUnitPspClientDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Users.UserServiceCode.
        /// </summary>
        public virtual IUserServiceCodeDAO GetUserServiceCodeDAO()
        {
            UserServiceCodeDAOImpl dao = new UserServiceCodeDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLURequest, the first of the AVLU keys, which sit in the Devices
        /// namespace.
        /// </summary>
        public virtual IAVLURequestDAO GetAVLURequestDAO()
        {
            AVLURequestDAOImpl dao = new AVLURequestDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUClient.
        /// </summary>
        public virtual IAVLUClientDAO GetAVLUClientDAO()
        {
            AVLUClientDAOImpl dao = new AVLUClientDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUClient2ClientGroup.
        /// </summary>
        public virtual IAVLUClient2ClientGroupDAO GetAVLUClient2ClientGroupDAO()
        {
            AVLUClient2ClientGroupDAOImpl dao = new AVLUClient2ClientGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUClientACL.
        /// </summary>
        public virtual IAVLUClientACLDAO GetAVLUClientACLDAO()
        {
            AVLUClientACLDAOImpl dao = new AVLUClientACLDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUClientDevice.
        /// </summary>
        public virtual IAVLUClientDeviceDAO GetAVLUClientDeviceDAO()
        {
            AVLUClientDeviceDAOImpl dao = new AVLUClientDeviceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUClientGroup.
        /// </summary>
        public virtual IAVLUClientGroupDAO GetAVLUClientGroupDAO()
        {
            AVLUClientGroupDAOImpl dao = new AVLUClientGroupDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUURIAccessProtocol.
        /// </summary>
        public virtual IAVLUURIAccessProtocolDAO GetAVLUURIAccessProtocolDAO()
        {
            AVLUURIAccessProtocolDAOImpl dao = new AVLUURIAccessProtocolDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUURIResource.
        /// </summary>
        public virtual IAVLUURIResourceDAO GetAVLUURIResourceDAO()
        {
            AVLUURIResourceDAOImpl dao = new AVLUURIResourceDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.AVLUURIResource2AccessProtocol.
        /// </summary>
        public virtual IAVLUURIResource2AccessProtocolDAO GetAVLUURIResource2AccessProtocolDAO()
        {
            AVLUURIResource2AccessProtocolDAOImpl dao = new AVLUURIResource2AccessProtocolDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.GeoPosition.
        /// </summary>
        public virtual IGeoPositionDAO GetGeoPositionDAO()
        {
            GeoPositionDAOImpl dao = new GeoPositionDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Supplies Devices.DeviceMessage, the last key the constructor adds.
        /// </summary>
        public virtual IDeviceMessageDAO GetDeviceMessageDAO()
        {
            DeviceMessageDAOImpl dao = new DeviceMessageDAOImpl();
            SetUpDAO(dao);
            return dao;
        }

        /// <summary>
        /// Without a DB access object this falls back to the local machine clock. In that case the
        /// time can differ from the database's business time.
        /// </summary>
        public DateTime GetBusinessTime()
        {
            // This is only a null test. Exceptions thrown by the database call in the other branch
            // are not caught and reach the caller.
            if (dbaAccess == null)
            {
                // Wraps the current local ticks with Kind Local, which gives the same value and
                // kind as DateTime.Now.
                return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);
            }
            else
            {
                // Uses whatever DB access is held right now, so a DBAccess change takes effect
                // here at once, unlike for the prototypes already stored in the map.
                return dbaAccess.GetBusinessTime();
            }
        }

        /// <summary>
        /// Returns null when the entity's exact type name is not in the map. A null entity throws
        /// NullReferenceException.
        /// </summary>
        public IBaseDAO GetDAOForEntity(Model.Abstract.StandardPersistentEntity o)
        {
            // Type.ToString gives the namespace-qualified name, for example
            // "Obvetor.ObraTix.Model.Entities.Incidents.Incident", which is the format the map keys
            // use.
            String entityType = o.GetType().ToString();
            // ContainsKey followed by the indexer looks the key up twice. An entry whose value is
            // null passes this test and then throws NullReferenceException at Clone. Nested types
            // give names containing a plus sign and generic types give names containing a
            // backtick, and no key here has that form.
            if (entityToDAODict.ContainsKey(entityType))
            {
                // Callers get the Clone result rather than the stored instance. Every stored value
                // must implement ICloneable and IBaseDAO, otherwise this cast throws
                // InvalidCastException.
                return (IBaseDAO)((ICloneable)entityToDAODict[entityType]).Clone();
            }
            else
            {
                // Null means no DAO is registered for this exact type name. Base classes and
                // interfaces of the entity are never tried.
                return null;
            }

        }

        /// <summary>
        /// Gives every DAO the factory's current DB access and the factory itself, so a DAO can
        /// obtain the other DAOs it needs through the factory.
        /// </summary>
        protected virtual void SetUpDAO<EntityType>(AbstractDAO<EntityType> dao)
            where EntityType : Model.Abstract.StandardPersistentEntity
        {
            // Reads the DBAccess property, which returns the same field, so the DB access at call
            // time is what the DAO keeps.
            dao.DBAccess = DBAccess;
            // During construction this hands out a factory whose map is still being filled.
            // Anything a DAO does with the factory at that moment sees only the entries added so
            // far.
            dao.DAOFactory = this;
        }
    }
}
