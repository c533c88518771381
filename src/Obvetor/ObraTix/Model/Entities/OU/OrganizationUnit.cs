/*
 * Represents one organization unit, with change tracking and related data that is loaded on first
 * use. Most scalar setters pass the old and new values to SetChanged before storing the new one.
 * The related objects and lists are fetched through DAO, cast to IOrganizationUnitDAO, the first
 * time they are read, and then kept in their fields. Tree navigation, type resolution and the
 * choice of message recipient go through the DataFramework dictionaries, keyed on Id, parentId and
 * typeId. The Is...Set methods let InternalClone copy only the data already loaded, and both
 * delete methods apply the same state guard before calling the DAO.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Obvetor.ObraTix.Exceptions;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.DAO.Facade.OU;



namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Units form a tree through parentId, which refers to another unit's Id. Children,
    /// AllChildren, AllParents and the type-filtered lookups key on that pair of ids.
    /// </summary>
    public class OrganizationUnit : StandardPersistentEntity
    {
        /// <summary>
        /// Id of the parent unit; Parent resolves it through the OU dictionary on every read.
        /// </summary>
        private Int64 parentId;
        /// <summary>
        /// Dictionary value id of the unit's type. Type, OUService, the IsOUType* flags and
        /// ChildrenOUTypes all derive from it, and GetParentByType compares each ancestor's typeId
        /// with a type's Id.
        /// </summary>
        private Int64 typeId;

        /// <summary>
        /// Id handed to AdmDictionaryFramework.GetADM by ADMElement.
        /// </summary>
        private Int64 admId;
        /// <summary>
        /// Optional link to another unit; RelatedOU returns null while this has no value.
        /// </summary>
        private Int64? relatedOuId;

        private String number;
        private String name;
        private Boolean ksrg;
        private String fullName;
        /// <summary>
        /// With dateTo, this is the validity window tested by IsAlive. dateFrom is required, and a
        /// null dateTo leaves the window open at the end.
        /// </summary>
        private DateTime dateFrom;
        private DateTime? dateTo;
        private String deletionReason;
        /// <summary>
        /// GetTransferMsgRecipientOu compares this with the same value on the KM_KP ancestor, and
        /// the result decides whether routing can stay within that ancestor.
        /// </summary>
        private Int32 dbProd;
        private bool cpr;
        //niewypelniane, wymagane przez NHibernate
        private Int32 childrenCount;
        private String dbName;

        /// <summary>
        /// This field and the ones below are filled by their property getters. Null means not
        /// loaded yet, or loaded as null, and both the Is...Set methods and InternalClone depend on
        /// that.
        /// </summary>
        private OrganizationUnitAddress address;
        private OrganizationUnitPSP pspData;
        private BSISOrganizationUnitStaff staff;
        private BSISOrganizationUnitPersonnelLimits personnelLimits;
        private BSISOrganizationUnitVoivodeshipLimits voivodeshipLimits;
        private BSISOrganizationUnitStaffLimits staffLimits;
        private List<BSISOrganizationUnitManagement> bsisOUManagementList;
        private List<BSISPerson> managementList;
        private List<OrganizationUnit2OrganizationUnit> organizationUnit2OrganizationUnitList;
        private List<BSISOrganizationUnitCrew> bsisOUCrewList;
        private List<BSISPerson> crewList;
        private List<BSISStorage> storageList;
        private List<BSISOrganizationUnitChemicals> bsisOUChemicalsList;
        private List<OrganizationUnitBTParams> btParamsList;
        private List<ReserveVisibility> reserveVisibilityList;
        private List<Reserve> reserveList;
        private List<OrganizationUnitProtectedADM> protectedADMList;
        private List<BSISOrganizationUnitCrewTemplate> crewTemplate;
        private List<OrganizationUnitClient> clientList;

        

        /// <summary>
        /// Like the other tracked setters, this passes the old value to SetChanged before the field
        /// is overwritten. If the two lines were swapped, SetChanged would receive the new value
        /// twice.
        /// </summary>
        public Int64 ParentId
        {
            get { return parentId; }
            set
            {
                SetChanged(parentId, value);
                parentId = value;
            }
        }

        /// <summary>
        /// Type, OUService and every PSP check read typeId on each access, so a change here takes
        /// effect immediately.
        /// </summary>
        public Int64 TypeId
        {
            get { return typeId; }
            set
            {
                SetChanged(typeId, value);
                typeId = value;
            }
        }

        public Int64 AdmId
        {
            get { return admId; }
            set
            {
                SetChanged(admId, value);
                admId = value;
            }
        }

        public Int64? RelatedOuId
        {
            get { return relatedOuId; }
            set
            {
                SetChanged(relatedOuId, value);
                relatedOuId = value;
            }
        }

        public String Number
        {
            get { return number; }
            set
            {
                SetChanged(number, value);
                number = value;
            }
        }

        public String Name
        {
            get { return name; }
            set
            {
                SetChanged(name, value);
                name = value;
            }
        }

      
        public Boolean KSRG
        {
            get { return ksrg; }
            set
            {
                SetChanged(ksrg, value);
                ksrg = value;
            }
        }

        public String FullName
        {
            get { return fullName; }
            set
            {
                SetChanged(fullName, value);
                fullName = value;
            }
        }

        /// <summary>
        /// Setting null makes the unit open-ended for IsAlive.
        /// </summary>
        public DateTime? DateTo
        {
            get { return dateTo; }
            set
            {
                SetChanged(dateTo, value);
                dateTo = value;
            }
        }

        public DateTime DateFrom
        {
            get { return dateFrom; }
            set
            {
                SetChanged(dateFrom, value);
                dateFrom = value;
            }
        }
        public String DeletionReason
        {
            get { return deletionReason; }
            set
            {
                SetChanged(deletionReason, value);
                deletionReason = value;
            }
        }

        public Int32 DBProd
        {
            get { return dbProd; }
            set
            {
                SetChanged(dbProd, value);
                dbProd = value;
            }
        }

        public bool CPR
        {
            get { return cpr; }
            set
            {
                SetChanged(cpr, value);
                cpr = value;
            }
        }

        /// <summary>
        /// Unlike the setters above, this one does not call SetChanged, so assigning it skips the
        /// change tracking the other properties use; DbName below behaves the same way.
        /// </summary>
        public Int32 ChildrenCount
        {
            get { return childrenCount; }
            set
            {
                childrenCount = value;
            }
        }

        public String DbName
        {
            get { return dbName; }
            set
            {
                dbName = value;
            }
        }
       
        /// <summary>
        /// The DAO is called only while the field is null, so a DAO result of null means the next
        /// read calls it again. When CloneOf is set, a Clone of the loaded object is also written
        /// into that instance's field. Both then hold separate copies, and that instance does not
        /// load it again.
        /// </summary>
        public OrganizationUnitAddress Address
        {
            get
            {
                if (address == null)
                {
                    address = (DAO as IOrganizationUnitDAO).GetAddressForOU(this);
                    if (CloneOf != null && address != null)
                        (CloneOf as OrganizationUnit).address = (OrganizationUnitAddress)address.Clone();
                }
                return address;
            }
            // Rejects an object that belongs to another unit, by comparing value.OuId with this
            // Id. Null is accepted and causes the next get to load from the DAO again.
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt Address ma inny Id niż zapisany!", "Address");
                address = value;
            }
        }

        /// <summary>
        /// Same load-once and copy-into-CloneOf pattern as Address; the setter applies the same
        /// OuId check.
        /// </summary>
        public BSISOrganizationUnitStaff Staff
        {
            get
            {
                if (staff == null)
                {
                    staff = (DAO as IOrganizationUnitDAO).GetStaffForOU(this);
                    if (CloneOf != null && staff != null)
                        (CloneOf as OrganizationUnit).staff = (BSISOrganizationUnitStaff)staff.Clone();
                }
                return staff;
            }
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt Staff ma inny Id niż zapisany!", "Staff");
                staff = value;
            }
        }

        /// <summary>
        /// Loads through GetPersonnelLimitsForOU on first read; the setter rejects an OuId other
        /// than this Id.
        /// </summary>
        public BSISOrganizationUnitPersonnelLimits PersonnelLimits
        {
            get
            {
                if (personnelLimits == null)
                {
                    personnelLimits = (DAO as IOrganizationUnitDAO).GetPersonnelLimitsForOU(this);
                    if (CloneOf != null && personnelLimits != null)
                        (CloneOf as OrganizationUnit).personnelLimits = (BSISOrganizationUnitPersonnelLimits)personnelLimits.Clone();
                }
                return personnelLimits;
            }
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt PersonnelLimits ma inny Id niż zapisany!", "PersonnelLimits");
                personnelLimits = value;
            }
        }

        /// <summary>
        /// Loads through GetVoivodeshipLimitsForOU on first read; the setter rejects an OuId other
        /// than this Id.
        /// </summary>
        public BSISOrganizationUnitVoivodeshipLimits VoivodeshipLimits
        {
            get
            {
                if (voivodeshipLimits == null)
                {
                    voivodeshipLimits = (DAO as IOrganizationUnitDAO).GetVoivodeshipLimitsForOU(this);
                    if (CloneOf != null && voivodeshipLimits != null)
                        (CloneOf as OrganizationUnit).voivodeshipLimits = (BSISOrganizationUnitVoivodeshipLimits)voivodeshipLimits.Clone();
                }
                return voivodeshipLimits;
            }
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt VoivodeshipLimits ma inny Id niż zapisany!", "VoivodeshipLimits");
                voivodeshipLimits = value;
            }
        }

        /// <summary>
        /// Loads through GetStaffLimitsForOU on first read; the setter rejects an OuId other than
        /// this Id.
        /// </summary>
        public BSISOrganizationUnitStaffLimits StaffLimits
        {
            get
            {
                if (staffLimits == null)
                {
                    staffLimits = (DAO as IOrganizationUnitDAO).GetStaffLimitsForOU(this);
                    if (CloneOf != null && staffLimits != null)
                        (CloneOf as OrganizationUnit).staffLimits = (BSISOrganizationUnitStaffLimits)staffLimits.Clone();
                }
                return staffLimits;
            }
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt StaffLimits ma inny Id niż zapisany!", "StaffLimits");
                staffLimits = value;
            }
        }

        /// <summary>
        /// GetTransferMsgRecipientOu reads this property, so reaching that method may trigger this
        /// DAO load.
        /// </summary>
        public OrganizationUnitPSP PSPData
        {
            get
            {
                if (pspData == null)
                {
                    pspData = (DAO as IOrganizationUnitDAO).GetPSPDataForOU(this);
                    if (CloneOf != null && pspData != null)
                        (CloneOf as OrganizationUnit).pspData = (OrganizationUnitPSP)pspData.Clone();
                }
                return pspData;
            }
            set
            {
                if (value != null && value.OuId != Id)
                    throw new ArgumentException("Ustawiany obiekt PSPData ma inny Id niż zapisany!", "PSPData");
                pspData = value;
            }
        }

        /// <summary>
        /// The list getters follow the same lazy pattern but give CloneOf a copy built by
        /// CloneList. The setter does no OuId check, so any list, including null, is stored as
        /// given.
        /// </summary>
        public List<OrganizationUnit2OrganizationUnit> OrganizationUnit2OrganizationUnitList
        {
            get
            {
                if (organizationUnit2OrganizationUnitList == null)
                {
                    organizationUnit2OrganizationUnitList = (DAO as IOrganizationUnitDAO).GetOrganizationUnit2OrganizationUnitList(this);
                    if (CloneOf != null && organizationUnit2OrganizationUnitList != null)
                        (CloneOf as OrganizationUnit).organizationUnit2OrganizationUnitList = CloneList(organizationUnit2OrganizationUnitList);
                }
                return organizationUnit2OrganizationUnitList;
            }
            set
            {
                organizationUnit2OrganizationUnitList = value;
            }
        }

        /// <summary>
        /// An empty list returned by the DAO counts as loaded; only null causes a repeat query.
        /// </summary>
        public List<BSISOrganizationUnitManagement> BsisOUManagementList
        {
            get
            {
                if (bsisOUManagementList == null)
                {
                    bsisOUManagementList = (DAO as IOrganizationUnitDAO).GetBsisOUManagementList(this);
                    if (CloneOf != null && bsisOUManagementList != null)
                        (CloneOf as OrganizationUnit).bsisOUManagementList = CloneList(bsisOUManagementList);
                }
                return bsisOUManagementList;
            }
            set
            {
                bsisOUManagementList = value;
            }
        }

        /// <summary>
        /// Loads through GetManagementList, a separate DAO call from BsisOUManagementList; the two
        /// lists are loaded and cached independently.
        /// </summary>
        public List<BSISPerson> ManagementList
        {
            get
            {
                if (managementList == null)
                {
                    managementList = (DAO as IOrganizationUnitDAO).GetManagementList(this);
                    if (CloneOf != null && managementList != null)
                        (CloneOf as OrganizationUnit).managementList = CloneList(managementList);
                }
                return managementList;
            }
            set
            {
                managementList = value;
            }
        }

        public List<BSISOrganizationUnitCrew> BsisOUCrewList
        {
            get
            {
                if (bsisOUCrewList == null)
                {
                    bsisOUCrewList = (DAO as IOrganizationUnitDAO).GetBsisOUCrewList(this);
                    if (CloneOf != null && bsisOUCrewList != null)
                        (CloneOf as OrganizationUnit).bsisOUCrewList = CloneList(bsisOUCrewList);
                }
                return bsisOUCrewList;
            }
            set
            {
                bsisOUCrewList = value;
            }
        }

        /// <summary>
        /// Loads through GetCrewList, separately from BsisOUCrewList; each list keeps its own
        /// cache.
        /// </summary>
        public List<BSISPerson> CrewList
        {
            get
            {
                if (crewList == null)
                {
                    crewList = (DAO as IOrganizationUnitDAO).GetCrewList(this);
                    if (CloneOf != null && crewList != null)
                        (CloneOf as OrganizationUnit).crewList = CloneList(crewList);
                }
                return crewList;
            }
            set
            {
                crewList = value;
            }
        }

        public List<BSISStorage> StorageList
        {
            get
            {
                if (storageList == null)
                {
                    storageList = (DAO as IOrganizationUnitDAO).GetStorageList(this);
                    if (CloneOf != null && storageList != null)
                        (CloneOf as OrganizationUnit).storageList = CloneList(storageList);
                }
                return storageList;
            }
            set
            {
                storageList = value;
            }
        }

        public List<BSISOrganizationUnitChemicals> BsisOUChemicalsList
        {
            get
            {
                if (bsisOUChemicalsList == null)
                {
                    bsisOUChemicalsList = (DAO as IOrganizationUnitDAO).GetBsisOUChemicalsList(this);
                    if (CloneOf != null && bsisOUChemicalsList != null)
                        (CloneOf as OrganizationUnit).bsisOUChemicalsList = CloneList(bsisOUChemicalsList);
                }
                return bsisOUChemicalsList;
            }
            set
            {
                bsisOUChemicalsList = value;
            }
        }

        /// <summary>
        /// Same lazy pattern; a list assigned through the setter replaces whatever was loaded and
        /// is not copied into CloneOf.
        /// </summary>
        public List<OrganizationUnitBTParams> BTParamsList
        {
            get
            {
                if (btParamsList == null)
                {
                    btParamsList = (DAO as IOrganizationUnitDAO).GetBTParamsList(this);
                    if (CloneOf != null && btParamsList != null)
                        (CloneOf as OrganizationUnit).btParamsList = CloneList(btParamsList);
                }
                return btParamsList;
            }
            set
            {
                btParamsList = value;
            }
        }

        public List<ReserveVisibility> ReserveVisibilityList
        {
            get
            {
                if (reserveVisibilityList == null)
                {
                    reserveVisibilityList = (DAO as IOrganizationUnitDAO).GetReserveVisibilityList(this);
                    if (CloneOf != null && reserveVisibilityList != null)
                        (CloneOf as OrganizationUnit).reserveVisibilityList = CloneList<ReserveVisibility>(reserveVisibilityList);
                }
                return reserveVisibilityList;
            }
            set
            {
                reserveVisibilityList = value;
            }
        }

        public List<Reserve> ReserveList
        {
            get
            {
                if (reserveList == null)
                {
                    reserveList = (DAO as IOrganizationUnitDAO).GetReserveList(this);
                    if (CloneOf != null && reserveList != null)
                        (CloneOf as OrganizationUnit).reserveList = CloneList<Reserve>(reserveList);
                }
                return reserveList;
            }
            set
            {
                reserveList = value;
            }
        }

        /// <summary>
        /// The property name differs from its backing field crewTemplate, and
        /// IsBsisOuCrewTemplateSet does not exist, so InternalClone does not copy this list.
        /// </summary>
        public List<BSISOrganizationUnitCrewTemplate> BsisOuCrewTemplate
        {
            get
            {
                if (crewTemplate == null)
                {
                    crewTemplate = (DAO as IOrganizationUnitDAO).GetCrewTemplate(this);
                    if (CloneOf != null && crewTemplate != null)
                        (CloneOf as OrganizationUnit).crewTemplate = CloneList<BSISOrganizationUnitCrewTemplate>(crewTemplate);
                }
                return crewTemplate;
            }
            set
            {
                crewTemplate = value;
            }
        }

        public List<OrganizationUnitProtectedADM> ProtectedADMList
        {
            get
            {
                if (protectedADMList == null)
                {
                    protectedADMList = (DAO as IOrganizationUnitDAO).GetProtectedADMList(this);
                    if (CloneOf != null && protectedADMList != null)
                        (CloneOf as OrganizationUnit).protectedADMList = CloneList<OrganizationUnitProtectedADM>(protectedADMList);
                }
                return protectedADMList;
            }
            set
            {
                protectedADMList = value;
            }
        }

        public List<OrganizationUnitClient> ClientList
        {
            get
            {
                if (clientList == null)
                {
                    clientList = (DAO as IOrganizationUnitDAO).GetClientList(this);
                    if (CloneOf != null && clientList != null)
                        (CloneOf as OrganizationUnit).clientList = CloneList<OrganizationUnitClient>(clientList);
                }
                return clientList;
            }
            set
            {
                clientList = value;
            }
        }


        #region IMPLEMENTACJE WŁASNOŚCI

        /// <summary>
        /// Returns null when typeId resolves to no dictionary value.
        /// </summary>
        public OUServiceDictionaryValue OUService
        {
            //to jest tak samo jak OuType.OUService
            //OUServiceDictionaryValue jest zachowane dla wstecznej kompatybilności
            get
            {
                if (this.Type != null)
                    return this.Type.OUService;
                else
                    return null;
            }
        }

        /// <summary>
        /// Looked up on every read and hard-cast. An id that resolves to another value class throws
        /// InvalidCastException, while a null lookup result passes the cast and yields null.
        /// </summary>
        public OUTypeDictionaryValue Type
        {
            get { return (OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(this.typeId); }
        }

        /// <summary>
        /// Joins the two values with one space and does not trim. A number of "12" and a name of
        /// "Main" give "12 Main", and a null number gives " Main".
        /// </summary>
        public String NumberAndName 
        {
            get { return number + " " + name; } 
        }

        /// <summary>
        /// Resolved on each read; the entity does not cache it.
        /// </summary>
        public Obvetor.ObraTix.Model.Entities.Dictionaries.ADM ADMElement 
        {
            get
            {
                return DataFramework.AdmDictionaryFramework.GetADM(this.admId);
            }
        }

        /// <summary>
        /// Queried on each read; a null relatedOuId returns null without calling the dictionary.
        /// </summary>
        public OrganizationUnit RelatedOU
        {
            get
            {
                if (relatedOuId != null)
                    return DataFramework.OUDictionaryFramework.GetOUById(relatedOuId.Value);
                else
                    return null;
            }
        }

        /// <summary>
        /// zwraca informację, czy bieżąca jednostka jest z systemu PSP
        /// </summary>
        public Boolean IsOUServicePSP
        {
            // Returns false whenever the type or its service cannot be resolved.
            get {
                if (this.OUService != null)
                {
                    return this.OUService.IsOuServicePSP;
                }
                else
                {
                    return false;
                }
            }
        }

        public Boolean IsOUServiceMiderio
        {
            get
            {
                if (this.OUService != null)
                {
                    // Compares the service dictionary id directly. A service with any other id
                    // counts as not Miderio.
                    return this.OUService.Id == (long)OrganizationUnitServices.Service;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Type is used without a null check. That holds because IsOUServicePSP is true only when
        /// OUService, and therefore Type, is non-null. Six PSP types count here. The OSP family is
        /// covered by IsOUTypeOSP and ZSP by IsOUTypeZSP, so a PSP-service unit can also match none
        /// of the three.
        /// </summary>
        public Boolean IsOUTypePSP
        {
            get
            {
                if (this.IsOUServicePSP)
                {
                    OUTypeDictionaryValue type = this.Type;
                    return (type.PSPOUType == OrganizationUnitTypes.KG ||
                            type.PSPOUType == OrganizationUnitTypes.KW ||
                            type.PSPOUType == OrganizationUnitTypes.KM_KP ||
                            type.PSPOUType == OrganizationUnitTypes.JRG ||
                            type.PSPOUType == OrganizationUnitTypes.PJRG ||
                            type.PSPOUType == OrganizationUnitTypes.Sztab);
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Same guard as IsOUTypePSP, with four OSP variants accepted.
        /// </summary>
        public bool IsOUTypeOSP
        {
            get
            {
                if (this.IsOUServicePSP)
                {
                    OUTypeDictionaryValue type = Type;
                    return (type.PSPOUType == OrganizationUnitTypes.OSP_KSRG ||
                            type.PSPOUType == OrganizationUnitTypes.OSP ||
                            type.PSPOUType == OrganizationUnitTypes.POSP ||
                            type.PSPOUType == OrganizationUnitTypes.POSP_KSRG);
                }
                else
                    return false;
            }
        }

        public Boolean IsOUTypeZSP
        {
            get
            {
                // The && short-circuits, so Type is read only after the PSP-service check has
                // passed.
                return IsOUServicePSP && Type.PSPOUType == OrganizationUnitTypes.ZSP;
            }
        }



        //sprawdzenie czy obiekt jest aktywny w bieżącym czasie biznesowym
        public Boolean IsAlive
        {
            get
            {
                // Both ends of the window are inclusive. The first test uses the lifted DateTime?
                // comparison, which is false when dateTo is null, so the second branch is needed
                // for open-ended units. For example, a dateFrom a year earlier with a null dateTo
                // fails the first test and passes the second. A dateFrom later than the business
                // time gives false whatever dateTo holds.
                DateTime businessTime = DataFramework.GetBusinessTime();

                if (dateFrom <= businessTime &&
                    dateTo >= businessTime)
                    return true;
                else if (dateFrom <= businessTime && dateTo == null) 
                    return true;
                else return false;
            }
        }

        /// <summary>
        /// Makes the same call as GetChildrenByType(null) with its default aliveValuesOnly, namely
        /// GetOUsByParentId on this Id. AllChildren uses the recursive query instead.
        /// </summary>
        public List<OrganizationUnit> Children
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUsByParentId(this.Id);
            }
        }

        /// <summary>
        /// Looked up by parentId on each read; the dictionary framework decides what an id with no
        /// matching unit returns.
        /// </summary>
        public OrganizationUnit Parent
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(this.parentId);
            }
        }

        //pobiera tylko po parentId (nie ma tu typy)
        //tym nie pobieramy całości drzew!
        public List<OrganizationUnit> AllParents
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUParentsByChildId(this.Id);
            }
        }

        /// <summary>
        /// Recursive lookup below this unit, keyed on Id. Unlike Children, this is not limited to
        /// direct children.
        /// </summary>
        public List<OrganizationUnit> AllChildren
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetRecursiveOUsByParentId(this.Id);
            }
        }

        /// <summary>
        /// Builds the list of types allowed for child units. For a PSP-service unit, a switch on
        /// typeId adds fixed dictionary values, and a typeId that matches no case returns an empty
        /// list. For any other service, the whole type dictionary is filtered by service. A unit
        /// with no service gets an empty list.
        /// </summary>
        public List<OUTypeDictionaryValue> ChildrenOUTypes
        {
            get
            {
                List<OUTypeDictionaryValue> types = new List<OUTypeDictionaryValue>();

                if (this.IsOUServicePSP)
                {
                    // Cases are matched on the raw typeId, not on PSPOUType as the IsOUType*
                    // properties are.
                    switch (typeId)
                    {
                        case 614100001L: //"KG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(664100001L)); //"KW"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(1234100001L)); //"KRIK"
                            break;
                        case 624100001L: //"KW"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(664100001L)); //"KW"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(1234100001L)); //"KRIK"
                            // The extra value is added only when a user is logged in and
                            // IsServiceUser is true; otherwise this case yields two entries.
                            if (DataFramework.LoggedUser != null && DataFramework.LoggedUser.IsServiceUser)
                                types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(674100001L)); //"KM_KP"
                            break;

                        case 634100001L: //"KM_KP"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(644100001L)); //"KM_KP"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(684100001L)); //"JRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(1234100001L)); //"KRIK"
                            break;

                        case 644100001L: //"JRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(694100001L)); //"JRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(704100001L)); //"PJRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(654100001L)); //"POSP"
                            break;
                        case 1234100001L: //"PJRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(1234100001L)); //"KRIK"
                            break;
                        case 694100001L: //"POSP"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(6764100001L)); //"POSP_KSRG"
                            break;
                        case 704100001L: //"OSP_KSRG"
                            types.Add((OUTypeDictionaryValue)DataFramework.GenericDictionaryFramework.GetValueById(6774100001L)); //"OSP"
                            break;
                    }
                }

                else if (this.OUService != null)
                {
                    //dla innych usług zwracamy wszystkie wartości ze słownika OU_TYPES zmapowane tym OUService
                    types = DataFramework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(DictionaryConstants.CAT_OU_TYPES);

                    //usuwamy te które nie pasują do usługi
                    for (Int32 i = types.Count - 1; i >= 0; i--)
                    {
                        // The loop runs backwards so RemoveAt does not shift entries that have not
                        // been visited yet. With services [s1, s2, s1] and this unit's service s1:
                        // i=2 keeps its entry, i=1 removes its entry, and i=0 keeps its entry,
                        // leaving two.
                        if (!this.OUService.Id.Equals(types[i].OUServiceId))
                            types.RemoveAt(i);
                    }
                }
                //zwracamy wynikową kolekcję (mogą być duplikaty)
                return types;
            }
        }
        #endregion IMPLEMENTACJE WŁASNOŚCI


        /// <summary>
        /// Metoda zwraca odpowiednią jednostkę, do której powinny trafić komunikaty, wynikające z jednostki,
        /// na której jest wykonywana.
        /// </summary>
        public OrganizationUnit GetTransferMsgRecipientOu()
        {
            // Starts as this unit. That value is returned for non-PSP units, for units without a
            // KM_KP ancestor, and from every branch below that assigns nothing else.
            OrganizationUnit transferMessagesRecipientOu = this;

            if (this.IsOUServicePSP)
            {
                // Top-level PSP types and Sztab keep their messages themselves.
                if (this.Type.PSPOUType == OrganizationUnitTypes.KG ||
                    this.Type.PSPOUType == OrganizationUnitTypes.KW ||
                    this.Type.PSPOUType == OrganizationUnitTypes.KM_KP ||
                    this.Type.PSPOUType == OrganizationUnitTypes.Sztab)
                {
                    transferMessagesRecipientOu = this; //novum
                }
                else if (this.GetParentByType(OrganizationUnitTypes.KM_KP) != null)
                {

                    // The KM_KP ancestor is searched again here after the else-if test, and each
                    // search walks AllParents.
                    OrganizationUnit parentKM = this.GetParentByType(OrganizationUnitTypes.KM_KP);
                    // When both units share the same database, PSPData.MsgDirectRecipient decides.
                    // Yes keeps this unit. Redirect with a target id sends to the unit looked up
                    // by that id. Anything else, including missing PSPData or a Redirect without a
                    // target, goes to the KM_KP ancestor.
                    if (parentKM.DBProd == this.DBProd)
                    {
                        if (this.PSPData != null && this.PSPData.MsgDirectRecipient!=null && this.PSPData.MsgDirectRecipient.Value == MsgDirectRecipient.Yes)
                        {
                            transferMessagesRecipientOu = this; //novum
                        }
                        else if (this.PSPData != null && this.PSPData.MsgDirectRecipient != null && this.PSPData.MsgDirectRecipient.Value == MsgDirectRecipient.Redirect && this.PSPData.MsgRedirectToOuId!=null)
                        {
                            transferMessagesRecipientOu = DataFramework.OUDictionaryFramework.GetOUById(this.PSPData.MsgRedirectToOuId.Value); //novum
                        }
                        else
                        {
                            transferMessagesRecipientOu = parentKM;
                        }

                    }
                    // Jeżeli nadrzędna KM jest w innej bazie - idziemy w górę po strukturze OU do JRG (o ile takowa jest w strukturze OU).
                    else if (this.Type.PSPOUType == OrganizationUnitTypes.JRG)
                    {
                        transferMessagesRecipientOu = this; //novum
                    }
                    else if (this.GetParentByType(OrganizationUnitTypes.JRG) != null)
                    {
                        // Example: DBProd is 2 on this unit and 1 on its KM_KP ancestor, this unit
                        // is not a JRG, and a JRG is among its parents. The first JRG in
                        // AllParents order is returned. With no JRG ancestor, this unit stays the
                        // recipient.
                        transferMessagesRecipientOu = this.GetParentByType(OrganizationUnitTypes.JRG);
                    }
                }
            }

            return transferMessagesRecipientOu;
        }

        
        /// <summary>
        /// Only crew.Id is passed on, so a null crew throws NullReferenceException before the DAO
        /// is reached.
        /// </summary>
        public Boolean IsCrewFunctionInOutline(BSISOrganizationUnitCrew crew)
        {
            return (DAO as IOrganizationUnitDAO).IsCrewFunctionInOutline(this, crew.Id);
        }

        /// <summary>
        /// Pobranie listy wszystkich współpracujących jednostek
        /// </summary>
        /// <returns></returns>
        public List<OrganizationUnit> GetCooperatingUnitList()
        {
            return (DAO as IOrganizationUnitDAO).GetCooperatingUnits(this);
        }

        /// <summary>
        /// Same DAO route as GetCooperatingUnitList, with the cooperation type passed through for
        /// filtering.
        /// </summary>
        public List<OrganizationUnit> GetCooperatingUnitListByType(UnitsCooperationType cooperationType)
        {
            return (DAO as IOrganizationUnitDAO).GetCooperatingUnitListByType(this, cooperationType);
        }

        /// <summary>
        /// Zwraca nadrzędne OU podanego typu
        /// </summary>
        /// <param name="type">Typ jednostki organizacyjnej</param>
        /// <returns>OrganizationUnit</returns>
        public OrganizationUnit GetParentByType(OrganizationUnitTypes type)
        {
            // The enum's numeric value is used directly as the dictionary id of the type.
            return GetParentByType(DataFramework.GenericDictionaryFramework.GetValueById<OUTypeDictionaryValue>((long)type));
        }

        public OrganizationUnit GetParentByType(OUTypeDictionaryValue type)
        {
            // Returns the first ancestor, in the order AllParents gives, whose typeId equals
            // type.Id, or null when none matches. Only ids are compared, so the dictionary value
            // does not need to be the same instance.
            foreach (OrganizationUnit organizationUnit in this.AllParents)
            {
                if (organizationUnit.typeId == type.Id)
                    return organizationUnit;
            }

            return null;
        }

        public List<OrganizationUnit> GetChildrenByType(OUTypeDictionaryValue type, Boolean aliveValuesOnly = true)
        {
            // A null type drops the type filter. aliveValuesOnly false selects the
            // GetAllOUsByParentId queries and true selects GetOUsByParentId, so the defaults with
            // a null type return the same list as Children.
            if (type == null)
            {
                if (aliveValuesOnly == false) return DataFramework.OUDictionaryFramework.GetAllOUsByParentId(this.Id);
                else return DataFramework.OUDictionaryFramework.GetOUsByParentId(this.Id);
            }
            else
            {
                if (aliveValuesOnly == false) return DataFramework.OUDictionaryFramework.GetAllOUsByParentId(this.Id,type.Id);
                else return DataFramework.OUDictionaryFramework.GetOUsByParentId(this.Id, type.Id);
            }
        }

        /// <summary>
        /// zwraca listę dzieci OU podanego typu
        /// </summary>
        /// <param name="type">Typ dzieci</param>
        /// <param name="aliveValuesOnly">filtrowanie po odpowiednich datach - musi być w zakresie dat</param>
        /// <returns>List OrganizationUnit</returns>
        public List<OrganizationUnit> GetChildrenByType(OrganizationUnitTypes type, Boolean aliveValuesOnly = true)
        {
            // Converts the enum to its dictionary value, as GetParentByType does. If the lookup
            // yields null, the overload above treats it as no type filter and returns children of
            // every type.
            return GetChildrenByType(DataFramework.GenericDictionaryFramework.GetValueById<OUTypeDictionaryValue>((long)type), aliveValuesOnly);
        }

        public Boolean IsMyParent(OrganizationUnit parentOU)
        {
            // CheckConnectionBetweenOUs takes the upper unit first; IsMyChild passes the same two
            // units in the opposite order.
            return DataFramework.OUDictionaryFramework.CheckConnectionBetweenOUs(parentOU, this);
        }

        public Boolean IsMyChild(OrganizationUnit childOU)
        {
            return DataFramework.OUDictionaryFramework.CheckConnectionBetweenOUs(this, childOU);
        }

        #region METODY DO UNMAPPED PROPERTIES 
        public bool IsAddressSet()
        {
            // Reads the field directly, so unlike the Address getter it does not trigger a DAO
            // load; InternalClone relies on this to copy only loaded data.
            return address != null;
        }

        public bool IsPSPDataSet()
        {
            return pspData != null;
        }

        public bool IsStaffSet()
        {
            return staff != null;
        }

        public bool IsStaffLimitsSet()
        {
            return staffLimits != null;
        }

        public bool IsVoivodeshipLimitsSet()
        {
            return voivodeshipLimits != null;
        }

        public bool IsPersonnelLimitsSet()
        {
            return personnelLimits != null;
        }

        /// <summary>
        /// A list counts as set even when it is empty; only null means it has not been loaded or
        /// assigned.
        /// </summary>
        public bool IsOrganizationUnit2OrganizationUnitListSet()
        {
            return organizationUnit2OrganizationUnitList != null;
        }

        public bool IsBsisOUManagementListSet()
        {
            return bsisOUManagementList != null;
        }

        public bool IsManagementListSet()
        {
            return managementList != null;
        }

        public bool IsBsisOUCrewListSet()
        {
            return bsisOUCrewList != null;
        }

        public bool IsCrewListSet()
        {
            return crewList != null;
        }

        public bool IsStorageListSet()
        {
            return storageList != null;
        }

        public bool IsBsisOUChemicalsListSet()
        {
            return bsisOUChemicalsList != null;
        }

        public bool IsBTParamsListSet()
        {
            return btParamsList != null;
        }

        public bool IsReserveVisibilityListSet()
        {
            return reserveVisibilityList != null;
        }

        public bool IsReserveListSet()
        {
            return reserveList != null;
        }


        public bool IsProtectedADMListSet()
        {
            return protectedADMList != null;
        }

        public bool IsClientListSet()
        {
            return clientList != null;
        }
        #endregion METODY DO UNMAPPED PROPERTIES

        #region smetoda Delete z kasowaniem kontaktu

        /// <summary>
        /// usunięcie obiektu wraz z ewentualnym kontaktem
        /// </summary>
        /// <returns>True, jeżeli usunięcie się powiodło</returns>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectNotSavedException">Podczas próby usunięcia niezapisanego obiektu</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectDeletedException">Podczas próby usunięcia obiektu, który był wcześniej usunięty</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectClonedException">Podczas próby usunięcia obiektu, który jest klonem innego obiektu</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectActiveTransferException">Podczas próby usunięcia obiektu, na którym zdefiniowano aktywny transfer, np. w Reserves</exception>
        public bool DeleteWithContactObject()
        {
            // State is checked before any DAO call, so new, deleted, cloned and actively
            // transferred entities throw without reaching the database.
            switch (this.State)
            {
                case EntityState.esNew: throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted: throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned: throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer: throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default: //normalne usunięcie
                    try
                    {
                        // On true the entity moves to esDeleted. On false only Deleted is cleared
                        // and State is left unchanged, so the same call can be tried again.
                        Boolean result = (DAO as IOrganizationUnitDAO).DeleteWithContactObject(this);
                        if (result)
                            SetState(EntityState.esDeleted);
                        else
                            this.Deleted = false;
                        return result;
                    }
                    catch
                    {
                        // Read() runs before the bare throw, which rethrows the DAO exception with
                        // its original stack trace. If Read itself throws, that exception
                        // propagates instead.
                        Read();
                        throw;
                    }

            }
        }

        /// <summary>
        /// usunięcie obiektu wraz z ewentualnym kontaktem w ramach zewnętrznej transakcji
        /// </summary>
        /// <param name="transaction">Transakcja</param>
        /// <returns>True, jeżeli usunięcie się powiodło</returns>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectNotSavedException">Podczas próby usunięcia niezapisanego obiektu</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectDeletedException">Podczas próby usunięcia obiektu, który był wcześniej usunięty</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectClonedException">Podczas próby usunięcia obiektu, który jest klonem innego obiektu</exception>
        /// <exception cref="Obvetor.ObraTix.Exceptions.ObjectActiveTransferException">Podczas próby usunięcia obiektu, na którym zdefiniowano aktywny transfer, np. w Reserves</exception>
        public bool DeleteWithContactObject(IDbTransaction transaction)
        {
            // Same guard and result handling as the parameterless overload; the only difference is
            // that the DAO call receives the caller's transaction.
            switch (this.State)
            {
                case EntityState.esNew: throw new ObjectNotSavedException("Nie można usunąć nie zapisanego obiektu!");
                case EntityState.esDeleted: throw new ObjectDeletedException("Nie można usunąć usuniętego wcześniej obiektu!");
                case EntityState.esCloned: throw new ObjectClonedException("Nie można usunąć sklonowanego obiektu!");
                case EntityState.esActiveTransfer: throw new ObjectActiveTransferException("Nie można usunąć przekazywanego obiektu!");
                default: //normalne usunięcie
                    try
                    {
                        Boolean result = (DAO as IOrganizationUnitDAO).DeleteWithContactObject(this, transaction);
                        if (result)
                            SetState(EntityState.esDeleted);
                        else
                            this.Deleted = false;
                        return result;
                    }
                    catch
                    {
                        Read();
                        throw;
                    }

            }
        }

        #endregion smetoda Delete z kasowaniem kontaktu

        public override string GetDBTableName()
        {
            // Fixed table name for this entity type; it is not built from any field.
            return "SWD_OU_ORGANIZATION_UNITS";
        }


        /// <summary>
        /// CloneEntity runs first for the shared entity data, then every scalar field is copied,
        /// including ChildrenCount and DbName, which bypass SetChanged. Related data is copied only
        /// when already loaded. An unloaded field stays null in the clone, so the clone's own
        /// getter loads it later.
        /// </summary>
        protected override object InternalClone(Boolean readOnly)
        {
            OrganizationUnit clone = new OrganizationUnit();
            CloneEntity(clone, readOnly);
            clone.fullName = fullName;
            clone.name = name;
            clone.ksrg = ksrg;
            clone.number = number;
            clone.parentId = parentId;
            clone.typeId = typeId;
            clone.admId = admId;
            clone.dateFrom = dateFrom;
            clone.dateTo = dateTo;
            clone.deletionReason = deletionReason;
            clone.dbProd = dbProd;
            clone.cpr = cpr;
            clone.relatedOuId = relatedOuId;
            clone.childrenCount = childrenCount;
            clone.dbName = dbName;
            
            // readOnly chooses between CloneReadOnly and Clone for each nested object, so the copy
            // uses one mode throughout.
            if (IsAddressSet())
            {
                if (readOnly)
                    clone.address = (OrganizationUnitAddress)address.CloneReadOnly();
                else
                    clone.address = (OrganizationUnitAddress)address.Clone();
            }

            if (IsPSPDataSet())
            {
                if (readOnly)
                    clone.pspData = (OrganizationUnitPSP)pspData.CloneReadOnly();
                else
                    clone.pspData = (OrganizationUnitPSP)pspData.Clone();
            }

            if (IsStaffSet())
            {
                if (readOnly)
                    clone.staff = (BSISOrganizationUnitStaff)staff.CloneReadOnly();
                else
                    clone.staff = (BSISOrganizationUnitStaff)staff.Clone();
            }

            if (IsPersonnelLimitsSet())
            {
                if (readOnly)
                    clone.personnelLimits = (BSISOrganizationUnitPersonnelLimits)personnelLimits.CloneReadOnly();
                else
                    clone.personnelLimits = (BSISOrganizationUnitPersonnelLimits)personnelLimits.Clone();
            }

            if (IsVoivodeshipLimitsSet())
            {
                if (readOnly)
                    clone.voivodeshipLimits = (BSISOrganizationUnitVoivodeshipLimits)voivodeshipLimits.CloneReadOnly();
                else
                    clone.voivodeshipLimits = (BSISOrganizationUnitVoivodeshipLimits)voivodeshipLimits.Clone();
            }

            if (IsStaffLimitsSet())
            {
                if (readOnly)
                    clone.staffLimits = (BSISOrganizationUnitStaffLimits)staffLimits.CloneReadOnly();
                else
                    clone.staffLimits = (BSISOrganizationUnitStaffLimits)staffLimits.Clone();
            }

            if (IsOrganizationUnit2OrganizationUnitListSet())
            {
                // Each list gets a new List holding cloned elements, so adding or removing items
                // in the clone does not change this instance's list. An empty source list becomes
                // an empty, non-null list, which keeps the clone from loading it again.
                clone.organizationUnit2OrganizationUnitList = new List<OrganizationUnit2OrganizationUnit>();
                foreach (OrganizationUnit2OrganizationUnit organizationUnit2OrganizationUnit in organizationUnit2OrganizationUnitList)
                {
                    if (readOnly)
                        clone.organizationUnit2OrganizationUnitList.Add((OrganizationUnit2OrganizationUnit)organizationUnit2OrganizationUnit.CloneReadOnly());
                    else
                        clone.organizationUnit2OrganizationUnitList.Add((OrganizationUnit2OrganizationUnit)organizationUnit2OrganizationUnit.Clone());
                }
            }
            
            if (IsBsisOUManagementListSet())
            {
                clone.bsisOUManagementList = new List<BSISOrganizationUnitManagement>();
                foreach (BSISOrganizationUnitManagement bsisOUManagement in bsisOUManagementList)
                {
                    if (readOnly)
                        clone.bsisOUManagementList.Add((BSISOrganizationUnitManagement)bsisOUManagement.CloneReadOnly());
                    else
                        clone.bsisOUManagementList.Add((BSISOrganizationUnitManagement)bsisOUManagement.Clone());
                }
            }

            if (IsManagementListSet())
            {
                clone.managementList = new List<BSISPerson>();
                foreach (BSISPerson person in managementList)
                {
                    if (readOnly)
                        clone.managementList.Add((BSISPerson)person.CloneReadOnly());
                    else
                        clone.managementList.Add((BSISPerson)person.Clone());
                }
            }

            if (IsBsisOUCrewListSet())
            {
                clone.bsisOUCrewList = new List<BSISOrganizationUnitCrew>();
                foreach (BSISOrganizationUnitCrew bsisOUCrew in bsisOUCrewList)
                {
                    if (readOnly)
                        clone.bsisOUCrewList.Add((BSISOrganizationUnitCrew)bsisOUCrew.CloneReadOnly());
                    else
                        clone.bsisOUCrewList.Add((BSISOrganizationUnitCrew)bsisOUCrew.Clone());
                }
            }

            if (IsCrewListSet())
            {
                clone.crewList = new List<BSISPerson>();
                foreach (BSISPerson crew in crewList)
                {
                    if (readOnly)
                        clone.crewList.Add((BSISPerson)crew.CloneReadOnly());
                    else
                        clone.crewList.Add((BSISPerson)crew.Clone());
                }
            }

            if (IsStorageListSet())
            {
                clone.storageList = new List<BSISStorage>();
                foreach (BSISStorage storage in storageList)
                {
                    if (readOnly)
                        clone.storageList.Add((BSISStorage)storage.CloneReadOnly());
                    else
                        clone.storageList.Add((BSISStorage)storage.Clone());
                }
            }

            if (IsBsisOUChemicalsListSet())
            {
                clone.bsisOUChemicalsList = new List<BSISOrganizationUnitChemicals>();
                foreach (BSISOrganizationUnitChemicals bsisOUChemicals in bsisOUChemicalsList)
                {
                    if (readOnly)
                        clone.bsisOUChemicalsList.Add((BSISOrganizationUnitChemicals)bsisOUChemicals.CloneReadOnly());
                    else
                        clone.bsisOUChemicalsList.Add((BSISOrganizationUnitChemicals)bsisOUChemicals.Clone());
                }
            }

            if (IsBTParamsListSet())
            {
                clone.btParamsList = new List<OrganizationUnitBTParams>();
                foreach (OrganizationUnitBTParams btp in btParamsList)
                {
                    if (readOnly)
                        clone.btParamsList.Add((OrganizationUnitBTParams)btp.CloneReadOnly());
                    else
                        clone.btParamsList.Add((OrganizationUnitBTParams)btp.Clone());
                }
            }

            if (IsReserveVisibilityListSet())
            {
                clone.reserveVisibilityList = new List<ReserveVisibility>();
                foreach (ReserveVisibility reserveVisibility in reserveVisibilityList)
                {
                    if (readOnly)
                        clone.reserveVisibilityList.Add((ReserveVisibility)reserveVisibility.CloneReadOnly());
                    else
                        clone.reserveVisibilityList.Add((ReserveVisibility)reserveVisibility.Clone());
                }
            }

            if (IsReserveListSet())
            {
                clone.reserveList = new List<Reserve>();
                foreach (Reserve reserve in reserveList)
                {
                    if (readOnly)
                        clone.reserveList.Add((Reserve)reserve.CloneReadOnly());
                    else
                        clone.reserveList.Add((Reserve)reserve.Clone());
                }
            }

            if (IsProtectedADMListSet())
            {
                clone.protectedADMList = new List<OrganizationUnitProtectedADM>();
                foreach (OrganizationUnitProtectedADM protectedADM in protectedADMList)
                {
                    if (readOnly)
                        clone.protectedADMList.Add((OrganizationUnitProtectedADM)protectedADM.CloneReadOnly());
                    else
                        clone.protectedADMList.Add((OrganizationUnitProtectedADM)protectedADM.Clone());
                }
            }

            if (IsClientListSet())
            {
                clone.clientList = new List<OrganizationUnitClient>();
                foreach (OrganizationUnitClient client in clientList)
                {
                    if (readOnly)
                        clone.clientList.Add((OrganizationUnitClient)client.CloneReadOnly());
                    else
                        clone.clientList.Add((OrganizationUnitClient)client.Clone());
                }
            }
            // Returned as object; callers cast it back to OrganizationUnit.
            return clone;
        }
    }
}
