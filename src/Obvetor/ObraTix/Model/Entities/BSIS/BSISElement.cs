using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.DAO.Facade.BSIS;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Encja reprezentująca Bazowe Siły i Środki.
    /// </summary>
    public class BSISElement : StandardPersistentEntity
    {
        #region Składowe

        /// <summary>
        /// Składowa przechowująca eksploatacyjne dostępne Bazowe Siły i Środki.
        /// </summary>
        private ArrayList bsisTransferInfo;

        /// <summary>
        /// Składowa przechowująca szczegółowy identyfikator BSIS, innymi słowy różnie wartość
        /// detailId dla BSIS'a o tym samym BSIS.id są ustawiane wtedy kiedy protokół przekazania
        /// ma accept_detail = true.
        /// </summary>
        private long detailId = -1;

        /// <summary>
        /// Składowa przechowująca identyfikator BSIS nadrzędnego. Jeśli BSIS nie jest podporządkowany jest to po prostu Id.
        /// </summary>
        private long parentId = -1;

        /// <summary>
        /// Składowa przechowująca BSIS nadrzędny.
        /// </summary>
        private BSISElement parent = null;

        /// <summary>
        /// Składowa przechowująca rodzaj elementu BSIS.
        /// </summary>
        private BSISElementKind kind;

        /// <summary>
        /// Składowa przechowująca katagorie elementu BSIS.
        /// </summary>
        private long categoryId = -1;

        /// <summary>
        /// Składowa przechowująca Id jednostki właściciela (OU.ou_id).
        /// </summary>
        private long ownerOuId;

        /// <summary>
        /// Składowa przechowująca Id jednostki użytkownika. Składowa mapowana na OU.ou_id.
        /// </summary>
        private long userOuId;

        /// <summary>
        /// Składowa przechowująca identyfikator magazynu.
        /// Składowa mapowana na wartość z tabeli SWD_BSIS_STORAGE pole id, lub DBNull.
        /// </summary>
        private long? storageId;

        /// <summary>
        /// Składowa przechowująca obiekt magazynu.
        /// <remarks>
        /// Obiekt może być nieokreślony jeśli storage_id = NULL w bazie danych.
        /// </remarks>
        /// </summary>
        private BSISStorage storage;

        /// <summary>
        /// Składowa przechowująca identyfikator kompartymaentu, mapowana na klucz słownikowy w tabeli SWD_BSIS_SSDICT_VALUE.
        /// </summary>
        private long? compartmentId;

        /// <summary>
        /// Składowa przechowująca nazwę BSIS, wartość opcjonalna jeśli != null to UserIndex zostaje ustawiony na podawaną wartość.
        /// </summary>
        private string name;

        /// <summary>
        /// Składowa przechowująca nazwę użytkownika BSIS. Kolumna dodatkowa nazwy czytelnej dla operatorów.
        /// </summary>
        private string customName;

        /// <summary>
        /// Składowa przechowująca miejscowość w której stacjonuje BSISs
        /// </summary>
        private string location;

        /// <summary>
        /// Składowa przechowująca numer operacyjny.
        /// </summary>
        private string operativeNo;

        /// <summary>
        /// Składowa przechowująca kryptonim.
        /// </summary>
        private string cryptonym;

        /// <summary>
        /// Składowa przechowująca informacje o tym czy służba ratownicza spoza PSP dostępna jest również dla OSP i jednostek innych.
        /// </summary>
        private bool includeInFf;

        /// <summary>
        /// Składowa przechowująca informację o tym że wyposażenie należy do województwa.
        /// </summary>
        private bool inVoivodeshipBase;

        /// <summary>
        /// Składowa przechowująca informację o tym, że zgłoszony do BSiS jest element wielotożsamościowy.
        /// </summary>
        /// <remarks>Ważne tylko dla ludzi i pojazdów. W przypadku ludzi potwarza znioność w pojazdach.</remarks>
        private bool multiplicity;

        /// <summary>
        /// Składowa przechowująca identyfikator użytkownika. Wartość opcjonalna.
        /// </summary>
        private string userIndex;

        /// <summary>
        /// Składowa przechowująca numer uprawnienia do ruchu. Wartość opcjonalna.
        /// </summary>
        private string admissionCertificate;

        /// <summary>
        /// Składowa przechowująca informację, czy element posiada otwarte zapotrzebowanie.
        /// </summary>
        private bool? hasDispatchRequest;

        /// <summary>
        /// Składowa przechowująca stan Bazowych Sił i Środków w powiadomieniu.
        /// </summary>
        private BSISState bsisState;

        /// <summary>
        /// Składowa przechowująca pozycje GPS.
        /// </summary>
        private GeoPosition geoPosition;

        /// <summary>
        /// Składowa przechowująca informację o wyświetlaniu informacji o RW powiązanych z elementem.
        /// </summary>
        private BSISRWDisplay bsisRWDisplay;

        /// <summary>
        /// Składowa przechowująca status odwodu operacyjnego.
        /// </summary>
        private BSISReserveStatus reserveStatus;

        /// <summary>
        /// Składowa przechowująca listę aktywnych wycofań Bazowych Sił i Środków
        /// </summary>
        private List<BSISWithdraw> activeWithdrawList;
    
        /// <summary>
        /// Składowa przechowująca listę wszystkich wycofań Bazowych Sił i Środków
        /// </summary>
        private List<BSISWithdraw> withdrawList;

        /// <summary>
        /// Składowa przechowująca parametry BSIS.
        /// </summary>
        private List<BSISElementParameter> parameterList;

        /// <summary>
        /// Składowa przechowująca listę przypisań odwodu operacyjnego.
        /// </summary>
        private List<BSISReserveAssignment> reserveAssignmentList;

        /// <summary>
        /// Składowa przechowująca listę odwodów operacyjnych.
        /// </summary>
        private List<Reserve> reserveList;

        /// <summary>
        /// Bieżąca data zmiany encji dla bieżącego polityki biznesowej.
        /// </summary>
        private DateTime? modifiedBusinessValue;

        /// <summary>
        /// Bieżący operator zmiany encji dla bieżącego polityki biznesowej.
        /// </summary>
        private User modifierBusinessValue;
        #endregion

        #region Właściwości

        /// <summary>
        /// Lista BSIS eksploatacyjnych.
        /// <remarks>Zwraca null w przypadku braku.</remarks>
        /// </summary>
        public ArrayList BsisTransferInfo
        {
            get
            {
                // The transfer list is fetched only while a transfer is active. Otherwise the
                // cache is an empty list, so the getter never returns null. The value stays cached
                // even if ActiveTransfer changes later.
                if (bsisTransferInfo == null)
                    if (ActiveTransfer)
                        bsisTransferInfo = ((IBSISBaseDAO)DAO).GetBsisTransferInfo(Id);
                    else
                        bsisTransferInfo = new ArrayList();

                return bsisTransferInfo;
            }
        }

        /// <summary>
        /// Data modyfikacji rekordu dla bieżącej polityki biznesowej.
        /// </summary>
        /// <returns>Data ostatniej modyfikacji rekordu dla bieżącej polityki biznesowej.</returns>
        public DateTime ModifiedBusinessValue
        {
            get
            {
                // Both business modification values are loaded together whenever either one is
                // missing. ModifiedBusinessValue then reads .Value, which throws if the DAO left
                // the date null.
                if (modifiedBusinessValue == null || modifierBusinessValue == null)
                    ((IBSISBaseDAO)DAO).GetBusinessModificationValue(out modifiedBusinessValue, out modifierBusinessValue, this);

                return modifiedBusinessValue.Value;
            }
        }

        /// <summary>
        /// Użytkownik dokonujący ostatniej modyfikacji rekordu (UPDATE, INSERT) dla bieżącej polityki biznesowej.
        /// </summary>
        /// <returns></returns>
        public User ModifierBusinessValue
        {
            get
            {
                if (modifiedBusinessValue == null || modifierBusinessValue == null)
                    ((IBSISBaseDAO)DAO).GetBusinessModificationValue(out modifiedBusinessValue, out modifierBusinessValue, this);

                return modifierBusinessValue;
            }
        }

        /// <summary>
        /// Stan Bazowych Sił i Środków w powiadomieniu.
        /// </summary>
        public BSISState BsisState
        {
            set
            {
                // The assigned state must belong to this element's Id. Null is allowed, and the
                // next read then loads the state from the DAO again.
                if (value != null && value.BsisId != Id)
                    throw new ArgumentException("Ustawiany obiekt BsisState ma inny Id niż zapisany!", "BsisState");

                bsisState = value;
            }
            get
            {
                if (bsisState == null)
                    bsisState = ((IBSISBaseDAO)DAO).GetBsisStateForBSIS(this);

                return bsisState;
            }
        }

        /// <summary>
        /// Pozycja GPS.
        /// </summary>
        public GeoPosition GeoPosition
        {
            set
            {
                if (value != null && value.ObjectId != Id)
                    throw new ArgumentException("Ustawiany obiekt GeoPosition ma inny Id niż zapisany!", "GeoPosition");

                geoPosition = value;
            }
            get
            {
                if (geoPosition == null)
                    geoPosition = ((IBSISBaseDAO)DAO).GetGeoPosition(this);

                return geoPosition;
            }
        }

        /// <summary>
        /// Stan Bazowych Sił i Środków w powiązanych RW.
        /// </summary>
        public BSISRWDisplay BsisRWDisplay
        {
            set
            {
                if (value != null)
                {
                    // The RW display is kept per unit as well as per element. It must match both
                    // this Id and the logged user's unit.
                    if (value.BsisId != Id || value.OuId != DataFramework.LoggedUser.OUId)
                        throw new ArgumentException("Ustawiany obiekt BsisRWDisplay ma inny Id niż zapisany!", "BsisRWDisplay");
                }

                bsisRWDisplay = value;
            }
            get
            {
                if (bsisRWDisplay == null)
                    bsisRWDisplay = ((IBSISBaseDAO)DAO).GetBsisRWDisplayForBSIS(this);

                return bsisRWDisplay;
            }
        }

        /// <summary>
        /// Status odwodu operacyjnego.
        /// </summary>
        public BSISReserveStatus ReserveStatus
        {
            set
            {
                if (value != null && value.BsisId != Id)
                    throw new ArgumentException("Ustawiany obiekt ReserveStatus ma inny Id niż zapisany!", "ReserveStatus");

                reserveStatus = value;
            }
            get
            {
                if (reserveStatus == null)
                    reserveStatus = ((IBSISBaseDAO)DAO).GetReserveStatusForBSIS(this);

                return reserveStatus;
            }
        }

        /// <summary>
        /// Lista aktywnych wycofań Bazowych Sił i Środków
        /// </summary>
        public List<BSISWithdraw> ActiveWithdrawList
        {
            get 
            {
                if (activeWithdrawList == null)
                    activeWithdrawList = ((IBSISBaseDAO)DAO).GetWithdrawListForBSIS(this, true);

                return activeWithdrawList; 
            }
            set { activeWithdrawList = value; }
        }
    
        /// <summary>
        /// Lista wycofań Bazowych Sił i Środków
        /// </summary>
        public List<BSISWithdraw> WithdrawList
        {
            get
            {
                if (withdrawList == null)
                    withdrawList = ((IBSISBaseDAO)DAO).GetWithdrawListForBSIS(this, false);

                return withdrawList; 
            }
            set { withdrawList = value; }
        }

        /// <summary>
        /// Lista parametrów BSIS.
        /// </summary>
        public List<BSISElementParameter> ParameterList
        {
            set { parameterList = value; }
            get
            {
                if (parameterList == null)
                    parameterList = ((IBSISBaseDAO)DAO).GetParameterListForBSIS(this);

                return parameterList;
            }
        }

        /// <summary>
        /// Lista przypisań odwodu operacyjnego.
        /// </summary>
        public List<BSISReserveAssignment> ReserveAssignmentList
        {
            set { reserveAssignmentList = value; }
            get
            {
                if (reserveAssignmentList == null)
                    reserveAssignmentList = ((IBSISBaseDAO)DAO).GetReserveAssignmentListForBSIS(this);

                return reserveAssignmentList;
            }
        }

        /// <summary>
        /// Lista odwodów operacyjnych.
        /// </summary>
        public List<Reserve> ReserveList
        {
            set { reserveList = value; }
            get
            {
                if (reserveList == null)
                    reserveList = ((IBSISBaseDAO)DAO).GetReserveListForBSIS(this);

                return reserveList;
            }
        }

        /// <summary>
        /// Składowa przechowująca identyfikator BSIS.
        /// Składowa mapowana na wartość kolumny "id"  z tabeli SWD_BSIS_BSIS.
        /// <remarks>
        /// Jeżeli obiekt jest podporządkowany identyfikator ten id BSIS Nadrzędnego.
        /// </remarks>
        /// </summary>
        public override long Id
        {
            // Setting Id to -1 resets parentId and detailId so the entity counts as new.
            // Otherwise, an unset parentId (-1) follows the Id, which marks the element as not
            // subordinate.
            set
            {
                base.Id = value;

                if (value == -1)
                {
                    parentId = -1;
                    detailId = -1;
                }

                if (parentId == -1)
                    parentId = base.Id;
            }
            get
            {
                // The getter also links an unset parentId to the Id. As a result, reading Id can
                // change ParentId without going through SetChanged.
                if (parentId == -1)
                    parentId = base.Id;

                return base.Id;
            }
        }

        /// <summary>
        /// Identyfikator transferu (dotyczy pola accept_detail)
        /// </summary>
        public long DetailId
        {
            set
            {
                // Setting DetailId to -1 resets the Id and parentId as well. A detail id that is
                // already set may be assigned again only with the same value; any other value
                // throws.
                if (value == -1)
                {
                    base.Id = -1;
                    parentId = -1;
                }
                else if (detailId != -1 && !detailId.Equals(value))
                    throw new InvalidOperationException("Próba ponownego przypisania klucza szczegółowego do obiektu " + this + ", nowa wartość klucza = " + value);

                detailId = value;
            }
            get
            {
                // The detail id is allocated on first read from the DAO's key source. After that
                // it is fixed until it is reset to -1.
                if (detailId == -1)
                    detailId = DAO.GetId();

                return detailId;
            }
        }

        /// <summary>
        /// Identyfikator Bazowych Sił i Środków nadrzędnego.
        /// </summary>
        public long ParentId
        {
            set 
            {
                SetChanged(parentId, value); 
                parentId = value; 
            }
            get { return parentId; }
        }

        /// <summary>
        /// Składowa przechowująca obiekt nadrzędny BSIS.
        /// <remarks>
        /// Obiekt może być nieokreślony w przypadku Bazowych Sił i Środków z własnym wsparciem.
        /// Nadrzędnym obiektem jest obiekt główny.
        /// </remarks>
        /// </summary>
        public BSISElement Parent
        {
            set
            {
                // An assigned parent must have the Id already held in parentId. Set ParentId
                // first, then Parent.
                if (value != null && value.Id != parentId)
                    throw new ArgumentException("Ustawiany obiekt Parent ma inny Id niż zapisany!", "Parent");

                parent = value;
            }
            get
            {
                // The cached parent is reloaded whenever its Id no longer matches parentId. For
                // example, after ParentId changes from 10 to 12, the next read loads element 12.
                if (parent == null || (parent != null && !parent.Id.Equals(parentId)))
                {
                    // An element whose Id equals its parentId is its own top level, so the getter
                    // returns null and no read is made.
                    if (Id == parentId)
                        return null;
                    else
                        parent = CreateAndReadBSISElement(parentId);
                }

                return parent;
            }
        }

        /// <summary>
        /// Rodzaj elementu.
        /// </summary>
        public BSISElementKind Kind
        {
            set 
            {
                SetChanged(kind, value); 
                kind = value; 
            }
            get { return kind; }
        }

        /// <summary>
        /// Id kategorii.
        /// </summary>
        public long CategoryId
        {
            set 
            {
                SetChanged(categoryId, value); 
                categoryId = value; 
            }
            get { return categoryId; }
        }

        /// <summary>
        /// Kategoria
        /// </summary>
        public BSISCatSSDictionaryValue Category
        {
            get
            {
                return DataFramework.GenericDictionaryFramework.GetValueById<BSISCatSSDictionaryValue>(categoryId);
            }
        }

        /// <summary>
        /// Identyfikator jednostki właściciela.
        /// </summary>
        public long OwnerOuId
        {
            set 
            {
                SetChanged(ownerOuId, value); 
                ownerOuId = value; 
            }
            get { return ownerOuId; }
        }

        /// <summary>
        /// Jednostka właściciela.
        /// </summary>
        public OrganizationUnit OwnerOU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(ownerOuId);
            }
        }

        /// <summary>
        /// Identyfikator jednostki użytkownika.
        /// </summary>
        public long UserOuId
        {
            set 
            {
                SetChanged(userOuId, value); 
                userOuId = value; 
            }
            get { return userOuId; }
        }

        /// <summary>
        /// Jednostka użytkownika.
        /// </summary>
        public OrganizationUnit UserOU
        {
            get
            {
                return DataFramework.OUDictionaryFramework.GetOUById(userOuId);
            }
        }

        /// <summary>
        /// Identyfikatorów magazynu (Rozmieszczenie).
        /// </summary>
        public long? StorageId
        {
            set 
            { 
                SetChanged(storageId, value); 
                storageId = value;
            }
            get 
            { 
                return storageId; 
            }
        }

        /// <summary>
        /// Obiekt magazynu.
        /// </summary>
        public BSISStorage Storage
        {
            set
            {
                // The assigned storage must match storageId. Set StorageId first.
                if (value != null)
                    if (value.Id != storageId)
                        throw new ArgumentException("Ustawiany obiekt Storage ma inny Id niż zapisany!", "Storage");

                storage = value;
            }
            get
            {
                // With no storage id, any cached storage object is dropped. With an id, the object
                // is re-read whenever it is missing or belongs to a different id.
                if (!storageId.HasValue)
                    storage = null;

                else if (storage == null ||
                   (storage != null && !storage.Id.Equals(storageId.Value)))
                {
                    storage = new BSISStorage();
                    storage.Id = storageId.Value;

                    // A failed read leaves storage null. The getter will try again on the next
                    // access, because the id is still set.
                    if(!storage.Read())
                        storage = null;
                }

                return storage;
            }
        }

        /// <summary>
        /// Id przedziału słownika.
        /// </summary>
        public long? CompartmentId
        {
            set 
            { 
                SetChanged(compartmentId, value); 
                compartmentId = value; 
            }
            get { return compartmentId; }
        }

        /// <summary>
        /// Słownik opisujący przecział.
        /// </summary>
        public AbstractSimpleDictionaryValue Compartment
        {
            get
            {
                if (compartmentId != null)
                    return DataFramework.GenericDictionaryFramework.GetValueById(compartmentId.Value);

                return null;
            }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public virtual string Name
        {
            set 
            {
                SetChanged(name, value); 
                name = value; 
            }
            get { return name; }
        }

        /// <summary>
        /// Dodatkowa nazwa
        /// </summary>
        public string CustomName
        {
            set 
            {
                SetChanged(customName, value); 
                customName = value; 
            }
            get { return customName; }
        }

        /// <summary>
        /// Lokalizacja
        /// </summary>
        public string Location
        {
            set 
            {
                SetChanged(location, value); 
                location = value; 
            }
            get { return location; }
        }

        /// <summary>
        /// Numer operacyjny
        /// </summary>
        public string OperativeNo
        {
            set 
            {
                SetChanged(operativeNo, value); 
                operativeNo = value; 
            }
            get { return operativeNo; }
        }

        /// <summary>
        /// Kryptonim.
        /// </summary>
        public string Cryptonym
        {
            set 
            {
                SetChanged(cryptonym, value); 
                cryptonym = value; 
            }
            get { return cryptonym; }
        }

        /// <summary>
        /// Czy BSiS uczestniczy w dyspozycji dla innych służb
        /// </summary>
        public bool IncludeInFF
        {
            set 
            {
                SetChanged(includeInFf, value); 
                includeInFf = value; 
            }
            get { return includeInFf; }
        }

        /// <summary>
        /// Czy Bsis jest bazą wojewódzką
        /// </summary>
        public bool InVoivodeshipBase
        {
            set 
            {
                SetChanged(inVoivodeshipBase, value); 
                inVoivodeshipBase = value; 
            }
            get { return inVoivodeshipBase; }
        }

        /// <summary>
        /// Czy Bsis jest wielotożsamościowy.
        /// </summary>
        public bool Multiplicity
        {
            set 
            {
                SetChanged(multiplicity, value); 
                multiplicity = value; 
            }
            get { return multiplicity; }
        }

        /// <summary>
        /// Identyfikator u żytkownika
        /// </summary>
        public string UserIndex
        {
            set
            {
                SetChanged(userIndex, value);
                userIndex = value;
            }
            get { return userIndex; }
        }

        /// <summary>
        /// Numer uprawnienia do ruchu
        /// </summary>
        public string AdmissionCertificate
        {
            set
            {
                SetChanged(admissionCertificate, value);
                admissionCertificate = value;
            }
            get { return admissionCertificate; }
        }

        /// <summary>
        /// Czy element ma otwarte Zapotrzebowanie Na Siły i Środki
        /// </summary>
        public bool HasDispatchRequest
        {
            get
            {
                // The open-request flag is cached after the first DAO query.
                // ReadDispatchRequestStatus clears it to force a new query.
                if (!(hasDispatchRequest.HasValue))
                    hasDispatchRequest = ((IBSISBaseDAO)DAO).GetDispatchRequestStatus(this);

                return hasDispatchRequest.Value;
            }
            set { hasDispatchRequest = value; }
        }

        /// <summary>
        /// Zwraca identyfikator ikony opisującej stan.
        /// </summary>
        public int StateIcon
        {
            get
            {
                return GetStateIcon();
            }
        }

        /// <summary>
        /// Sprawdza czy element jest w odwodzie operacyjnym.
        /// </summary>
        public bool InOperatingRearguard
        {
            get
            {
                // Reading this may load the assignment list from the DAO.
                return ReserveAssignmentList.Count > 0;
            }
        }

        /// <summary>
        /// Sprawdza czy element jest w gotowości bojowej.
        /// </summary>
        public bool InStandbyMode
        {
            get
            {
                // Standby counts only while the Standby time is at or after the business time. A
                // missing state or an unset time means not in standby.
                if (IsBsisStateSet())
                    if (BsisState.Standby != null)
                        return BsisState.Standby >= DataFramework.GetBusinessTime();

                return false;
            }
        }

        /// <summary>
        /// Automatyczna generacja nazwy wg kategorii, wyposazenia, etc. 
        /// </summary>
        public string AutoGeneratedName
        {
            get
            {
                // If there is no category or no name composer, the result is an empty string, not
                // null.
                if (Category == null)
                    return string.Empty;

                BSISAutomaticNameComposer composer = Category.NameComposer;

                if (composer == null)
                    return string.Empty;

                return composer.ComposeName(this);
            }
        }
        #endregion

        #region Typy wyliczeniowe
        public enum IconType
        {
            ///<summary>
            /// Zielone koło.
            /// </summary>
            GREEN_ROUND = 0,

            /// <summary>
            /// Zielone koło z krzyżem.
            /// </summary>
            GREEN_ROUND_CROSS,

            /// <summary>
            /// Zielone koło z niewielkim krzyżem.
            /// </summary>
            GREEN_ROUND_SMALL_CROSS,

            /// <summary>
            /// Czerwone koło.
            /// </summary>
            RED_ROUND,

            /// <summary>
            /// Czerwony kwadrat.
            /// </summary>
            RED_SQUARE,

            /// <summary>
            /// Zielony kwadrat.
            /// </summary>
            GREEN_SQUARE,

            /// <summary>
            /// Zielony kwadrat z krzyżem.
            /// </summary>
            GREEN_SQUARE_CROSS,

            /// <summary>
            /// Zielony kwadrat z niewielkim krzyżem.
            /// </summary>
            GREEN_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Strzałki w kółku.
            /// </summary>
            ARROWS_COLOUR,

            /// <summary>
            /// Małe zielone koło.
            /// </summary>
            SMALL_GREEN_ROUND,

            /// <summary>
            /// Małe zielone koło z krzyżem.
            /// </summary>
            SMALL_GREEN_ROUND_CROSS,

            /// <summary>
            /// Małe zielone koło z małym krzyżem.
            /// </summary>
            SMALL_GREEN_ROUND_SMALL_CROSS,

            /// <summary>
            /// Małe czerwone koło.
            /// </summary>
            SMALL_RED_ROUND,

            /// <summary>
            /// Małe czerwone kwadrat.
            /// </summary>
            SMALL_RED_SQUARE,

            /// <summary>
            /// Małe zielone kwadrat.
            /// </summary>
            SMALL_GREEN_SQUARE,

            /// <summary>
            /// Małe zielone kwadrat z krzyżem.
            /// </summary>
            SMALL_GREEN_SQUARE_CROSS,

            /// <summary>
            /// Małe zielone kwadrat z małym krzyżem.
            /// </summary>
            SMALL_GREEN_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Czerwony krzyż.
            /// </summary>
            RED_CROSS,

            /// <summary>
            /// Wykrzyknik
            /// </summary>
            EXCLAMATION_MARK,

            /// <summary>
            /// Ptaszek
            /// </summary>
            TICK,

            /// <summary>
            /// Znak zapytania.
            /// </summary>
            QUESTION_MARK,

            /// <summary>
            /// Zielone koło z małym krzyżem i żółtą strzałk.
            /// </summary>
            GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW,

            /// <summary>
            /// Zielone koło z żółtą strzałk.
            /// </summary>
            GREEN_ROUND_YELLOW_ARROW,

            /// <summary>
            /// Zielony kwadrat z małym krzyżem i żółtą strzałk.
            /// </summary>
            GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW,

            /// <summary>
            /// Zielony kwadrat z żółtą strzałk.
            /// </summary>
            GREEN_SQUARE_YELLOW_ARROW,

            /// <summary>
            /// Małe zielone koło z małym krzyżem i żółtą strzałk.
            /// </summary>
            SMALL_GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW,

            /// <summary>
            /// Małe zielone koło z żółtą strzałk.
            /// </summary>
            SMALL_GREEN_ROUND_YELLOW_ARROW,

            /// <summary>
            /// Małe zielone kwadrat z małym krzyżem i żółtą strzałk.
            /// </summary>
            SMALL_GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW,

            /// <summary>
            /// Małe zielone kwadrat z żółtą strzałk.
            /// </summary>
            SMALL_GREEN_SQUARE_YELLOW_ARROW,

            /// <summary>
            /// Szare koło.
            /// </summary>
            GREY_ROUND,

            /// <summary>
            /// Małe szare koło.
            /// </summary>
            SMALL_GREY_ROUND,

            /// <summary>
            /// Żółte koło.
            /// </summary>
            YELLOW_ROUND,

            /// <summary>
            /// Żółtty kwadrat.
            /// </summary>
            YELLOW_SQUARE,

            /// <summary>
            /// Małe żółte koło.
            /// </summary>
            SMALL_YELLOW_ROUND,

            /// <summary>
            /// Małe żółty kwadrat.
            /// </summary>
            SMALL_YELLOW_SQUARE,

            /// <summary>
            /// Niebieskie koło.
            /// </summary>
            BLUE_ROUND,

            /// <summary>
            /// Niebieskie kwadrat.
            /// </summary>
            BLUE_SQUARE,

            /// <summary>
            /// Małe niebieskie koło.
            /// </summary>
            SMALL_BLUE_ROUND,

            /// <summary>
            /// Małe niebieskie kwadrat.
            /// </summary>
            SMALL_BLUE_SQUARE,

            /// <summary>
            /// Duże czerwone koło z niewielkim krzyżem.
            /// </summary>
            BIG_RED_BALL_SMALL_CROSS,

            /// <summary>
            /// Duże czerwone kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_RED_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Małe czerwone koło z niewielkim krzyżem.
            /// </summary>
            SMALL_RED_BALL_SMALL_CROSS,

            /// <summary>
            /// Małe czerwone kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_RED_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Duże żółte koło z niewielkim krzyżem.
            /// </summary>
            BIG_YELLOW_BALL_SMALL_CROSS,

            /// <summary>
            /// Duże żółty kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_YELLOW_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Małe żółte koło z niewielkim krzyżem.
            /// </summary>
            SMALL_YELLOW_BALL_SMALL_CROSS,

            /// <summary>
            /// Małe żółty kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_YELLOW_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Duże niebieskie koło z niewielkim krzyżem.
            /// </summary>
            BIG_BLUE_BALL_SMALL_CROSS,

            /// <summary>
            /// Duże niebieskie kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_BLUE_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Małe niebieskie koło z niewielkim krzyżem.
            /// </summary>
            SMALL_BLUE_BALL_SMALL_CROSS,

            /// <summary>
            /// Małe niebieskie kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_BLUE_SQUARE_SMALL_CROSS,

            /// <summary>
            /// Zapotrzebowanie na Siły i Środki
            /// </summary>
            DISPATCH_REQUEST,

            /// <summary>
            /// Zielone koło.
            /// </summary>
            GREEN_ROUND_RADIO,

            /// <summary>
            /// Zielone koło z krzyżem.
            /// </summary>
            GREEN_ROUND_CROSS_RADIO,

            /// <summary>
            /// Zielone koło z niewielkim krzyżem.
            /// </summary>
            GREEN_ROUND_SMALL_CROSS_RADIO,

            /// <summary>
            /// Czerwone koło.
            /// </summary>
            RED_ROUND_RADIO,

            /// <summary>
            /// Czerwony kwadrat.
            /// </summary>
            RED_SQUARE_RADIO,

            /// <summary>
            /// Zielony kwadrat.
            /// </summary>
            GREEN_SQUARE_RADIO,

            /// <summary>
            /// Zielony kwadrat z krzyżem.
            /// </summary>
            GREEN_SQUARE_CROSS_RADIO,

            /// <summary>
            /// Zielony kwadrat z niewielkim krzyżem.
            /// </summary>
            GREEN_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Strzałki w kółku.
            /// </summary>
            ARROWS_COLOUR_RADIO,

            /// <summary>
            /// Małe zielone koło.
            /// </summary>
            SMALL_GREEN_ROUND_RADIO,

            /// <summary>
            /// Małe zielone koło z krzyżem.
            /// </summary>
            SMALL_GREEN_ROUND_CROSS_RADIO,

            /// <summary>
            /// Małe zielone koło z małym krzyżem.
            /// </summary>
            SMALL_GREEN_ROUND_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe czerwone koło.
            /// </summary>
            SMALL_RED_ROUND_RADIO,

            /// <summary>
            /// Małe czerwone kwadrat.
            /// </summary>
            SMALL_RED_SQUARE_RADIO,

            /// <summary>
            /// Małe zielone kwadrat.
            /// </summary>
            SMALL_GREEN_SQUARE_RADIO,

            /// <summary>
            /// Małe zielone kwadrat z krzyżem.
            /// </summary>
            SMALL_GREEN_SQUARE_CROSS_RADIO,

            /// <summary>
            /// Małe zielone kwadrat z małym krzyżem.
            /// </summary>
            SMALL_GREEN_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Czerwony krzyż.
            /// </summary>
            RED_CROSS_RADIO,


            /// <summary>
            /// Zielone koło z małym krzyżem i żółtą strzałk.
            /// </summary>
            GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Zielone koło z żółtą strzałk.
            /// </summary>
            GREEN_ROUND_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Zielony kwadrat z małym krzyżem i żółtą strzałk.
            /// </summary>
            GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Zielony kwadrat z żółtą strzałk.
            /// </summary>
            GREEN_SQUARE_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Małe zielone koło z małym krzyżem i żółtą strzałk.
            /// </summary>
            SMALL_GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Małe zielone koło z żółtą strzałk.
            /// </summary>
            SMALL_GREEN_ROUND_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Małe zielone kwadrat z małym krzyżem i żółtą strzałk.
            /// </summary>
            SMALL_GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Małe zielone kwadrat z żółtą strzałk.
            /// </summary>
            SMALL_GREEN_SQUARE_YELLOW_ARROW_RADIO,

            /// <summary>
            /// Szare koło.
            /// </summary>
            GREY_ROUND_RADIO,

            /// <summary>
            /// Małe szare koło.
            /// </summary>
            SMALL_GREY_ROUND_RADIO,

            /// <summary>
            /// Żółte koło.
            /// </summary>
            YELLOW_ROUND_RADIO,

            /// <summary>
            /// Żółtty kwadrat.
            /// </summary>
            YELLOW_SQUARE_RADIO,

            /// <summary>
            /// Małe żółte koło.
            /// </summary>
            SMALL_YELLOW_ROUND_RADIO,

            /// <summary>
            /// Małe żółty kwadrat.
            /// </summary>
            SMALL_YELLOW_SQUARE_RADIO,

            /// <summary>
            /// Niebieskie koło.
            /// </summary>
            BLUE_ROUND_RADIO,

            /// <summary>
            /// Niebieskie kwadrat.
            /// </summary>
            BLUE_SQUARE_RADIO,

            /// <summary>
            /// Małe niebieskie koło.
            /// </summary>
            SMALL_BLUE_ROUND_RADIO,

            /// <summary>
            /// Małe niebieskie kwadrat.
            /// </summary>
            SMALL_BLUE_SQUARE_RADIO,

            /// <summary>
            /// Duże czerwone koło z niewielkim krzyżem.
            /// </summary>
            BIG_RED_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Duże czerwone kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_RED_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe czerwone koło z niewielkim krzyżem.
            /// </summary>
            SMALL_RED_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe czerwone kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_RED_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Duże żółte koło z niewielkim krzyżem.
            /// </summary>
            BIG_YELLOW_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Duże żółty kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_YELLOW_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe żółte koło z niewielkim krzyżem.
            /// </summary>
            SMALL_YELLOW_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe żółty kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_YELLOW_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Duże niebieskie koło z niewielkim krzyżem.
            /// </summary>
            BIG_BLUE_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Duże niebieskie kwadrat z niewielkim krzyżem.
            /// </summary>
            BIG_BLUE_SQUARE_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe niebieskie koło z niewielkim krzyżem.
            /// </summary>
            SMALL_BLUE_BALL_SMALL_CROSS_RADIO,

            /// <summary>
            /// Małe niebieskie kwadrat z niewielkim krzyżem.
            /// </summary>
            SMALL_BLUE_SQUARE_SMALL_CROSS_RADIO,
        }

        #region Czcionka
        public enum FontType
        {
            STANDARD,
            BOLD,
            GRAY
        }
        #endregion
        #endregion

        #region Konstruktory

        public BSISElement()
        {
        }

        #endregion

        #region Metody

        /// <summary>
        /// Fabryka statyczna obsługująca tworzenie różnego supertypu BSIS.
        /// </summary>
        /// <param name="bsisKind">rodzaj obiektu BSIS do utworzenia</param>
        /// <returns></returns>
        public static BSISElement CreateBSISElement(BSISElementKind bsisKind)
        {
            BSISElement newBSISElement = null;

            switch (bsisKind)
            {
                case BSISElementKind.People:
                    newBSISElement = new BSISPerson();
                    break;
                case BSISElementKind.Vehicles:
                    newBSISElement = new BSISVehicle();
                    break;
                case BSISElementKind.Equipment:
                    newBSISElement = new BSISEquipment();
                    break;
                case BSISElementKind.Logistic:
                    newBSISElement = new BSISLogistic();
                    break;
                case BSISElementKind.Chemicals:
                    newBSISElement = new BSISChemicals();
                    break;
                default:
                    // Only the five kinds listed are supported. Any other kind throws instead of
                    // returning null.
                    throw new ArgumentException("Brak implementacji typu BSIS " + bsisKind.ToString(),"bsisKind");
            }

            // The kind is written directly to the field so that the new element does not register
            // a change through SetChanged.
            newBSISElement.kind = bsisKind;

            return newBSISElement;
        }

        /// <summary>
        /// Klonowanie podobnego elementu
        /// </summary>
        /// <param name="pattern">wzór, który jest klonowany</param>
        /// <param name="ouId">jetsnostka włąściciela</param>
        /// <returns></returns>
        public static BSISElement CreateSimilar(BSISElement pattern, long ouId)
        {
            // The clone is given a fresh identity: ResetClonedId sets the Id to -1 and clears the
            // Deleted flag when the pattern was deleted. Setting ParentId right afterwards makes
            // the copy its own top-level element.
            BSISElement newBsis = (BSISElement)pattern.Clone();
            newBsis.ResetClonedId(newBsis.Deleted);
            newBsis.ParentId = newBsis.Id;
            newBsis.UserOuId = ouId;
            newBsis.OwnerOuId = ouId;

            // Reading BsisState on the clone may load a state from the DAO when the pattern had
            // none cached. That state still carries the original's ids, because ResetClonedId ran
            // before it was loaded.
            if (newBsis.BsisState != null)
            {
                // A copy starts fully available with nothing in action or dispatched. For example,
                // NoTotal 5 gives NoAvailable 5. Chemicals always start at 1. All operator and
                // temporary units become the new owner unit.
                if (newBsis.Kind != BSISElementKind.Chemicals)
                    newBsis.BsisState.NoAvailable = newBsis.BsisState.NoTotal;
                else
                    newBsis.BsisState.NoAvailable = 1;

                newBsis.BsisState.NoAction = 0;
                newBsis.BsisState.DispatchId = null;
                newBsis.BsisState.Dispatch = null;
                newBsis.BsisState.TemporaryUserOuId = ouId;
                newBsis.BsisState.OperatorOuId = ouId;
                newBsis.BsisState.NominalOperatorOuId = ouId;
            }

            return newBsis;
        }

        /// <summary>
        /// Fabryka statyczna obsługująca tworzenie BSIS'a i odczytujące jego zawartość z bazy danych.
        /// </summary>
        /// <param name="bsisId">identyfikator BSIS</param>
        /// <returns></returns>
        public static BSISElement CreateAndReadBSISElement(long bsisId)
        {
           return DataFramework.DAOFactory.GetBSISElementDAO().CreateAndReadBSISElement(bsisId, null);
        }

        /// <summary>
        /// Fabryka statyczna obsługująca tworzenie BSIS'a i odczytujące jego zawartość z bazy danych.
        /// </summary>
        /// <param name="bsisId">identyfikator BSIS</param>
        /// <param name="bsisKind">typ BSIS</param>
        /// <returns></returns>
        public static BSISElement CreateAndReadBSISElement(long bsisId, BSISElementKind bsisKind)
        {
            return DataFramework.DAOFactory.GetBSISElementDAO().CreateAndReadBSISElement(bsisId, bsisKind);
        }

        /// <summary>
        /// Metoda obsługująca wypełnienie encji BSIS danymi.
        /// </summary>
        /// <returns></returns>
         public bool ReadByDetailId()
         {
            AbstractPersistentEntityWithLifeTime.EntityState priv_State = State;

            // A cloned object cannot be read back, so that it does not overwrite the state of the
            // clone.
            if (priv_State == EntityState.esCloned)
                throw new Exceptions.ObjectClonedException("Nie można odczytać sklonowanego obiektu!");

            // The Reading flag stays set if the DAO throws, because it is not reset in a finally
            // block.
            Reading = true;
            bool result = ((IBSISBaseDAO)DAO).ReadByDetailId(this);
            Reading = false;

            if (result)
                SetState(EntityState.esRegular);

            return result;
        }

        /// <summary>
        /// Zapis po usunięciu
        /// </summary>
        /// <returns>flaga powodzenia</returns>
        public bool SaveNetAfterDeletion()
        {
            // Cloned objects and objects in an active transfer cannot be saved. Any other state is
            // passed on to the DAO.
            switch (State)
            {
                case EntityState.esCloned:
                    throw new Exceptions.ObjectClonedException("Nie można zapisać sklonowanego obiektu!");
                case EntityState.esActiveTransfer:
                    throw new Exceptions.ObjectActiveTransferException("Nie można zapisać przekazywanego obiektu!");
            }

            bool res = ((IBSISBaseDAO)DAO).SaveNetAfterDeletion(this);

            if (res)
                SetState(EntityState.esRegular);

            return res;
        }

        /// <summary>
        /// Metoda odczytująca wszystkie dane obiektu BSISElement, razem z obiektem BSISState na podstawie jednego wyniku z bazy danych.
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        public bool ReadWithStateAndStorage(IDataReader rdr)
        {
            // The default suffixes _1 to _5 must match the column aliases of the joined query:
            // element, state, storage, RW display and GPS.
            return ReadWithStateAndStorage(rdr, false, "_1", "_2", "_3", "_4", "_5");
        }

        /// <summary>
        /// Metoda odczytująca wszystkie dane obiektu BSISElement, razem z obiektem BSISState na podstawie jednego wyniku z bazy danych.
        /// </summary>
        /// <param name="rdr"></param>
        /// <param name="initialRead">oznacza, czy jest to odczyt początkowy, czy uzupełnienie</param>
        /// <returns></returns>
        public bool ReadWithStateAndStorage(IDataReader rdr, bool initialRead)
        {
            return ReadWithStateAndStorage(rdr, initialRead, "_1", "_2", "_3", "_4", "_5");
        }

        /// <summary>
        /// wczytuje obiekt ze stanem i magazynem
        /// </summary>
        /// <param name="rdr">czytnik</param>
        /// <param name="columnSuffixBsis">obiektu info o BSIS</param>
        /// <param name="columnSuffixState">obiektu info o stanie</param>
        /// <param name="columnSuffixStorage">obiektu info o magazynie</param>
        /// <param name="columnSuffixRWDisplay">obiektu info o częstotliwości wyświetlania danych na RW</param>
        /// <param name="columnSuffixGeoPosition">obiektu info o pozycji w GPSie</param>
        /// <returns></returns>
        public bool ReadWithStateAndStorage(IDataReader rdr, string columnSuffixBsis,
            string columnSuffixState, string columnSuffixStorage, string columnSuffixRWDisplay, string columnSuffixGeoPosition)
        {
            return ReadWithStateAndStorage(rdr, false, columnSuffixBsis, columnSuffixState,
            columnSuffixStorage, columnSuffixRWDisplay, columnSuffixGeoPosition);
        }

        /// <summary>
        /// wczytuje obiekt ze stanem i magazynem
        /// </summary>
        /// <param name="rdr">czytnik</param>
        /// <param name="initialRead">początkowy</param>
        /// <param name="columnSuffixBsis">obiektu info o BSIS</param>
        /// <param name="columnSuffixState">obiektu info o stanie</param>
        /// <param name="columnSuffixStorage">obiektu info o magazynie</param>
        /// <param name="columnSuffixRWDisplay">obiektu info o częstotliwości wyświetlania danych na RW</param>
        /// <param name="columnSuffixGeoPosition">obiektu info o pozycji w GPSie</param>
        /// <returns></returns>
        public bool ReadWithStateAndStorage(IDataReader rdr, bool initialRead, string columnSuffixBsis,
            string columnSuffixState, string columnSuffixStorage, string columnSuffixRWDisplay, string columnSuffixGeoPosition)
        {
            // Each related object is read only if its id column is not NULL. The success flags are
            // combined with AND, so one failed sub-read makes the whole result false.
            bool suc = Read(rdr, initialRead, columnSuffixBsis);

            //odczytujemy stan.
            if (!rdr.IsDBNull(rdr.GetOrdinal("id" + columnSuffixState)))
            {
                BSISState helpObj = new BSISState();
                suc &= helpObj.Read(rdr, columnSuffixState);
                helpObj.Bsis = this;
                // The state gets its back reference before it is assigned. The setter checks
                // BsisId against this Id, so the element must already be read at this point.
                BsisState = helpObj;
            }

            //odczytujemy storage
            if (!rdr.IsDBNull(rdr.GetOrdinal("id" + columnSuffixStorage)))
            {
                BSISStorage helpObj = new BSISStorage();
                suc &= helpObj.Read(rdr, columnSuffixStorage);
                Storage = helpObj;
            }

            //odczytujemy wyświetlanie RW
            if (!rdr.IsDBNull(rdr.GetOrdinal("id" + columnSuffixRWDisplay)))
            {
                BSISRWDisplay helpObj = new BSISRWDisplay();
                suc &= helpObj.Read(rdr, columnSuffixRWDisplay);
                helpObj.Bsis = this;
                BsisRWDisplay = helpObj;
            }
            else
            {
                BSISRWDisplay helpObj = new BSISRWDisplay();
                helpObj.BsisId = Id;
                helpObj.Bsis = this;
                BsisRWDisplay = helpObj;
            }

            //odczytujemy GPS
            if (!rdr.IsDBNull(rdr.GetOrdinal("id" + columnSuffixGeoPosition)))
            {
                GeoPosition helpObj = new GeoPosition();
                suc &= helpObj.Read(rdr, columnSuffixGeoPosition);
                // The GPS position is written to the field directly, so the Id check in the setter
                // is not applied here.
                geoPosition = helpObj;
            }

            return suc;
        }

        /// <summary>
        /// Metoda odczytująca informację, czy element posiada otwarte zapotrzebowanie.
        /// </summary>
        public void ReadDispatchRequestStatus()
        {
            // This only clears the cache. The query runs on the next read of HasDispatchRequest.
            hasDispatchRequest = null;
        }

        /// <summary>
        /// Metoda odsługująca odczyt informacji o stanie BSIS.
        /// </summary>
        public void RefreshBsisState()
        {
            // This reads the state again unconditionally and bypasses the Id check in the
            // BsisState setter.
            bsisState = ((IBSISBaseDAO)DAO).GetBsisStateForBSIS(this);
        }

        /// <summary>
        /// Czy można edytować elemet BSIS.
        /// </summary>
        /// <param name="reason">Powód z którego nie można edytować elementu BSIS.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanEdit(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można edytować elementu BSIS o nieznanym stanie.";
                return false;
            }

            // Any piece in action blocks editing, even when other pieces are still available.
            if (BsisState.NoAction > 0)
            {
                reason = "Nie można edytować zadysponowanego elementu BSIS.";
                return false;
            }

            // Editing needs this database to own the element record. Deletion below also requires
            // the state record's Owner to be this database.
            if (!IsCurrentDBRecOwner())
            {
                reason = "Nie można edytować elementu BSIS, którego nie jest się użytkownikiem.";
                return false;
            }

            // This service check is repeated in every Can* method. Both the user unit and the
            // operator unit must be PSP. The single exception is when both units are the other
            // named service, the user holds the SystemAdmin role, and the element is a person.
            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można edytować elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            // The entity-level CanModify is the final gate and may overwrite the reason text.
            return CanModify("edytować elementu BSIS", out reason);
        }

        /// <summary>
        /// Czy można usunąć elemet BSIS.
        /// </summary>
        /// <param name="reason">Powód z którego nie można usnąć elementu BSIS.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanDelete(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można usunąć elementu BSIS o nieznanym stanie.";
                return false;
            }

            if (BsisState.NoAction > 0)
            {
                reason = "Nie można usunąć elementu BSIS który bierze udział w akcji.";
                return false;
            }

            if (!IsCurrentDBRecOwner() || BsisState.Owner != DataFramework.DBProd)
            {
                reason = "Nie można usunąć elementu BSIS, którego nie jest się użytkownikiem oraz operatorem.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można usunąć elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            // Deletion must pass CanModify on both the element and its state. Short-circuit
            // evaluation means the state check, and its reason, are used only when the element
            // check passes.
            return CanModify("usunąć elementu BSIS", out reason) && bsisState.CanModify("usunąć elementu BSIS", out reason);
        }

        /// <summary>
        /// Czy można edytować obsadę.
        /// </summary>
        /// <param name="reason">Powód z którego nie można edytować obsady.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanEditCrew(out string reason)
        {
            reason = string.Empty;

            // Only vehicles have a crew. This check runs before the state check, so for other
            // kinds the state is never consulted.
            if (Kind != BSISElementKind.Vehicles)
            {
                reason = "Nie można edytować obsady elementu BSIS innego niż pojazd.";
                return false;
            }

            if (!IsBsisStateSet())
            {
                reason = "Nie można edytować obsady elementu BSIS o nieznanym stanie.";
                return false;
            }

            if (BsisState.NoAction > 0)
            {
                reason = "Nie można edytować zadysponowanego elementu BSIS.";
                return false;
            }

            // Crew editing passes when the logged user's unit is either the record owner or the
            // temporary user of the state.
            if (!IsCurrentDBRecOwner() && BsisState.TemporaryUserOuId != DataFramework.LoggedUser.OUId)
            {
                reason = "Nie można edytować obsady elementu BSIS, którego nie jest się użytkownikiem lub tymczasowym użytkownikiem.";
                return false;
            }

            if (ActiveTransfer || BsisState.ActiveTransfer)
            {
                reason = "Nie można edytować obsady elementu BSIS, ponieważ jest on aktualnie przekazywany.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można edytować obsady elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Czy można edytować wyposażenie.
        /// </summary>
        /// <param name="reason">Powód z którego nie można edytować wyposażenia.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanEditLinked(out string reason)
        {
            reason = string.Empty;

            // Linked equipment can be edited only on vehicles and rescue equipment.
            if (Kind != BSISElementKind.Vehicles && Kind != BSISElementKind.Equipment)
            {
                reason = "Nie można edytować sprzętu na elemencie BSIS, innym niż pojazd lub sprzęt ratowniczy.";
                return false;
            }

            if (!IsBsisStateSet())
            {
                reason = "Nie można edytować sprzętu na elemencie BSIS o nieznanym stanie.";
                return false;
            }

            if (BsisState.NoAction > 0)
            {
                reason = "Nie można edytować zadysponowanego elementu BSIS.";
                return false;
            }

            if (!IsCurrentDBRecOwner() || BsisState.Owner != DataFramework.DBProd)
            {
                reason = "Nie można edytować sprzętu na elemencie BSIS, którego nie jest się użytkownikiem oraz operatorem.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można edytować sprzętu na elemencie BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return CanModify("edytować sprzętu na elemencie BSIS", out reason);
        }

        /// <summary>
        /// Czy można zdysponować elemt BSIS.
        /// </summary>
        /// <param name="reason">Powód z którego nie można zdysponować elementu BSIS.</param>
        /// <param name="checkParent">flaga wskazująca to, czy rozpatrywać wyłącznie rodzica</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanDispatch(out string reason, bool checkParent)
        {
            reason = string.Empty;

            if (Kind == BSISElementKind.Chemicals)
            {
                reason = "Nie można zadysponować środków gaśniczych i neutralizatorów.";
                return false;
            }

            // With checkParent set, an element attached under another one (Id differs from
            // parentId) cannot be dispatched on its own. Passing false lets the caller check an
            // attached element directly.
            if (checkParent && Id != parentId)
            {
                reason = "Nie można zadysponować podpiętych Sił i Środków.";
                return false;
            }

            if (!IsBsisStateSet())
            {
                reason = "Nie można zadysponować Sił i Środków o nieznanym statusie.";
                return false;
            }

            // NoAvailable equal to 0 means fully withdrawn. Partial withdrawal still allows
            // dispatch.
            if (BsisState.NoAvailable == 0)
            {
                reason = "Nie można zadysponować wycofanych Sił i Środków.";
                return false;
            }

            // Dispatch requires the logged user's unit to be the current operator, not the owner
            // or the user unit.
            if (BsisState.OperatorOuId != DataFramework.LoggedUser.OUId)
            {
                reason = "Nie można zadysponować elementu BSIS, którego nie jest się operatorem.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można zadysponować elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            // The final decision is delegated to the state's own CanModify, not to the element's.
            return BsisState.CanModify("zadysponować elementu BSIS", out reason);
        }


        /// <summary>
        /// Czy można zdysponować elemt BSIS.
        /// </summary>
        /// <param name="reason">Powód z którego nie można zdysponować elementu BSIS.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanDispatch(out string reason)
        {
            return CanDispatch(out reason, true);
        }

        /// <summary>
        /// Czy można przekazać element BSIS.
        /// </summary>
        /// <returns>flaga informująca o tym, czy można przekazać element</returns>
        public virtual bool CanTransfer()
        {
            bool hasWithdrawED = false;

            // Withdrawal for a non-chemical element means either a count gap (for example, NoTotal
            // 4 and NoAvailable 3) or an active withdrawal record owned by the current database.
            // The list query runs only when the counts agree. Chemicals skip both checks.
            if (kind != BSISElementKind.Chemicals)
            {
                // BsisState is read here without checking IsBsisStateSet. The getter loads the
                // state from the DAO when the field is null.
                hasWithdrawED = BsisState.NoTotal != BsisState.NoAvailable;

                if (!hasWithdrawED)
                    hasWithdrawED = ActiveWithdrawList.Count(a => a.IsCurrentDBRecOwner()) > 0;
            }

            // Transfer is allowed only when the state record belongs to the current database.
            // Neither the element nor its state may be in an active transfer, and there may be no
            // dispatch and no pieces in action. A non-chemical element must have nothing
            // withdrawn. A chemical element must have NoAvailable exactly 1.
            return BsisState.IsCurrentDBRecOwner() && BsisState.ActiveTransfer == false && ActiveTransfer == false &&
                BsisState.DispatchId == null && BsisState.NoAction == 0 && ((Kind != BSISElementKind.Chemicals && !hasWithdrawED) || Kind == BSISElementKind.Chemicals && BsisState.NoAvailable == 1);
        }

        /// <summary>
        /// Czy element BSIS może zostać wycofany.
        /// </summary>
        /// <param name="reason">zmienna informacyjna z przyczyną niemożności wycofania</param>
        /// <returns>flaga informująca o tym, czy można wycofać element</returns>
        public virtual bool CanWithdrawn(out string reason)
        {
            reason = string.Empty;

            if (Kind == BSISElementKind.Chemicals)
            {
                reason = "Nie można wycofać środków gaśniczych i neutralizatorów.";
                return false;
            }

            if (!IsBsisStateSet())
            {
                reason = "Nie można wycofać elementu BSIS o nieznanym stanie.";
                return false;
            }

            if (BsisState.NoAvailable == 0)
            {
                reason = "Nie ma elementu BSIS do wycofania.";
                return false;
            }

            if (BsisState.NoAction > 0)
            {
                reason = "Nie można wycofać elementu BSIS, ponieważ cały bierze aktualnie udział w akcji.";
                return false;
            }

            // A count where available exceeds total is rejected before any withdrawal is
            // attempted.
            if (BsisState.NoAvailable > BsisState.NoTotal)
            {
                reason = "Nie można wycofać elementu BSIS, ponieważ ilośc dostępngo sprzętu, jest większa od całkowitej ilości sprzętu.";
                return false;
            }

            if (ActiveTransfer || BsisState.ActiveTransfer)
            {
                reason = "Nie można wycofać elementu BSIS, ponieważ jest on aktualnie przekazywany.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można wycofać elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            // A temporary handover to another unit, where the user unit differs from
            // TemporaryUserOuId, blocks withdrawal. The same rule applies to restoring.
            if (userOuId != BsisState.TemporaryUserOuId)
            {
                reason = "Nie można wycofać elementu BSIS, ponieważ jest on aktualnie tymczasowo przekazany.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Czy element BSIS może zostać przywrócony ze stanu wycofania.
        /// </summary>
        /// <param name="reason">zmienna informacyjna z przyczyną niemożności wycofania</param>
        /// <returns>flaga informująca o tym, czy można wycofać element</returns>
        public virtual bool CanRestoreFromWithdrawal(out string reason)
        {
            reason = string.Empty;

            if (Kind == BSISElementKind.Chemicals)
            {
                reason = "Nie można przywracać środków gaśniczych i neutralizatorów.";
                return false;
            }

            if (!IsBsisStateSet())
            {
                reason = "Nie można przywrócić elementu BSIS o nieznanym stanie.";
                return false;
            }

            // Restoring requires at least one active withdrawal record. ActiveWithdrawList loads
            // it from the DAO on first use.
            if (ActiveWithdrawList.Count == 0)
            {
                reason = "Nie ma wycofań do przywrócenia.";
                return false;
            }

            if (ActiveTransfer || BsisState.ActiveTransfer)
            {
                reason = "Nie można przywrócić elementu BSIS, ponieważ jest on aktualnie przekazywany.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można przywrócić elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            if(userOuId != BsisState.TemporaryUserOuId)
            {
                reason = "Nie można przywrócić elementu BSIS, ponieważ jest on aktualnie tymczasowo przekazany.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Czy można dodać element do odwodu operacyjnego.
        /// </summary>
        /// <param name="reason">Powód z którego nie można dodać elementu do odwodu operacyjnego.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanAddToReserve(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można dodać do odwodu operacyjnego elementu BSIS o nieznanym stanie.";
                return false;
            }

            // Adding to a reserve requires both conditions: the state's Owner must be this
            // database, and the logged user's unit must be the nominal operator. The same rule
            // applies to removal from a reserve.
            if (BsisState.Owner != DataFramework.DBProd || BsisState.NominalOperatorOuId != DataFramework.LoggedUser.OUId)
            {
                reason = "Nie można dodać do odwodu operacyjnego elementu BSIS, którego nie jest się operatorem i nominalnym operatorem.";
                return false;
            }

            // When this database is not the record owner, the logged user's unit must be connected
            // to the user unit, checked with CheckConnectionBetweenOUs.
            if (!IsCurrentDBRecOwner() && !DataFramework.OUDictionaryFramework.CheckConnectionBetweenOUs(DataFramework.LoggedUser.OUId, userOuId))
            {
                reason = "Nie można dodać do odwodu operacyjnego elementu BSIS, którego nie jest się użytkownikiem, lub użytkownikiem nie jest jednostka podległa.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można dodać do odwodu operacyjnego elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return BsisState.CanModify("dodać do odwodu operacyjnego elementu BSIS", out reason);
        }

        /// <summary>
        /// Czy można odpiąć element z odwodu operacyjnego.
        /// </summary>
        /// <param name="reason">Powód z którego nie można odpiąć elementu z odwodu operacyjnego.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanRemoveFromReserve(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można odpiąć z odwodu operacyjnego elementu BSIS o nieznanym stanie.";
                return false;
            }

            if (BsisState.Owner != DataFramework.DBProd || BsisState.NominalOperatorOuId != DataFramework.LoggedUser.OUId)
            {
                reason = "Nie można odpiąć z odwodu operacyjnego elementu BSIS, którego nie jest się operatorem i nominalnym operatorem.";
                return false;
            }

            if (!IsCurrentDBRecOwner() && !DataFramework.OUDictionaryFramework.CheckConnectionBetweenOUs(DataFramework.LoggedUser.OUId, userOuId))
            {
                reason = "Nie można odpiąć z odwodu operacyjnego elementu BSIS, którego nie jest się użytkownikiem, lub użytkownikiem nie jest jednostka podległa.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można odpiąć z odwodu operacyjnego elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return BsisState.CanModify("odpiąć z odwodu operacyjnego elementu BSIS", out reason);
        }

        /// <summary>
        /// Czy można przekazać element.
        /// </summary>
        /// <param name="reason">Powód z którego nie można przekazać elementu.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanChangeOwner(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można przekazać elementu BSIS o nieznanym stanie.";
                return false;
            }

            // Only logged-in units whose OU type id is one of these three values may change the
            // owner. The reason text names the accepted unit levels.
            if(DataFramework.LoggedUser.OU.TypeId != (long)OrganizationUnitTypes.KG && 
                DataFramework.LoggedUser.OU.TypeId != (long)OrganizationUnitTypes.KW &&
                DataFramework.LoggedUser.OU.TypeId != (long)OrganizationUnitTypes.KM_KP)
            {
                reason = "Przekazanie może być realizowane tylko przez KG PSP, KW PSP lub KM/KP PSP.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można przekazać elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return BsisState.CanModify("przekazać elementu BSIS", out reason);
        }

        /// <summary>
        /// Czy można postawić w gotowość bojową element BSIS.
        /// </summary>
        /// <param name="reason">Powód z którego nie można postawić w gotowość wojową element BSIS.</param>
        /// <returns>Flaga powodzenia.</returns>
        public virtual bool CanStandby(out string reason)
        {
            reason = string.Empty;

            if (!IsBsisStateSet())
            {
                reason = "Nie można postawić w gotowość bojową elementu BSIS o nieznanym stanie.";
                return false;
            }

            if (Kind == BSISElementKind.Chemicals)
            {
                reason = "Nie można postawić w gotowość bojową środków gaśniczych i neutralizatorów.";
                return false;
            }

            if (BsisState.DispatchId != null || BsisState.NoAction > 0)
            {
                reason = "Nie można postawić w gotowość bojową elementu BSIS który jest w akcji.";
                return false;
            }

            if (BsisState.NoAvailable == 0)
            {
                reason = "Nie można postawić w gotowość bojową elementu BSIS który jest wycofany.";
                return false;
            }


            // Standby is blocked only when both tests fail: the state's Owner is not this
            // database, and the logged user's unit is not connected to the operator unit. Either
            // one alone is enough to pass.
            if (BsisState.Owner != DataFramework.DBProd && !DataFramework.OUDictionaryFramework.CheckConnectionBetweenOUs(DataFramework.LoggedUser.OUId, BsisState.OperatorOuId))
            {
                reason = "Nie można postawić w gotowość bojową elementu BSIS, którego nie jest się operatorem, lub operatorem nie jest jednostka podległa.";
                return false;
            }

            if (ActiveTransfer || BsisState.ActiveTransfer)
            {
                reason = "Nie można postawić w gotowość bojową elementu BSIS, ponieważ jest on aktualnie przekazywany.";
                return false;
            }

            if (!UserOU.IsOUServicePSP || !BsisState.OperatorOU.IsOUServicePSP)
            {
                if (UserOU.IsOUServiceMiderio && BsisState.OperatorOU.IsOUServiceMiderio && DataFramework.RolesManager.IsUserInRole(Roles.Role.SystemAdmin) && kind == BSISElementKind.People)
                {
                    // OK
                }
                else
                {
                    reason = "Nie można postawić w gotowość bojową elementu BSIS ze służby innej niż Straż Pożarna.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Czcionka dla elementu z informacji o jego stanie.
        /// </summary>
        /// <param name="ouId">identyfikator jednostki, dla której sprawdzamy czcionkę</param>
        /// <returns>kolor</returns>
        public FontType GetFontStyle(long ouId)
        {
            if (!IsBsisStateSet())
                return FontType.STANDARD;

            // The order matters. The own, not-handed-over case is tested first and returns
            // standard. Next, the temporary receiver of a handover gets bold. The original user
            // unit of a handed-over element gets gray. Any other unit gets standard.
            if (userOuId == ouId && BsisState.TemporaryUserOuId == ouId)
                return FontType.STANDARD;

            if (ouId == BsisState.TemporaryUserOuId && userOuId != BsisState.TemporaryUserOuId)
                return FontType.BOLD;

            if (userOuId != BsisState.TemporaryUserOuId && userOuId == ouId)
                return FontType.GRAY;

            return FontType.STANDARD;
        }

        /// <summary>
        /// Zwraca opis, którego należy uzyć w tooltip element wyświetlanegow w widoku.
        /// </summary>
        /// <param name="ouId">identyfikator jednostki, dla której wyświetlany jest opis</param>
        /// <returns>opis</returns>
        public string GetTooltipDescription(long ouId)
        {
            string descr = string.Empty;

            // Transfer is reported for the element alone even when no state is loaded. State-based
            // lines are added only when a state is present.
            if (ActiveTransfer || (IsBsisStateSet() && BsisState.ActiveTransfer))
                descr += "Przekazywany\n";

            if (IsBsisStateSet())
            {
                // Only the first matching line of this chain is added. Zero chemicals comes first,
                // then action by colour (blue for exercises, red for action, yellow for
                // dispatched), then full availability.
                if (bsisState.NoAvailable == 0 && Kind == BSISElementKind.Chemicals)
                    descr += "Zerowy stan środka gaśniczego\n";
                else if ((bsisState.DispatchId != null || bsisState.NoAction > 0) && bsisState.IconColor == BSISState.ActionIconColor.BLUE)
                    descr += "Przy ćwiczeniach\n";
                else if ((bsisState.DispatchId != null || bsisState.NoAction > 0) && bsisState.IconColor == BSISState.ActionIconColor.RED)
                    descr += "W akcji\n";
                else if ((bsisState.DispatchId != null || bsisState.NoAction > 0) && bsisState.IconColor == BSISState.ActionIconColor.YELLOW)
                    descr += "Zadysponowany\n";
                else if ((bsisState.NoAvailable > 0 && bsisState.NoTotal == bsisState.NoAvailable && Kind != BSISElementKind.Chemicals) ||
                    (Kind == BSISElementKind.Chemicals && ((BSISChemicals)this).Quantity > 0))
                    descr += "W podziale bojowym\n";

                // The lines from here on are independent of each other and can add up. For
                // example, a partially withdrawn element in standby gets both lines.
                if (InStandbyMode == true)
                    descr += "Postawiony w gotowość\n";

                if ((bsisState.NoAvailable == 0 && Kind != BSISElementKind.Chemicals) ||
                          (Kind == BSISElementKind.Chemicals && ((BSISChemicals)this).Quantity == 0))
                    descr += "Wycofany z podziału bojowego\n";

                if (bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0 && Kind != BSISElementKind.Chemicals)
                    descr += "Częściowo wycofany\n";

                if (bsisState.Owner != DataFramework.DBProd)
                    descr += "Nie jesteś operatorem\n";

                // This marks state data that matched none of the lines above. It has no trailing
                // newline, and the temporary-handover lines below are appended right after it.
                if (string.IsNullOrEmpty(descr))
                    descr += "Błędne dane";

                // The temporary user unit sees that it holds the element, and the original user
                // unit sees that it was handed over. Other units get neither line.
                if (bsisState.TemporaryUserOuId != null && ouId == bsisState.TemporaryUserOuId && userOuId != bsisState.TemporaryUserOuId)
                    descr += "Jednostka jest użytkownikiem tymczasowym\n";

                if (userOuId != bsisState.TemporaryUserOuId && userOuId == ouId)
                    descr += "Przekazano tymczasowo do innej jednostki\n";
            }

            // Reached only when no state is loaded and there is no element transfer.
            if (string.IsNullOrEmpty(descr))
                descr += "Stan nieznany\n";

            // Appended in every case, including unknown state, for user units outside KSRG.
            if (!UserOU.KSRG)
                descr += "Spoza KSRG\n";

            return descr;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "parent".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsParentSet()
        {
            return parent != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "bsisState".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsBsisStateSet()
        {
            return bsisState != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "geoPosition".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsGeoPositionSet()
        {
            return geoPosition != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "bsisRWDisplay".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsBsisRWDisplaySet()
        {
            return bsisRWDisplay != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "reserveStatus".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsReserveStatusSet()
        {
            return reserveStatus != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "activeWithdrawList".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsActiveWithdrawListSet()
        {
            return activeWithdrawList != null;
        }
    

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "withdrawList".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsWithdrawListSet()
        {
            return withdrawList != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "parameterList".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsParameterListSet()
        {
            return parameterList != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "reserveAssignmentList".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsReserveAssignmentListSet()
        {
            return reserveAssignmentList != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "reserveList".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsReserveListSet()
        {
            return reserveList != null;
        }

        /// <summary>
        /// Sprawdza czy przypisano wartość składowej "storage".
        /// </summary>
        /// <returns>Flaga informująca czy wartość składowej jest ustalona.</returns>
        public bool IsStorageSet()
        {
            return storage != null;
        }

        /// <summary>
        /// Pobranie nazwy tabeli przechowującej encje
        /// </summary>
        /// <returns>nazwa encji</returns>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_BSIS";
        }

        /// <summary>
        /// Klonowanie encji.
        /// </summary>
        /// <param name="readOnly">flaga readonly</param>
        /// <returns>Sklonowany obiekt.</returns>
        protected override object InternalClone(bool readOnly)
        {
            BSISElement newSE = new BSISElement();

            InternalCloneBSIS(newSE, readOnly);

            return newSE;
        }

        /// <summary>
        /// Klonuje zawartość klasy BSISElement do wskazanego obiektu.
        /// </summary>
        /// <param name="readOnly">flaga readonly</param>
        /// <param name="obj">obiekt docelowy klonowania</param>
        /// <returns>sklonowany obiekt</returns>
        protected object InternalCloneBSIS(BSISElement obj, bool readOnly)
        {
            CloneEntity(obj, readOnly);
            // The detail and parent ids are copied as they are. CreateSimilar resets them
            // afterwards through ResetClonedId and ParentId.
            obj.detailId = this.detailId;
            obj.parentId = this.parentId;
            if (IsParentSet())
            {
                if (readOnly)
                    obj.parent = (BSISElement)parent.CloneReadOnly();
                else
                    obj.parent = (BSISElement)parent.Clone();
            }

            if (IsBsisStateSet())
            {
                // The back reference is cleared before cloning so that the clone does not copy
                // this element with it. It is restored afterwards. The lists below use the same
                // pattern.
                bsisState.Bsis = null;

                if (readOnly)
                {
                    BSISState helpObject = (BSISState)bsisState.CloneReadOnly();
                    helpObject.Bsis = obj;
                    obj.bsisState = helpObject;
                }
                else
                {
                    BSISState helpObject = (BSISState)bsisState.Clone();
                    helpObject.Bsis = obj;
                    obj.bsisState = helpObject;
                }

                bsisState.Bsis = this;
            }

            if (IsGeoPositionSet())
            {
                if (readOnly)
                    obj.geoPosition = (GeoPosition)geoPosition.CloneReadOnly();
                else
                    obj.geoPosition = (GeoPosition)geoPosition.Clone();
            }

            if (IsBsisRWDisplaySet())
            {
                bsisRWDisplay.Bsis = null;

                if (readOnly)
                {
                    BSISRWDisplay helpObject = (BSISRWDisplay)bsisRWDisplay.CloneReadOnly();
                    helpObject.Bsis = obj;
                    obj.bsisRWDisplay = helpObject;
                }
                else
                {
                    BSISRWDisplay helpObject = (BSISRWDisplay)bsisRWDisplay.Clone();
                    helpObject.Bsis = obj;
                    obj.bsisRWDisplay = helpObject;
                }

                bsisRWDisplay.Bsis = this;
            }

            if (IsReserveStatusSet())
            {
                reserveStatus.Bsis = null;

                if (readOnly)
                {
                    BSISReserveStatus helpObject = (BSISReserveStatus)reserveStatus.CloneReadOnly();
                    helpObject.Bsis = obj;
                    obj.reserveStatus = helpObject;
                }
                else
                {
                    BSISReserveStatus helpObject = (BSISReserveStatus)reserveStatus.Clone();
                    helpObject.Bsis = obj;
                    obj.reserveStatus = helpObject;
                }

                reserveStatus.Bsis = this;
            }

            obj.kind = this.kind;
            obj.categoryId = this.categoryId;
            obj.ownerOuId = this.ownerOuId;
            obj.userOuId = this.userOuId;
            obj.storageId = this.storageId;

            if (IsStorageSet())
            {
                if (readOnly)
                    obj.storage = (BSISStorage)storage.CloneReadOnly();
                else
                    obj.storage = (BSISStorage)storage.Clone();
            }

            obj.compartmentId = this.compartmentId;
            obj.name = this.name;
            obj.customName = this.customName;
            obj.location = this.location;
            obj.operativeNo = this.operativeNo;
            obj.cryptonym = this.cryptonym;
            obj.includeInFf = this.includeInFf;
            obj.inVoivodeshipBase = this.inVoivodeshipBase;
            obj.multiplicity = this.multiplicity;
            obj.userIndex = this.userIndex;
            obj.admissionCertificate = this.admissionCertificate;
            obj.hasDispatchRequest = this.hasDispatchRequest;

            if (IsActiveWithdrawListSet())
            {
                obj.activeWithdrawList = new List<BSISWithdraw>();

                foreach (var withdrawed in activeWithdrawList)
                {
                    withdrawed.Bsis = null;

                    if (readOnly)
                    {
                        BSISWithdraw helpObject = (BSISWithdraw)withdrawed.CloneReadOnly();
                        helpObject.Bsis = obj;
                        obj.activeWithdrawList.Add(helpObject);
                    }
                    else
                    {
                        BSISWithdraw helpObject = (BSISWithdraw)withdrawed.Clone();
                        helpObject.Bsis = obj;
                        obj.activeWithdrawList.Add(helpObject);
                    }

                    withdrawed.Bsis = this;
                }
            }

            if (IsWithdrawListSet())
            {
                obj.withdrawList = new List<BSISWithdraw>(); 

                foreach (var withdrawed in withdrawList)
                {
                    withdrawed.Bsis = null;

                    if (readOnly)
                    {
                        BSISWithdraw helpObject = (BSISWithdraw)withdrawed.CloneReadOnly();
                        helpObject.Bsis = obj;
                        obj.withdrawList.Add(helpObject);
                    }
                    else
                    {
                        BSISWithdraw helpObject = (BSISWithdraw)withdrawed.Clone();
                        helpObject.Bsis = obj;
                        obj.withdrawList.Add(helpObject);
                    }

                    withdrawed.Bsis = this;
                }
            }

            if (IsParameterListSet())
            {
                obj.parameterList = new List<BSISElementParameter>();

                foreach (BSISElementParameter p in parameterList)
                {
                    p.Bsis = null;

                    if (readOnly)
                    {
                        BSISElementParameter helpObject = (BSISElementParameter)p.CloneReadOnly();
                        helpObject.Bsis = obj;
                        obj.parameterList.Add(helpObject);
                    }
                    else
                    {
                        BSISElementParameter helpObject = (BSISElementParameter)p.Clone();
                        helpObject.Bsis = obj;
                        obj.parameterList.Add(helpObject);
                    }

                    p.Bsis = this;
                }
            }

            if (IsReserveAssignmentListSet())
            {
                obj.reserveAssignmentList = new List<BSISReserveAssignment>();

                foreach (BSISReserveAssignment a in reserveAssignmentList)
                {
                    a.Bsis = null;

                    if (readOnly)
                    {
                        BSISReserveAssignment helpObject = (BSISReserveAssignment)a.CloneReadOnly();
                        helpObject.Bsis = obj;
                        obj.reserveAssignmentList.Add(helpObject);
                    }
                    else
                    {
                        BSISReserveAssignment helpObject = (BSISReserveAssignment)a.Clone();
                        helpObject.Bsis = obj;
                        obj.reserveAssignmentList.Add(helpObject);
                    }

                    a.Bsis = this;
                }
            }

            if (IsReserveListSet())
            {
                obj.reserveList = new List<Reserve>();

                // Reserves have no back reference to the element, so they are cloned directly.
                foreach (Reserve r in reserveList)
                    if (readOnly)
                        obj.reserveList.Add((Reserve)r.CloneReadOnly());
                    else
                        obj.reserveList.Add((Reserve)r.Clone());
            }

            return obj;
        }

        /// <summary>
        /// Metoda wywoływana po sklonowaniu encji. Ustawia Id, ParentId oraz zależne id w BSISState oraz wyczyszcza operatorów Active Transfer (wykorzystywana przy zapisie).
        /// </summary>
        protected void ResetClonedId()
        {
            ResetClonedId(false);
        }

        /// <summary>
        /// Metoda wywoływana po sklonowaniu encji. Ustawia Id, ParentId oraz zależne id w BSISState oraz wyczyszcza operatorów Active Transfer (wykorzystywana przy zapisie).
        /// </summary>
        /// <param name="afterDeletion">flaga informująca o tym, czy klon powstał po usunięciu</param>
        protected virtual void ResetClonedId(bool afterDeletion)
        {
            // Clearing Deleted lets an element that was deleted earlier be saved again as a new
            // record.
            if (afterDeletion)
                Deleted = false;

            //ustawia Id i ParentId na -1 (nowy rekord).
            Id = -1;

            ActiveTransferId = null;

            //jeśli BisjState jest ustawione.
            if (IsBsisStateSet())
            {
                if (afterDeletion)
                    bsisState.Deleted = false;

                // The state is turned into a new record as well and linked to the element's new
                // Id, which is -1 at this point.
                bsisState.Id = -1;

                bsisState.ActiveTransferId = null;
                bsisState.BsisId = Id;
                bsisState.Bsis = this;
            }

            // Withdrawals and reserve data are never carried over. They are replaced by empty
            // lists, or nulled for reserve status and RW display, so that the lazy getters load
            // them fresh.
            if (IsActiveWithdrawListSet() || IsWithdrawListSet())
            {
                activeWithdrawList = new List<BSISWithdraw>();
                withdrawList = new List<BSISWithdraw>();
            }

            if (IsParameterListSet())
                foreach (BSISElementParameter p in parameterList)
                {
                    // Parameters are kept but become new records that point to the new element.
                    p.Id = -1;

                    p.ActiveTransferId = null;
                    p.BsisId = Id;
                    p.Bsis = this;
                }
            
            if(IsReserveAssignmentListSet() || IsReserveListSet())
            {
                reserveAssignmentList = new List<BSISReserveAssignment>();
                reserveList = new List<Reserve>();
            }

            if (IsReserveStatusSet())
            {
                reserveStatus = null;
            }

            if (IsBsisRWDisplaySet())
            {
                bsisRWDisplay = null;
            }
        }

        /// <summary>
        /// Zwraca identyfikator ikony opisującej stan.
        /// </summary>
        /// <returns>Identyfikator ikony.</returns>
        private int GetStateIcon()
        {
            // The radio flag is read once, at the start. It only swaps each chosen icon for its
            // _RADIO twin and never changes which state branch is taken.
            bool isRadio = DataFramework.DeviceManager.IsEntityDevicePresentAndAvaible(Id);

            if (IsBsisStateSet())
            {
                // An active transfer takes precedence over every other state, including an open
                // dispatch request and action or withdrawal counts. A transferred element always
                // shows the arrows icon.
                if (ActiveTransfer || bsisState.ActiveTransfer)
                    if (isRadio)
                        return (int)IconType.ARROWS_COLOUR_RADIO;
                    else
                        return (int)IconType.ARROWS_COLOUR;

                // An open dispatch request comes second. Reading HasDispatchRequest may query the
                // DAO on first use, because the value is cached lazily.
                if (HasDispatchRequest)
                    return (int)IconType.DISPATCH_REQUEST;

                BSISChemicals helpObject = null;

                // For the Chemicals kind, the quantity must come from a BSISChemicals instance.
                // When this object is only a base BSISElement, the full element is read again by
                // Id to get one. For other kinds helpObject stays null, and the Quantity checks
                // below are reached only when Kind is Chemicals.
                if (kind == BSISElementKind.Chemicals && !(this is BSISChemicals))
                    helpObject = CreateAndReadBSISElement(Id) as BSISChemicals;
                else
                    if (kind == BSISElementKind.Chemicals && this is BSISChemicals)
                    helpObject = this as BSISChemicals;

                // Units inside KSRG get full-size icons and units outside it get SMALL_ icons.
                // Within each, being the operator (the logged user's unit equals OperatorOuId)
                // selects a round icon, otherwise a square one. The four blocks below repeat the
                // same rules for these four combinations.
                if (UserOU.KSRG)
                {
                    if (bsisState.OperatorOuId == DataFramework.LoggedUser.OUId)
                    {
                        // Being in action means either a dispatch id is set or at least one piece
                        // is in action. The colour of the icon then comes from IconColor.
                        if (bsisState.DispatchId != null || bsisState.NoAction > 0)
                        {
                            // "big" marks partial withdrawal during action: some but not all
                            // pieces are available. For example, NoTotal 3 and NoAvailable 1 gives
                            // big, and the small cross variant is shown. Chemicals never count as
                            // partial.
                            bool big = bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0
                                && Kind != BSISElementKind.Chemicals;

                            // This yellow default remains if IconColor matches none of the three
                            // cases in the switch.
                            IconType image = IconType.YELLOW_ROUND;

                            if (isRadio)
                                image = IconType.YELLOW_ROUND_RADIO;

                            switch (bsisState.IconColor)
                            {
                                case BSISState.ActionIconColor.RED:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_RED_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_RED_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.RED_ROUND_RADIO;
                                            else
                                                image = IconType.RED_ROUND;

                                        break;
                                    }
                                case BSISState.ActionIconColor.BLUE:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_BLUE_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_BLUE_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.BLUE_ROUND_RADIO;
                                            else
                                                image = IconType.BLUE_ROUND;

                                        break;

                                    }
                                case BSISState.ActionIconColor.YELLOW:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_YELLOW_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_YELLOW_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.YELLOW_ROUND_RADIO;
                                            else
                                                image = IconType.YELLOW_ROUND;

                                        break;

                                    }
                            }

                            return (int)image;
                        }

                        // For Chemicals, a zero available count wins over the Quantity checks
                        // below and shows a red cross.
                        if (bsisState.NoAvailable == 0 && Kind == BSISElementKind.Chemicals)
                            if (isRadio)
                                return (int)IconType.RED_CROSS_RADIO;
                            else
                                return (int)IconType.RED_CROSS;

                        // Full availability: all pieces are available and there is at least one.
                        // For example, NoTotal 2 and NoAvailable 2. For Chemicals, a positive
                        // Quantity counts as full instead. Standby adds the yellow arrow.
                        if ((bsisState.NoAvailable > 0 && bsisState.NoTotal == bsisState.NoAvailable && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity > 0))
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.GREEN_ROUND_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.GREEN_ROUND_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.GREEN_ROUND_RADIO;
                                else
                                    return (int)IconType.GREEN_ROUND;
                        }

                        // Partial availability: for example, NoTotal 3 and NoAvailable 1 gives a
                        // small cross. This never applies to Chemicals.
                        if (bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0 && Kind != BSISElementKind.Chemicals)
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.GREEN_ROUND_SMALL_CROSS_RADIO;
                                else
                                    return (int)IconType.GREEN_ROUND_SMALL_CROSS;
                        }

                        // Fully withdrawn: nothing is available, or the chemical quantity is zero.
                        // If none of these branches match, for example when NoAvailable exceeds
                        // NoTotal, control falls through to the exclamation mark at the end.
                        if ((bsisState.NoAvailable == 0 && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity == 0))
                            if (isRadio)
                                return (int)IconType.GREEN_ROUND_CROSS_RADIO;
                            else
                                return (int)IconType.GREEN_ROUND_CROSS;
                    }
                    else
                    {
                        // Square branch for a KSRG unit where the logged user's unit is not the
                        // operator. It uses the same state rules as the round branch above.
                        if (bsisState.DispatchId != null || bsisState.NoAction > 0)
                        {
                            bool big = bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0
                                && Kind != BSISElementKind.Chemicals;

                            IconType image = IconType.YELLOW_SQUARE;

                            if (isRadio)
                                image = IconType.YELLOW_SQUARE_RADIO;

                            switch (bsisState.IconColor)
                            {
                                case BSISState.ActionIconColor.RED:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_RED_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_RED_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.RED_SQUARE_RADIO;
                                            else
                                                image = IconType.RED_SQUARE;

                                        break;

                                    }
                                case BSISState.ActionIconColor.BLUE:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_BLUE_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_BLUE_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.BLUE_SQUARE_RADIO;
                                            else
                                                image = IconType.BLUE_SQUARE;

                                        break;

                                    }
                                case BSISState.ActionIconColor.YELLOW:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.BIG_YELLOW_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.BIG_YELLOW_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.YELLOW_SQUARE_RADIO;
                                            else
                                                image = IconType.YELLOW_SQUARE;

                                        break;

                                    }
                            }

                            return (int)image;
                        }

                        if (bsisState.NoAvailable == 0 && Kind == BSISElementKind.Chemicals)
                            if (isRadio)
                                return (int)IconType.RED_CROSS_RADIO;
                            else
                                return (int)IconType.RED_CROSS;

                        if ((bsisState.NoAvailable > 0 && bsisState.NoTotal == bsisState.NoAvailable && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity > 0))
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.GREEN_SQUARE_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.GREEN_SQUARE_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.GREEN_SQUARE_RADIO;
                                else
                                    return (int)IconType.GREEN_SQUARE;
                        }

                        if (bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0 && Kind != BSISElementKind.Chemicals)
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.GREEN_SQUARE_SMALL_CROSS_RADIO;
                                else
                                    return (int)IconType.GREEN_SQUARE_SMALL_CROSS;
                        }

                        if ((bsisState.NoAvailable == 0 && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity == 0))
                            if (isRadio)
                                return (int)IconType.GREEN_SQUARE_CROSS_RADIO;
                            else
                                return (int)IconType.GREEN_SQUARE_CROSS;
                    }
                }
                else
                {
                    // Outside KSRG, operator view: SMALL_ round icons. This branch has no separate
                    // red-cross case for Chemicals with zero available; they fall to the Quantity
                    // checks.
                    if (bsisState.OperatorOuId == DataFramework.LoggedUser.OUId)
                    {
                        if (bsisState.DispatchId != null || bsisState.NoAction > 0)
                        {
                            bool big = bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0
                                && Kind != BSISElementKind.Chemicals;

                            IconType image = IconType.SMALL_YELLOW_ROUND;

                            if (isRadio)
                                image = IconType.SMALL_YELLOW_ROUND_RADIO;

                            switch (bsisState.IconColor)
                            {
                                case BSISState.ActionIconColor.RED:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_RED_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_RED_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_RED_ROUND_RADIO;
                                            else
                                                image = IconType.SMALL_RED_ROUND;

                                        break;
                                    }
                                case BSISState.ActionIconColor.BLUE:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_BLUE_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_BLUE_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_BLUE_ROUND_RADIO;
                                            else
                                                image = IconType.SMALL_BLUE_ROUND;

                                        break;
                                    }
                                case BSISState.ActionIconColor.YELLOW:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_YELLOW_BALL_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_YELLOW_BALL_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_YELLOW_ROUND_RADIO;
                                            else
                                                image = IconType.SMALL_YELLOW_ROUND;

                                        break;
                                    }
                            }

                            return (int)image;
                        }

                        if ((bsisState.NoAvailable > 0 && bsisState.NoTotal == bsisState.NoAvailable && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity > 0))
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_ROUND_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_ROUND_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_ROUND_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_ROUND;
                        }

                        if (bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0 && Kind != BSISElementKind.Chemicals)
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_ROUND_SMALL_CROSS_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_ROUND_SMALL_CROSS_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_ROUND_SMALL_CROSS;
                        }

                        if ((bsisState.NoAvailable == 0 && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity == 0))
                            if (isRadio)
                                return (int)IconType.SMALL_GREEN_ROUND_CROSS_RADIO;
                            else
                                return (int)IconType.SMALL_GREEN_ROUND_CROSS;
                    }
                    else
                    {
                        // Outside KSRG, non-operator view: SMALL_ square icons, with the same
                        // rules.
                        if (bsisState.DispatchId != null || bsisState.NoAction > 0)
                        {

                            bool big = bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0
                                && Kind != BSISElementKind.Chemicals;

                            IconType image = IconType.SMALL_YELLOW_SQUARE;

                            if (isRadio)
                                image = IconType.SMALL_YELLOW_SQUARE_RADIO;

                            switch (bsisState.IconColor)
                            {
                                case BSISState.ActionIconColor.RED:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_RED_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_RED_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_RED_SQUARE_RADIO;
                                            else
                                                image = IconType.SMALL_RED_SQUARE;

                                        break;

                                    }
                                case BSISState.ActionIconColor.BLUE:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_BLUE_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_BLUE_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_BLUE_SQUARE_RADIO;
                                            else
                                                image = IconType.SMALL_BLUE_SQUARE;

                                        break;

                                    }
                                case BSISState.ActionIconColor.YELLOW:
                                    {
                                        if (big)
                                            if (isRadio)
                                                image = IconType.SMALL_YELLOW_SQUARE_SMALL_CROSS_RADIO;
                                            else
                                                image = IconType.SMALL_YELLOW_SQUARE_SMALL_CROSS;
                                        else
                                            if (isRadio)
                                                image = IconType.SMALL_YELLOW_SQUARE_RADIO;
                                            else
                                                image = IconType.SMALL_YELLOW_SQUARE;

                                        break;

                                    }
                            }

                            return (int)image;
                        }

                        if ((bsisState.NoAvailable > 0 && bsisState.NoTotal == bsisState.NoAvailable && Kind != BSISElementKind.Chemicals) ||
                             (Kind == BSISElementKind.Chemicals && helpObject.Quantity > 0))
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_SQUARE_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_SQUARE_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_SQUARE_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_SQUARE;
                        }

                        if (bsisState.NoTotal > bsisState.NoAvailable && bsisState.NoAvailable > 0 && Kind != BSISElementKind.Chemicals)
                        {
                            if (InStandbyMode == true)
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_SQUARE_SMALL_CROSS_YELLOW_ARROW;
                            else
                                if (isRadio)
                                    return (int)IconType.SMALL_GREEN_SQUARE_SMALL_CROSS_RADIO;
                                else
                                    return (int)IconType.SMALL_GREEN_SQUARE_SMALL_CROSS;
                        }

                        if ((bsisState.NoAvailable == 0 && Kind != BSISElementKind.Chemicals) ||
                            (Kind == BSISElementKind.Chemicals && helpObject.Quantity == 0))
                            if (isRadio)
                                return (int)IconType.SMALL_GREEN_SQUARE_CROSS_RADIO;
                            else
                                return (int)IconType.SMALL_GREEN_SQUARE_CROSS;
                    }
                }
            }
            else
            {
                // With no state loaded, only a dispatch request or a grey icon is possible. The
                // grey icon is full-size or small depending on KSRG membership.
                if (HasDispatchRequest)
                    return (int)IconType.DISPATCH_REQUEST;

                if (UserOU.KSRG)
                {
                    if (isRadio)
                        return (int)IconType.GREY_ROUND_RADIO;
                    else
                        return (int)IconType.GREY_ROUND;
                }
                else
                {
                    if (isRadio)
                        return (int)IconType.SMALL_GREY_ROUND_RADIO;
                    else
                        return (int)IconType.SMALL_GREY_ROUND;
                }
            }

            // Reached when a state is loaded but no branch matched, for example counts that are
            // inconsistent with each other.
            return (int)IconType.EXCLAMATION_MARK;
        }

        #endregion
    }
}
