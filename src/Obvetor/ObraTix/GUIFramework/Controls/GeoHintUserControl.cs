/*
 * Shows one address contact at a time from a list in read-only fields (country or Polish
 * administrative units, locality, street, object, description, coordinates), and lets the user
 * edit the active one in a popup. Initialize must run first. It keeps the caller's list by
 * reference, snapshots each contact into originalAddresses and builds contact2kog keyed by contact
 * Id, then LoadContact fills the view for activeIndex. Opening the popup builds an
 * ADMLookUpManager over the locality and street combos and fills the object combo with KOG
 * entries; choosing another unit goes through the ChooseADM dialog. Accept writes the controls
 * back into the contact through UpdateAddress and refreshes the snapshot; reject restores the
 * contact from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Obvetor.ObraTix.Model.Entities.Contacts;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.KOG;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.LookUpManager;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Dictionaries;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.GUIFramework.Controls
{
    public partial class GeoHintUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        
        /// <summary>
        /// Placeholders for missing address parts. SimpleButtonAccept_Click compares the field
        /// texts against these, so a field showing a placeholder gets an empty tooltip.
        /// </summary>
        private const string EmptyCountryLabel = "<nie wybrano kraju>";
        private const string EmptyRegionLabel = "<nie wybrano województwa>";
        private const string EmptyDistrictLabel = "<nie wybrano powiatu>";
        private const string EmptyMunicipalityLabel = "<nie wybrano gminy>";
        private const string EmptyLocalityLabel = "<nie wybrano miejscowości>";
        private const string EmptyStreetLabel = "<nie wybrano adresu>";
        private const string EmptyObjectLabel = "<nie wybrano obiektu>";
        private const string EmptyDescriptionLabel = "<brak opisu>";

        /// <summary>
        /// Built by InitADMLookUp, and disposed and set to null by Clear and by ShowChooseADMForm.
        /// Null means the cascade is not built yet, and the Popup handler uses that to decide
        /// whether LoadADM must run.
        /// </summary>
        private ADMLookUpManager admLookUp;
        /// <summary>
        /// Supplies fallback display texts when the contact has no ADM, the municipality the chosen
        /// address is compared against, the AdmId fallback in UpdateAddress and the source for the
        /// copy button.
        /// </summary>
        private OrganizationUnit ou;

        /// <summary>
        /// Same list object the caller passed to Initialize, so every edit here changes the
        /// caller's Contact objects and SimpleButtonFromOU_Click empties the caller's list.
        /// </summary>
        private List<Contact> addresses;
        /// <summary>
        /// Clones with the same indexes as addresses. Reject restores from here, and UpdateAddress
        /// replaces the entry after each accept, so reject returns to the last accepted state
        /// rather than the initial one.
        /// </summary>
        private List<Contact> originalAddresses;
        /// <summary>
        /// Index into addresses and originalAddresses, and through addresses[activeIndex].Id into
        /// contact2kog. Most members index with it without a range check, so it must stay below
        /// addresses.Count.
        /// </summary>
        private int activeIndex;
        /// <summary>
        /// When false, LoadContact never shows the make-default button.
        /// </summary>
        private bool allowChangeMain;
        /// <summary>
        /// Id of the lowest of municipality, district, region or country found for the last loaded
        /// or chosen ADM. UpdateAddress uses it only when the lookup has no lowest selection and no
        /// OU is set.
        /// </summary>
        private long? selectedAdmId;
        /// <summary>
        /// When not empty it replaces the subtype description in the header label.
        /// </summary>
        private string label;        

        // Rejestracja podtypu kontaktu
        private ContactSubType? registeredSubType;

        /// <summary>
        /// These four names are what UpdateAddress writes into Delegature, Locality, Subcity and
        /// Street. LoadContact seeds them from the contact and SimpleButtonAccept_Click refreshes
        /// them from the lookup, so the public UpdateAddress() writes whatever was stored last.
        /// </summary>
        private string delegatureToSave = string.Empty;
        private string localityToSave = string.Empty;
        private string subcityToSave = string.Empty;
        private string streetToSave = string.Empty;

        /// <summary>
        /// Raised from the popup's Closed handler with the same arguments.
        /// </summary>
        public event DevExpress.XtraEditors.Controls.ClosedEventHandler PopupClosed;
        
        /// <summary>
        /// Link of each contact to a KOG object, keyed by contact Id; a null value means no link.
        /// The indexer is used without TryGetValue, so the active contact's Id must be present.
        /// </summary>
        private Dictionary<long, Contact2KOG> contact2kog = new Dictionary<long, Contact2KOG>();

        

        /// <summary>
        /// Only sets defaults; addresses stays null until Initialize, and most members read
        /// addresses.Count.
        /// </summary>
        public GeoHintUserControl()
        {
            InitializeComponent();
            this.activeIndex = 0;
            this.allowChangeMain = true;
            label = string.Empty;
            // Display and edit both use KOGLookUpFormatter, so an item shows the same text in the
            // list and in the edit box.
            this.comboBoxEditPopupObjects.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.comboBoxEditPopupObjects.Properties.DisplayFormat.Format = new KOGLookUpFormatter();
            this.comboBoxEditPopupObjects.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.comboBoxEditPopupObjects.Properties.EditFormat.Format = new KOGLookUpFormatter();
        }

        #region Publiczne właściwości

        /// <summary>
        /// Returns the current dictionary instance. Initialize replaces it, so a reference taken
        /// before a later Initialize no longer reflects the control.
        /// </summary>
        public Dictionary<long, Contact2KOG> Contacts2KOG
        {
            get { return this.contact2kog; }
        }

        public bool AllowChangeMain
        {
            get { return this.allowChangeMain; }
            set { this.allowChangeMain = value; }
        }

        /// <summary>
        /// Also gates opening the popup by double-click in both double-click handlers.
        /// </summary>
        public bool EnablePopup
        {
            get { return this.popupContainerEditGeoHint.Enabled; }
            set { this.popupContainerEditGeoHint.Enabled = value; }
        }

        /// <summary>
        /// Only shows or hides the copy button; whether it can be clicked is set by the OU setter.
        /// </summary>
        public bool EnablePasteFromOU
        {
            get { return this.simpleButtonFromOU.Visible; }
            set { this.simpleButtonFromOU.Visible = value; }
        }

        /// <summary>
        /// Enabling recomputes both arrows from activeIndex and addresses.Count, so Initialize must
        /// already have run with a non-null list. Disabling leaves the arrow states as they were.
        /// </summary>
        public bool EnableNavigation
        {
            get { return this.buttonEditNavigation.Enabled; }
            set
            {
                this.buttonEditNavigation.Enabled = value;
                if (value)
                {
                    // Example with 3 addresses: at index 0 left is off and right is on; at index 2
                    // left is on and right is off.
                    this.buttonEditNavigation.Properties.Buttons[0].Enabled = (this.activeIndex > 0);
                    this.buttonEditNavigation.Properties.Buttons[1].Enabled = (this.activeIndex < this.addresses.Count - 1);
                }
            }
        }

        public bool ShowNavigation
        {
            get { return this.buttonEditNavigation.Visible; }
            set { this.buttonEditNavigation.Visible = value; }
        }

        /// <summary>
        /// Setter toggles both the main and the popup coordinate panels. The getter reads only the
        /// main one, and UpdateAddress uses it to take coordinates from the popup editors.
        /// </summary>
        public bool ShowCoordinates
        {
            get { return this.panelControlCoordinates.Visible; }
            set 
            { 
                this.panelControlCoordinates.Visible = value;
                this.panelControlPopupCoordinates.Visible = value;
            }
        }

        public bool ShowLabel
        {
            get { return this.labelControlContactSubType.Visible; }
            set { this.labelControlContactSubType.Visible = value; }
        }

        public string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }

        /// <summary>
        /// The copy-from-unit button is enabled only when the unit and its Address are both
        /// present.
        /// </summary>
        public OrganizationUnit OU
        {
            get { return this.ou; }
            set
            {
                this.ou = value;
                if (this.ou == null || (this.ou != null && this.ou.Address == null))
                {
                    this.simpleButtonFromOU.Enabled = false;
                }
                else
                {
                    this.simpleButtonFromOU.Enabled = true;
                }
            }
        }

        #endregion

        #region Publiczne metody

        /// <summary>
        /// Once set, CopyAddress writes this subtype into every target instead of the source's
        /// subtype, including both sides of a make-default swap.
        /// </summary>
        public void RegisterContactSubType(ContactSubType subType)
        {
            this.registeredSubType = subType;
        }

        /// <summary>
        /// editBSISUnit makes the main contact active. If several contacts are main, the last one
        /// wins: mains at indexes 1 and 3 give activeIndex 3. With a null list only the reset runs
        /// and the fields keep their placeholders.
        /// </summary>
        public void Initialize(List<Contact> addresses, bool editBSISUnit, bool editADM)
        {
            this.activeIndex = 0;
            int i = 0;
            // Clear runs before the list is replaced; it disposes the old lookup and detaches the
            // object-combo handler.
            this.Clear();
            this.pictureEditADMWarning.Visible = false;
            this.addresses = addresses;

            this.originalAddresses = new List<Contact>();
            // A new dictionary each call, so links from a previous list are dropped.
            this.contact2kog = new Dictionary<long, Contact2KOG>();

            #region Ustawienie parametrów dla ADM

            // Removes the ADM picker button for good; nothing in Initialize adds it back on a
            // later call.
            if (!editADM)
            {
                // Wyłączenie przycisku wywołującego okno wyboru ADM
                this.buttonEditPopupAdm.Properties.Buttons.Clear();
            }

            // Załadowanie danych
            if (addresses != null)
            {
                foreach (Contact c in addresses)
                {
                    // A contact of another type aborts with ArgumentException. Contacts before it
                    // have already been cloned into originalAddresses.
                    if (c.TypeId != (long)Model.Entities.Contacts.ContactType.Address)
                    {
                        throw new ArgumentException("Lista kontaktów adresowych zawiera inne rodzaje kontaktów.");
                    }
                    // Snapshot used by reject; Clone keeps later edits on the live contact from
                    // reaching it.
                    this.originalAddresses.Add(c.Clone() as Contact);
                    if (editBSISUnit && c.MainContact)
                    {
                        this.activeIndex = i;
                    }
                    i++;
                }

                foreach (Contact c in this.addresses)
                {
                    // Dictionary.Add throws on a repeated key, so two contacts with the same Id
                    // fail here.
                    this.contact2kog.Add(c.Id, c.IsContact2KOGSet() ? c.Contact2KOG : null);
                }

                // With zero or one address both arrows are disabled. With more, their states are
                // left as they were until EnableNavigation or a navigation click recomputes them.
                if (this.addresses.Count <= 1)
                {
                    this.buttonEditNavigation.Properties.Buttons[0].Enabled = false;
                    this.buttonEditNavigation.Properties.Buttons[1].Enabled = false;
                }

                this.LoadContact();
            }

            #endregion
        }

        /// <summary>
        /// Metoda spłaszczająca geoloakalizację.
        /// </summary>
        public void UpdateAddress()
        {
            // Writes the popup state into the active contact using the current object selection.
            // Unlike accept, it does not refresh the stored ADM names from the lookup first.
            this.UpdateAddress(this.GetPopUpObjectValue());
        }

        /// <summary>
        /// Resets the read-only fields to placeholders and empties the popup inputs; the contacts
        /// themselves are not touched. The description field and the popup coordinate editors are
        /// not reset here; LoadContact sets them when it has an active contact.
        /// </summary>
        public void Clear()
        {
            // Disposing the lookup forces the next popup opening to rebuild it for whichever
            // contact is active then.
            if (this.admLookUp != null)
            {
                this.admLookUp.Dispose();
                this.admLookUp = null;
            }
            this.buttonEditPopupAdm.Text = string.Empty;
            this.buttonEditPopupAdm.EditValue = null;

            this.textEditCountry.Text = EmptyCountryLabel;
            this.textEditRegion.Text = EmptyRegionLabel;
            this.textEditDistrict.Text = EmptyDistrictLabel;
            this.textEditMunicipality.Text = EmptyMunicipalityLabel;
            this.textEditCity.Text = EmptyLocalityLabel;
            this.textEditStreet.Text = EmptyStreetLabel;
            this.textEditObject.Text = EmptyObjectLabel;

            this.comboBoxEditPopupLocality.Properties.Items.Clear();
            this.comboBoxEditPopupStreet.Properties.Items.Clear();
            this.textEditPopupPostalCode.Text = string.Empty;

            // Detached before items and text are cleared so the handler does not blank the
            // building and apartment numbers. LoadContact attaches it again at its end.
            this.comboBoxEditPopupObjects.SelectedIndexChanged -= new EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);
            this.comboBoxEditPopupObjects.Properties.Items.Clear();

            this.comboBoxEditPopupLocality.Text = string.Empty;
            this.comboBoxEditPopupStreet.Text = string.Empty;
            this.comboBoxEditPopupObjects.Text = string.Empty;
            this.textEditPopupBuildingNumber.Text = string.Empty;
            this.textEditPopupApartmentNumber.Text = string.Empty;
            this.textEditPopupPostalCode.Text = string.Empty;

            // Typing numbers is allowed again after a KOG selection may have locked both fields.
            this.textEditPopupBuildingNumber.Enabled = true;
            this.textEditPopupApartmentNumber.Enabled = true;
            this.labelControlContactSubType.Text = string.Empty;

            // Only the main coordinate editors are reset; the popup ones keep their values until
            // the next load.
            this.geoButtonEditLatitude.GeoEditValue = 0;
            this.geoButtonEditLongitude.GeoEditValue = 0;
        }

        /// <summary>
        /// Three cases. A selected KOG item is returned as is. A selected string is matched against
        /// each item's LabelWithAddress and the match is returned. Otherwise a Dummy element is
        /// built from the typed object name and numbers. The result is never null, so UpdateAddress
        /// always receives an element from here.
        /// </summary>
        public KOGLookUpElement GetPopUpObjectValue()
        {
            KOGLookUpElement item = null;
            if (this.comboBoxEditPopupObjects.SelectedItem is KOGLookUpElement)
            {
                item = (KOGLookUpElement)this.comboBoxEditPopupObjects.SelectedItem;
            }
            else
            {
                string itemName = string.Empty;
                if (this.comboBoxEditPopupObjects.SelectedItem is string)
                {
                    itemName = this.comboBoxEditPopupObjects.SelectedItem.ToString();
                }
                if (!string.IsNullOrEmpty(itemName))
                {
                    // Starts at 1 to skip the empty string that LoadKOG puts at index 0; the cast
                    // assumes every later item is a KOGLookUpElement.
                    for (int i = 1; i < this.comboBoxEditPopupObjects.Properties.Items.Count; i++)
                    {
                        item = (KOGLookUpElement)this.comboBoxEditPopupObjects.Properties.Items[i];
                        if (item.LabelWithAddress.Equals(itemName))
                        {
                            return item;
                        }
                    }
                }
                // Dummy makes UpdateAddress skip this element's coordinates, which come from an
                // empty KOGElement.
                item = new KOGLookUpElement(new KOGElement(), itemName);
                item.Dummy = true;
                item.KOG.ObjectName = this.comboBoxEditPopupObjects.Text.Trim();
                item.KOG.BuildingNumber = this.textEditPopupBuildingNumber.Text.Trim();
                // The apartment number is taken only while its field is enabled, that is while a
                // building number is entered and no active KOG object locks the numbers.
                if (this.textEditPopupApartmentNumber.Enabled)
                {
                    item.KOG.ApartmentNumber = this.textEditPopupApartmentNumber.Text.Trim();
                }
            }
            return item;
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// A non-Polish ADM shows only the country row; a Polish one shows only the region,
        /// district and municipality rows. With no addresses or no ADMElement, the Polish layout is
        /// used.
        /// </summary>
        private void SetUpGUI()
        {
            bool showPolishLocation = true;
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null)
            {
                showPolishLocation = ADMCountryCode.POL.Equals(this.addresses[this.activeIndex].ADMElement.CountryCode);
            }
            this.layoutControlItemCountry.Visibility = (showPolishLocation ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
            this.layoutControlItemLocation.Visibility = (showPolishLocation ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
        }

        /// <summary>
        /// Metoda ładująca dane kontaktu na formatkę.
        /// </summary>
        private void LoadContact()
        {
            this.Clear();
            this.SetUpGUI();
            Application.DoEvents();
            
            // With an out-of-range index the placeholders stay and the object handler stays
            // detached until a later successful load.
            if (this.addresses.Count > 0 && this.activeIndex > -1 && this.activeIndex < this.addresses.Count)
            {
                // The warning icon shows when both the unit's and the contact's municipalities are
                // known and differ. If either is unknown, the icon keeps whatever state it had.
                if (this.ou != null && this.ou.ADMElement != null && this.ou.ADMElement.GetMunicipality() != null)
                {
                    if (this.addresses[this.activeIndex].AdmElementId.HasValue && this.addresses[this.activeIndex].ADMElement != null
                        && this.addresses[this.activeIndex].ADMElement.GetMunicipality() != null)
                    {
                        this.pictureEditADMWarning.Visible = (this.ou.ADMElement != null &&
                            !this.ou.ADMElement.GetMunicipality().Id.Equals(this.addresses[this.activeIndex].ADMElement.GetMunicipality().Id));
                    }
                }

                // The make-default button is offered only for a non-main contact, and only when
                // changing the main contact is allowed.
                this.buttonEditMakeDefault.Visible = (!this.addresses[this.activeIndex].MainContact) && this.allowChangeMain;
                if (string.IsNullOrEmpty(this.label))
                {
                    if (this.addresses[this.activeIndex].SubType != null)
                    {
                        // The numeric SubTypeId is parsed as a ContactSubType so ToDescription can
                        // supply the label text.
                        ContactSubType subType = (ContactSubType)Enum.Parse(typeof(ContactSubType), this.addresses[this.activeIndex].SubTypeId.ToString());
                        this.labelControlContactSubType.Text = subType.ToDescription();
                    }
                    else
                    {
                        this.labelControlContactSubType.Text = string.Empty;
                    }
                }
                else
                {
                    this.labelControlContactSubType.Text = this.label;
                }
                // Polish location
                this.textEditCountry.Text = this.GetCountryDisplayText();
                // Each getter prefers the contact's ADM and falls back to the unit's ADM, so a
                // contact without an ADM shows the unit's region, district and municipality.
                this.textEditRegion.Text = this.GetRegionDisplayText();
                this.textEditDistrict.Text = this.GetDistrictDisplayText();
                this.textEditMunicipality.Text = this.GetMunicipalityDisplayText();
                this.textEditCity.Text = this.GetLocalityDisplayText();
                this.textEditStreet.Text = this.GetStreetDisplayText();
                this.textEditObject.Text = this.GetKOGDisplayText();
                this.textEditDescription.Text = this.GetDescriptionDisplayText();
                Application.DoEvents();

                // Seeded from the contact so that an UpdateAddress without a prior accept writes
                // back the contact's own names unchanged.
                this.delegatureToSave = this.addresses[this.activeIndex].Delegature;
                this.localityToSave = this.addresses[this.activeIndex].Locality;
                this.subcityToSave = this.addresses[this.activeIndex].Subcity;
                this.streetToSave = this.addresses[this.activeIndex].Street;

                // Popup controls
                this.textEditPopupBuildingNumber.Text = this.addresses[this.activeIndex].BuildingNumber;
                this.textEditPopupApartmentNumber.Text = this.addresses[this.activeIndex].ApartmentNumber;
                this.textEditPopupPostalCode.Text = this.addresses[this.activeIndex].PostalCode;            
                this.textEditPopupDescription.Text = this.addresses[this.activeIndex].Description;

                // Coordinates
                this.geoButtonEditPopupLong.GeoEditValue = this.addresses[this.activeIndex].Longitude;
                this.geoButtonEditPopupLat.GeoEditValue = this.addresses[this.activeIndex].Latitude;                
                this.geoButtonEditLongitude.GeoEditValue = this.addresses[this.activeIndex].Longitude;
                this.geoButtonEditLatitude.GeoEditValue = this.addresses[this.activeIndex].Latitude;

                Application.DoEvents();
                
                // Attached only after every field is set, so the initial values do not trigger the
                // number reset.
                this.comboBoxEditPopupObjects.SelectedIndexChanged += new EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Metoda załadowuje dane z przekazanego obiektu adresowego.
        /// </summary>
        /// <param name="adm">Obiekt adresowy.</param>
        private void LoadADM(ADM adm)
        {
            if (adm != null)
            {                
                // Picks the lowest known level. For a street ADM with a municipality, that is the
                // municipality's Id; for a country-only ADM it is the country's Id.
                this.selectedAdmId = adm.GetMunicipality() != null ? adm.GetMunicipality().Id
                    : adm.GetDistrict() != null ? adm.GetDistrict().Id
                    : adm.GetRegion() != null ? adm.GetRegion().Id
                    : adm.GetCountry() != null ? adm.GetCountry().Id
                    : (long?)null;

                string locationPath = this.GetLocationPath(adm);
                this.buttonEditPopupAdm.Text = locationPath;

                // When GetLocation finds no anchor, the lookup is not built, and UpdateAddress
                // later leaves AdmElementId unchanged.
                ADM masterADM = this.GetLocation(adm);
                if (masterADM != null)
                {
                    this.InitADMLookUp(masterADM);
                }

                // Runs even without a lookup, so the object list always follows the ADM given
                // here.
                this.LoadKOG(adm);                              
            }
        }

        /// <summary>
        /// Załadowanie danych do popupa z KOG.
        /// </summary>
        /// <param name="adm">Obiekt administracyjny.</param>
        private void LoadKOG(ADM adm)
        {
            // Read before the combo changes, to decide whether the saved link should be restored
            // after the refill.
            bool oldContact2KOGSet = this.contact2kog[this.addresses[this.activeIndex].Id] != null;
            this.comboBoxEditPopupObjects.Properties.Items.Clear();
            List<KOGLookUpElement> list = null;
            if (adm.KOGList.Count > 0)
            {
                // Empty first entry lets the user select "no object"; GetPopUpObjectValue skips
                // index 0 for that reason.
                this.comboBoxEditPopupObjects.Properties.Items.Add(string.Empty);
                list = new List<KOGLookUpElement>();
                foreach (KOGElement item in adm.KOGList)
                {
                    // Each object adds one entry under its own name plus one per synonym, all
                    // sharing the same read-only clone. An object with two synonyms gives three
                    // entries with the same KOG Id.
                    KOGElement kog = (KOGElement)item.CloneReadOnly();
                    list.Add(new KOGLookUpElement(kog, kog.ObjectName));
                    foreach (KOGSynonym syn in kog.SynonymsList)
                    {
                        list.Add(new KOGLookUpElement(kog, syn.Name));
                    }
                }
                this.comboBoxEditPopupObjects.Properties.Items.AddRange(list);
            }

            if (oldContact2KOGSet)
            {
                // Detached so that resetting the selection and restoring the numbers does not run
                // the handler, which would clear or relock them.
                this.comboBoxEditPopupObjects.SelectedIndexChanged -= new EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);
                this.comboBoxEditPopupObjects.SelectedIndex = -1;
                this.textEditPopupBuildingNumber.Text = this.addresses[this.activeIndex].BuildingNumber;
                this.textEditPopupApartmentNumber.Text = this.addresses[this.activeIndex].ApartmentNumber;
                if (this.contact2kog[this.addresses[this.activeIndex].Id] == null)
                {
                    this.comboBoxEditPopupObjects.Text = this.addresses[this.activeIndex].KOGObjectName;
                    this.textEditPopupApartmentNumber.Enabled = true;
                    this.textEditPopupBuildingNumber.Enabled = true;
                }
                else if (list != null)
                {
                    foreach (KOGLookUpElement item in list)
                    {
                        // Only an ACTIVE object is reselected. A link to an object in another
                        // state leaves nothing selected, and the numbers stay as restored from the
                        // contact.
                        if (item.KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.ACTIVE 
                            && item.KOG.Id == this.contact2kog[this.addresses[this.activeIndex].Id].KogId)
                        {
                            this.comboBoxEditPopupObjects.SelectedItem = item;
                            this.textEditPopupApartmentNumber.Enabled = false;
                            this.textEditPopupBuildingNumber.Enabled = false;
                            break;
                        }
                    }
                }
                // Attached again even if it was not attached on entry.
                this.comboBoxEditPopupObjects.SelectedIndexChanged += new EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Metoda zwraca lokalizację wraz z opcjonalnie z realizowanymi funkcjami dla ADM
        /// </summary>
        /// <param name="adm">Obiekt ADM</param>
        private ADM GetLocation(ADM adm)
        {
            if (adm.AdmLevel == ADMLevel.Country)
            {
                return adm;
            }
            else
            {
                ADM masterADM = adm.GetMunicipality();
                if( masterADM != null )
                    return masterADM;
                masterADM = adm.GetDistrict();
                if( masterADM != null )
                    return masterADM;
                if( adm.AdmLevel == ADMLevel.Region )
                    return (ADM)adm.Clone();
                masterADM = adm.GetRegion();
                if( masterADM != null )
                    return masterADM;
                return null; 
            }
        }

        /// <summary>
        /// Metoda inicjuje kontrolekę ADM.
        /// </summary>
        private void InitADMLookUp(ADM masterADM)
        {
            this.admLookUp = new ADMLookUpManager(masterADM);
            this.admLookUp.Add(ADMLevel.City, this.comboBoxEditPopupLocality);
            this.admLookUp.Add(ADMLevel.SubCity, this.comboBoxEditPopupLocality);
            this.admLookUp.Add(ADMLevel.Street, this.comboBoxEditPopupStreet);
            this.admLookUp.BindChildToParent(this.comboBoxEditPopupStreet.Name, this.comboBoxEditPopupLocality.Name);
            this.admLookUp.InitializeControls(false);
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null)
            {
                this.admLookUp.LoadStructure(this.addresses[this.activeIndex].ADMElement);
            }
        }

        /// <summary>
        /// Metoda otwierająca dialog zmiany jednostki administracyjnej.
        /// </summary>
        private void ShowChooseADMForm()
        {
            // Detached for the duration so a Return key released while this runs does not call
            // ShowChooseADMForm again; it is attached again at the end.
            this.buttonEditPopupAdm.KeyUp -= new KeyEventHandler(this.ButtonEditPopupAdm_KeyUp);
            this.Cursor = Cursors.WaitCursor;
            // The dialog allows choosing Region down to Street; Country is not among the
            // selectable levels.
            ChooseADM frm = Framework.OpenWindowsManager.CreateForm<ChooseADM>(-1);
            List<ADMLevel> levels = new List<ADMLevel>();
            levels.Add(ADMLevel.Region);
            levels.Add(ADMLevel.District);
            levels.Add(ADMLevel.Municipality);
            levels.Add(ADMLevel.City);
            levels.Add(ADMLevel.SubCity);
            levels.Add(ADMLevel.Street);
            frm.EnableSelectADM(levels);
            this.Cursor = Cursors.Default;

            //  Wczytanie danych
            frm.LoadADM();
                    
            // Zaznaczenie wybranego w polu wejściowym
            if( this.addresses.Count > 0 && this.addresses[this.activeIndex].AdmElementId.HasValue
                && this.addresses[this.activeIndex].ADMElement != null )
            {
                // Preselects the contact's current unit so the dialog opens on it.
                frm.SelectADM(this.addresses[this.activeIndex].ADMElement);
            }

            // Zapamiętanie wpisanego w kontrolkę opisu, bo jest czyszczony
            string description = this.textEditPopupDescription.Text.Trim();

            // zamknięcie głównego popup-a
            this.popupContainerEditGeoHint.CancelPopup();

            // On OK the contact's AdmElementId changes at once, before accept, and the popup texts
            // are re-applied to the new cascade. Cancel leaves the contact as it was. In both
            // cases the popup is reopened, which runs the Popup handler and reloads fields from
            // the contact; this is why the typed description is saved before and restored after.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // sprawdzanie zgodności adres jednostki wybranego w formatce z adresem jednostki
                // do której należy użytkownik - ticket #305

                // dana jednostka należy do jakiejś gminy, gmina przypisana jako adres formatki jest inna, należy
                // ostrzec użytkownika

                bool equalUserAddress = true;

                if (this.ou != null && this.ou.ADMElement != null && this.ou.ADMElement.GetMunicipality() != null)
                {
                    // A chosen unit without a municipality counts as a mismatch whenever the
                    // organization unit has one.
                    if (frm.SelectedADM.GetMunicipality() == null
                        || !this.ou.ADMElement.GetMunicipality().Id.Equals(frm.SelectedADM.GetMunicipality().Id))
                    {
                        DialogResult result = XtraMessageBox.Show("Wybrany adres jednostki nie odpowiada przynależności jednostki do gminy w podziale administracyjnym kraju.\n"
                            + "Czy chcesz kontynuować?",
                            "Niezgodne dane adresowe", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            this.pictureEditADMWarning.Visible = true;
                            equalUserAddress = true;
                        }
                        else
                        {
                            this.pictureEditADMWarning.Visible = false;
                            equalUserAddress = false;
                        }
                    }
                    else
                    {
                        this.pictureEditADMWarning.Visible = false;
                    }
                }

                if (equalUserAddress)
                {
                    this.SetUpGUI();

                    // Same lowest-level pick as in LoadADM, applied to the unit chosen in the
                    // dialog.
                    this.selectedAdmId = 
                        frm.SelectedADM.GetMunicipality() != null ? frm.SelectedADM.GetMunicipality().Id
                        : frm.SelectedADM.GetDistrict() != null ? frm.SelectedADM.GetDistrict().Id
                        : frm.SelectedADM.GetRegion() != null ? frm.SelectedADM.GetRegion().Id
                        : frm.SelectedADM.GetCountry() != null ? frm.SelectedADM.GetCountry().Id
                        : (long?)null;

                    //Oczyszczenie i ponowna inicjacja kontrolki ADM.
                    this.addresses[this.activeIndex].AdmElementId = frm.SelectedADM.Id;
                    // The old cascade belongs to the previous unit; LoadADM below builds a new
                    // one.
                    if (this.admLookUp != null)
                    {
                        this.admLookUp.Dispose();
                        this.admLookUp = null;
                    }                    

                    string pop_street = string.Empty;
                    string pop_building = string.Empty;
                    string pop_apartment = string.Empty;

                    if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null)
                    {
                        // Captured before LoadADM rebuilds the combos and overwrites their text.
                        // pop_subCity holds the street combo text and pop_street holds the object
                        // combo text.
                        string pop_local = this.comboBoxEditPopupLocality.Text;
                        string pop_subCity = this.comboBoxEditPopupStreet.Text;
                        pop_street = this.comboBoxEditPopupObjects.Text;
                        pop_building = this.textEditPopupBuildingNumber.Text;
                        pop_apartment = this.textEditPopupApartmentNumber.Text;

                        this.LoadADM(this.addresses[this.activeIndex].ADMElement);

                        if (this.admLookUp != null)
                        {
                            // Locked while the captured texts are put back, so setting them does
                            // not start a cascade reload.
                            this.admLookUp.LockEvents();
                        }
                        // Levels are compared with <. Texts are restored only for levels the
                        // chosen unit lies above, so a unit that already fixes the locality or
                        // street keeps the cascade's own value.
                        if (frm.SelectedADM.AdmLevel < ADMLevel.City)
                        {
                            this.comboBoxEditPopupLocality.Text = pop_local;
                            if (this.admLookUp != null)
                            {
                                this.admLookUp.CheckVirtualADM(this.comboBoxEditPopupLocality);
                            }
                        }
                        if (frm.SelectedADM.AdmLevel < ADMLevel.Street)
                        {

                            this.comboBoxEditPopupStreet.Text = pop_subCity;
                            if (this.admLookUp != null)
                            {
                                this.admLookUp.CheckVirtualADM(this.comboBoxEditPopupStreet);
                            }
                        }
                        if (this.admLookUp != null)
                        {
                            this.admLookUp.UnlockEvents();
                        }
                    }                    

                    // SelectedItemsNames is indexed by SubMunicipality, City, SubCity and Street,
                    // so the manager must return all four keys.
                    if (admLookUp != null)
                    {
                        IDictionary<ADMLevel, string> levelNames = admLookUp.SelectedItemsNames;
                        this.addresses[this.activeIndex].Delegature = levelNames[ADMLevel.SubMunicipality];
                        this.addresses[this.activeIndex].Locality = levelNames[ADMLevel.City];
                        this.addresses[this.activeIndex].Subcity = levelNames[ADMLevel.SubCity];
                        this.addresses[this.activeIndex].Street = levelNames[ADMLevel.Street];

                        this.addresses[this.activeIndex].KOGObjectName = pop_street;
                        this.addresses[this.activeIndex].BuildingNumber = pop_building;
                        this.addresses[this.activeIndex].ApartmentNumber = pop_apartment;
                    }

                    //Sprawdzenie, czy się udało ustawić ADM
                    if (this.admLookUp == null
                        || (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null 
                        && this.addresses[this.activeIndex].ADMElement.AdmLevel == ADMLevel.Country))
                    {
                        this.addresses[this.activeIndex].Delegature = string.Empty;
                        this.addresses[this.activeIndex].Locality = string.Empty;
                        this.addresses[this.activeIndex].Subcity = string.Empty;
                        this.addresses[this.activeIndex].Street = string.Empty;
                        this.addresses[this.activeIndex].KOGObjectName = string.Empty;
                        this.addresses[this.activeIndex].BuildingNumber = string.Empty;
                        this.addresses[this.activeIndex].ApartmentNumber = string.Empty;
                        this.addresses[this.activeIndex].PostalCode = string.Empty;
                    }

                    // The read-only fields are refreshed now, even though accept has not run.
                    this.textEditCountry.Text = this.GetCountryDisplayText();
                    this.textEditRegion.Text = this.GetRegionDisplayText();
                    this.textEditDistrict.Text = this.GetDistrictDisplayText();
                    this.textEditMunicipality.Text = this.GetMunicipalityDisplayText();
                    this.textEditObject.Text = this.GetKOGDisplayText();
                    this.textEditCity.Text = this.GetLocalityDisplayText();
                    this.textEditStreet.Text = this.GetStreetDisplayText();
                }
            }
            // wyświetlenie głównego popup-a
            this.popupContainerEditGeoHint.ShowPopup();
            // Puts back the description that the reopened popup overwrote from the contact.
            this.textEditPopupDescription.Text = description;
            this.buttonEditPopupAdm.KeyUp += new KeyEventHandler(this.ButtonEditPopupAdm_KeyUp);
        }

        /// <summary>
        /// Return on the read-only ADM field opens the same dialog as its button.
        /// </summary>
        private void ButtonEditPopupAdm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ShowChooseADMForm();
            }
        }

        private void ButtonEditAdm_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.ShowChooseADMForm();
        }

        /// <summary>
        /// For an ACTIVE or UTILIZED object it creates the link if missing and stores the object's
        /// Id with the contact's subtype as link kind. Any other state removes an existing link.
        /// The existence check uses the active contact's Id and the writes use c.Id; the only
        /// caller passes the active contact, so both keys are the same.
        /// </summary>
        private void CheckContact2KOG(KOGLookUpElement kog, Contact c)
        {
            if (kog.KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.ACTIVE
                || kog.KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.UTILIZED)
            {
                if (this.contact2kog[this.addresses[this.activeIndex].Id] == null)
                {
                    Contact2KOG contact2KOG = new Contact2KOG();
                    contact2KOG.ContactId = c.Id;
                    this.contact2kog[c.Id] = contact2KOG;
                }
                this.contact2kog[c.Id].KogId = kog.KOG.Id;
                this.contact2kog[c.Id].KogLinkDictId = c.SubTypeId;
            }
            else
            {
                if (this.contact2kog[this.addresses[this.activeIndex].Id] != null)
                {
                    this.contact2kog[c.Id] = null;
                }
            }          
        }

        /// <summary>
        /// Metoda aktualizująca bieżącą lokalizację.
        /// </summary>
        /// <param name="element">Struktura KOG.</param>
        private void UpdateAddress(KOGLookUpElement element)
        {
            this.addresses[this.activeIndex].Description = this.textEditPopupDescription.Text.Trim();

            this.addresses[this.activeIndex].Delegature = delegatureToSave;
            this.addresses[this.activeIndex].Locality = localityToSave;
            this.addresses[this.activeIndex].Subcity = subcityToSave;
            this.addresses[this.activeIndex].Street = streetToSave;

            this.addresses[this.activeIndex].PostalCode = this.textEditPopupPostalCode.Text.Trim();
            
            // A null element clears the object fields. Elements from GetPopUpObjectValue are never
            // null, so a dummy carries the typed values instead.
            if (element == null)
            {
                this.addresses[this.activeIndex].KOGObjectName = string.Empty;
                this.addresses[this.activeIndex].BuildingNumber = string.Empty;
                this.addresses[this.activeIndex].ApartmentNumber = string.Empty;
            }
            else
            {
                this.addresses[this.activeIndex].KOGObjectName = element.KOG.ObjectName;
                this.addresses[this.activeIndex].BuildingNumber = element.KOG.BuildingNumber;
                this.addresses[this.activeIndex].ApartmentNumber = element.KOG.ApartmentNumber;
            }

            if (this.admLookUp != null)
            {
                if (this.admLookUp.LowestSelectedADMId.HasValue)
                {
                    this.addresses[this.activeIndex].AdmElementId = this.admLookUp.LowestSelectedADMId.Value;
                }
                else if (this.ou != null)
                {
                    this.addresses[this.activeIndex].AdmElementId = this.ou.AdmId;
                }
                else if (this.selectedAdmId.HasValue)
                {
                    this.addresses[this.activeIndex].AdmElementId = this.selectedAdmId.Value;
                }
            }

            if (this.ShowCoordinates)
            {
                this.addresses[this.activeIndex].Longitude = this.geoButtonEditPopupLong.GeoEditValue;
                this.addresses[this.activeIndex].Latitude = this.geoButtonEditPopupLat.GeoEditValue;
            }
            else if (element != null && !element.Dummy)
            {
                this.addresses[this.activeIndex].Longitude = element.KOG.Longitude;
                this.addresses[this.activeIndex].Latitude = element.KOG.Latitude;
            }
            else if (this.addresses[this.activeIndex].ADMElement != null)
            {
                this.addresses[this.activeIndex].Longitude = this.addresses[this.activeIndex].ADMElement.LocalCoordinates.Longitude;
                this.addresses[this.activeIndex].Latitude = this.addresses[this.activeIndex].ADMElement.LocalCoordinates.Latitude;
            }
            this.CheckContact2KOG(element, this.addresses[this.activeIndex]);
            
            // The new snapshot makes a later reject return to this accepted state.
            this.originalAddresses[this.activeIndex] = this.addresses[this.activeIndex].Clone() as Contact;
        }

        /// <summary>
        /// Prefixes a comma and space to a non-empty part and returns empty otherwise: "12" gives
        /// ", 12", and null gives "".
        /// </summary>
        private string GetAddressValuePart(string part)
        {
            if (string.IsNullOrEmpty(part))
            {
                return string.Empty;
            }
            return string.Format(", {0}", part);
        }

        private void ComboBoxEditPopupObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool standardize = this.comboBoxEditPopupObjects.SelectedItem is KOGLookUpElement 
                && ((KOGLookUpElement)this.comboBoxEditPopupObjects.SelectedItem).KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.ACTIVE;
            //koge nie mogą zostać zmienione
            if (standardize)
            {
                KOGLookUpElement element = (KOGLookUpElement)this.comboBoxEditPopupObjects.SelectedItem;
                this.textEditPopupBuildingNumber.Text = element.KOG.BuildingNumber;
                this.textEditPopupApartmentNumber.Text = element.KOG.ApartmentNumber;
            }
            else
            {
                this.textEditPopupBuildingNumber.Text = string.Empty;
                this.textEditPopupApartmentNumber.Text = string.Empty;
            }            

            //building number i apartment number nie mogą zostać zmienione
            this.textEditPopupBuildingNumber.Enabled = !standardize;
            this.textEditPopupApartmentNumber.Enabled = !standardize && !string.IsNullOrEmpty(this.textEditPopupBuildingNumber.Text.Trim());
        }

        /// <summary>
        /// Builds "region / district / municipality" from whichever of the three exist, with
        /// district and municipality using their prefixed form. A country returns its name alone,
        /// and null returns an empty string. Levels below municipality are not part of the path.
        /// </summary>
        private string GetLocationPath(ADM selectedADM)
        {
            string locationPath = string.Empty;
            if (selectedADM == null)
            {
                return locationPath;
            }
            if (selectedADM.AdmLevel == ADMLevel.Country)
            {
                return selectedADM.ToString();
            }
            ADM selectedADMPart = null;
            if (selectedADM.AdmLevel == ADMLevel.Region)
            {
                locationPath += string.Format("{0} / ", selectedADM.ToString());
            }
            else
            {
                selectedADMPart = selectedADM.GetRegion();
                if (selectedADMPart != null)
                {
                    locationPath += string.Format("{0} / ", selectedADMPart.ToString());
                }
            }
            if (selectedADM.AdmLevel == ADMLevel.District)
            {
                locationPath += string.Format("{0} / ", selectedADM.ToStringWithPrefix());
            }
            else
            {
                selectedADMPart = selectedADM.GetDistrict();
                if (selectedADMPart != null)
                {
                    locationPath += string.Format("{0} / ", selectedADMPart.ToStringWithPrefix());
                }
            }
            if (selectedADM.AdmLevel == ADMLevel.Municipality)
            {
                locationPath += string.Format("{0} / ", selectedADM.ToStringWithPrefix());
            }
            else
            {
                selectedADMPart = selectedADM.GetMunicipality();
                if (selectedADMPart != null)
                {
                    locationPath += string.Format("{0} / ", selectedADMPart.ToStringWithPrefix());
                }
            }
            return locationPath.Trim().TrimEnd(new char[] { '/' });   
        }
        
        /// <summary>
        /// Order: take the object choice, capture the ADM names, write everything through
        /// UpdateAddress, then refresh the layout, read-only fields, tooltips and main coordinates
        /// from the updated contact, and close the popup. Closing raises Closed, which detaches the
        /// ADM handlers and raises PopupClosed.
        /// </summary>
        private void SimpleButtonAccept_Click(object sender, EventArgs e)
        {
            
            KOGLookUpElement element = this.GetPopUpObjectValue();
            // Without a cascade, the contact's own names are kept, so accept does not erase them.
            if (this.admLookUp != null)
            {
                this.delegatureToSave = admLookUp.SelectedItemsNames[ADMLevel.SubMunicipality];
                this.localityToSave = admLookUp.SelectedItemsNames[ADMLevel.City];
                this.subcityToSave = admLookUp.SelectedItemsNames[ADMLevel.SubCity];
                this.streetToSave = admLookUp.SelectedItemsNames[ADMLevel.Street];
            }
            else
            {
                this.delegatureToSave = this.addresses[this.activeIndex].Delegature;
                this.localityToSave = this.addresses[this.activeIndex].Locality;
                this.subcityToSave = this.addresses[this.activeIndex].Subcity;
                this.streetToSave = this.addresses[this.activeIndex].Street;
            }

            // zaktualizowanie obiektu adresowego
            this.UpdateAddress(element); 
            
            // Po zmianie adresu w lupie, odświeżenie reszty kontrolki (informacja o adresie geoalokalizacji)
            this.SetUpGUI();
            this.textEditCountry.Text = this.GetCountryDisplayText();
            this.textEditRegion.Text = this.GetRegionDisplayText();
            this.textEditDistrict.Text = this.GetDistrictDisplayText();
            this.textEditMunicipality.Text = this.GetMunicipalityDisplayText();
            this.textEditObject.Text = this.GetKOGDisplayText();
            this.textEditCity.Text = this.GetLocalityDisplayText();
            this.textEditStreet.Text = this.GetStreetDisplayText();
            this.textEditDescription.Text = this.GetDescriptionDisplayText();

            // A tooltip is set only for real values, so a placeholder field shows no tooltip.
            this.textEditCountry.ToolTip = this.textEditCountry.Text.Equals(EmptyCountryLabel) ? string.Empty : this.textEditCountry.Text;
            this.textEditRegion.ToolTip = this.textEditRegion.Text.Equals(EmptyRegionLabel) ? string.Empty : this.textEditRegion.Text;
            this.textEditDistrict.ToolTip = this.textEditDistrict.Text.Equals(EmptyDistrictLabel) ? string.Empty : this.textEditDistrict.Text;
            this.textEditMunicipality.ToolTip = this.textEditMunicipality.Text.Equals(EmptyMunicipalityLabel) ? string.Empty : this.textEditMunicipality.Text;
            this.textEditObject.ToolTip = this.textEditObject.Text.Equals(EmptyObjectLabel) ? string.Empty : this.textEditObject.Text;
            this.textEditCity.ToolTip = this.textEditCity.Text.Equals(EmptyLocalityLabel) ? string.Empty : this.textEditCity.Text;
            this.textEditStreet.ToolTip = this.textEditStreet.Text.Equals(EmptyStreetLabel) ? string.Empty : this.textEditStreet.Text;
            this.textEditDescription.ToolTip = this.textEditDescription.Text.Equals(EmptyDescriptionLabel) ? string.Empty : this.textEditDescription.Text;

            this.geoButtonEditLatitude.GeoEditValue = this.addresses[this.activeIndex].Latitude;
            this.geoButtonEditLongitude.GeoEditValue = this.addresses[this.activeIndex].Longitude;

            this.popupContainerEditGeoHint.ClosePopup();
        }

        /// <summary>
        /// Returns the trimmed description or the placeholder when there are no addresses or the
        /// description is null or empty.
        /// </summary>
        private string GetDescriptionDisplayText()
        {
            if (this.addresses.Count > 0)
            {
                string desc = this.addresses[this.activeIndex].Description;
                if (!string.IsNullOrEmpty(desc))
                {
                    return desc.Trim();
                }
                else
                {
                    return EmptyDescriptionLabel;
                }
            }
            else
            {
                return EmptyDescriptionLabel;
            }
        }

        /// <summary>
        /// Joins postal code and full locality with a space and trims. "00-001" with an empty
        /// locality gives "00-001"; both empty give the placeholder.
        /// </summary>
        private string GetLocalityDisplayText()
        {
            if (this.addresses.Count > 0)
            {
                string cityLabel = string.Format("{0} {1}", this.addresses[this.activeIndex].PostalCode, this.addresses[this.activeIndex].FullLocality).Trim();
                return string.IsNullOrEmpty(cityLabel) ? EmptyLocalityLabel : cityLabel;
            }
            else
            {
                return EmptyLocalityLabel;
            }
        }

        private string GetStreetDisplayText()
        {
            return (this.addresses.Count > 0 && !string.IsNullOrEmpty(this.addresses[this.activeIndex].StreetWithNumbers)) ? this.addresses[this.activeIndex].StreetWithNumbers : EmptyStreetLabel;
        }

        private string GetKOGDisplayText()
        {
            return (this.addresses.Count > 0 && !string.IsNullOrEmpty(this.addresses[this.activeIndex].KOGObjectName)) ? this.addresses[this.activeIndex].KOGObjectName : EmptyObjectLabel;
        }

        /// <summary>
        /// The contact's country first, then the unit's. GetCountry is called without a null check,
        /// so any ADMElement present must resolve to a country.
        /// </summary>
        private string GetCountryDisplayText()
        {
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null)
            {
                return this.addresses[this.activeIndex].ADMElement.GetCountry().ToString();
            }
            else if (this.ou != null && this.ou.ADMElement != null)
            {
                return this.ou.ADMElement.GetCountry().ToString();
            }
            return EmptyCountryLabel;
        }

        /// <summary>
        /// The same order as the country text: contact's ADM, then the unit's ADM, then the
        /// placeholder; each step also needs that level to exist.
        /// </summary>
        private string GetRegionDisplayText()
        {
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null && this.addresses[this.activeIndex].ADMElement.GetRegion() != null)
            {
                return this.addresses[this.activeIndex].ADMElement.GetRegion().ToString();
            }
            else if (this.ou != null && this.ou.ADMElement != null && this.ou.ADMElement.GetRegion() != null)
            {
                return this.ou.ADMElement.GetRegion().ToString();
            }
            return EmptyRegionLabel;
        }

        private string GetDistrictDisplayText()
        {
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null && this.addresses[this.activeIndex].ADMElement.GetDistrict() != null)
            {
                return this.addresses[this.activeIndex].ADMElement.GetDistrict().ToString();
            }
            else if (this.ou != null && this.ou.ADMElement != null && this.ou.ADMElement.GetDistrict() != null)
            {
                return this.ou.ADMElement.GetDistrict().ToString();
            }
            return EmptyDistrictLabel;
        }

        private string GetMunicipalityDisplayText()
        {
            if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null && this.addresses[this.activeIndex].ADMElement.GetMunicipality() != null)
            {
                return this.addresses[this.activeIndex].ADMElement.GetMunicipality().ToString();
            }
            else if (this.ou != null && this.ou.ADMElement != null && this.ou.ADMElement.GetMunicipality() != null)
            {
                return this.ou.ADMElement.GetMunicipality().ToString();
            }
            return EmptyMunicipalityLabel;
        }

        /// <summary>
        /// Restores a clone, not the snapshot itself, so a second reject still has an untouched
        /// copy. LoadContact then disposes the lookup, so the next opening rebuilds it.
        /// </summary>
        private void SimpleButtonReject_Click(object sender, EventArgs e)
        {
            if (this.activeIndex >= 0)
            {
                this.addresses[this.activeIndex] = this.originalAddresses[this.activeIndex].Clone() as Contact;
                this.LoadContact();
            }
            this.popupContainerEditGeoHint.CancelPopup();
        }

        /// <summary>
        /// With an empty list it returns early and leaves the popup as it was. The lookup is built
        /// only on the first opening after a load; later openings reuse the cascade and object list
        /// already built. Events stay locked while the fields are filled from the contact.
        /// </summary>
        private void PopupContainerEditShowGeoHint_Popup(object sender, EventArgs e)
        {
            if (this.addresses.Count == 0)
            {
                return;
            }
            if (this.admLookUp != null)
            {
                this.admLookUp.LockEvents();
            }
            else
            {
                if (this.addresses.Count > 0 && this.addresses[this.activeIndex].ADMElement != null)
                {
                    this.LoadADM(this.addresses[this.activeIndex].ADMElement);
                }
                else
                {
                    // With no ADM on the contact, the cascade is anchored on the country whose
                    // code is POL. Its path, municipality text and selectedAdmId are cleared
                    // again, so accept does not store the country as the contact's unit. If no
                    // such country exists, LoadADM gets null and builds nothing.
                    this.LoadADM(Framework.ADMDictionaryFramework.GetCountries().FirstOrDefault(a => ADMCountryCode.POL.Equals(a.CountryCode)));
                    this.textEditMunicipality.Text = EmptyMunicipalityLabel;
                    this.buttonEditPopupAdm.Text = string.Empty;
                    this.selectedAdmId = null;
                    
                }

                if (this.admLookUp != null)
                {
                    this.admLookUp.LockEvents();
                }

            }
            this.textEditPopupDescription.Text = addresses[activeIndex].Description;
            this.buttonEditPopupAdm.Text = this.GetLocationPath(this.addresses[this.activeIndex].ADMElement);
            
            this.textEditPopupPostalCode.Text = addresses[activeIndex].PostalCode;
            // The locality text is written only when the contact's ADM is not itself a locality or
            // street; otherwise the cascade already selected it from the structure.
            if (this.addresses.Count == 0 
                || this.addresses[this.activeIndex].ADMElement == null 
                || (this.addresses[this.activeIndex].ADMElement.AdmLevel != ADMLevel.Street 
                && this.addresses[this.activeIndex].ADMElement.AdmLevel != ADMLevel.SubCity
                && this.addresses[this.activeIndex].ADMElement.AdmLevel != ADMLevel.City))
            {
                this.comboBoxEditPopupLocality.Text = this.addresses[this.activeIndex].FullLocality;
                if (this.admLookUp != null)
                {
                    this.admLookUp.CheckVirtualADM(this.comboBoxEditPopupLocality);
                }
            }
            // Attached on every opening and detached in the Closed handler. The two must stay
            // paired, or the handler is added repeatedly and runs several times per change.
            this.comboBoxEditPopupLocality.SelectedIndexChanged += new System.EventHandler(this.ADMSelectedIndexChanged);
         
            if (this.addresses.Count == 0
                || this.addresses[this.activeIndex].ADMElement == null
                || this.addresses[this.activeIndex].ADMElement.AdmLevel != ADMLevel.Street)
            {
                this.comboBoxEditPopupStreet.Text = this.addresses[this.activeIndex].Street;
                if (this.admLookUp != null)
                {
                    this.admLookUp.CheckVirtualADM(this.comboBoxEditPopupStreet);
                }
            }
            this.comboBoxEditPopupStreet.SelectedIndexChanged += new System.EventHandler(this.ADMSelectedIndexChanged);

            // Łapanie KOG z Contact
            
            this.comboBoxEditPopupObjects.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);

            // A linked ACTIVE object is selected and both numbers are locked. Without a link, the
            // contact's stored object name is written as free text.
            if (this.contact2kog[this.addresses[this.activeIndex].Id] != null)
            {
                foreach (object item in this.comboBoxEditPopupObjects.Properties.Items)
                {
                    if (item is KOGLookUpElement)
                    {
                        KOGLookUpElement kogItem = (KOGLookUpElement)item;
                        if (kogItem.KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.ACTIVE 
                            && kogItem.KOG.Id == this.contact2kog[this.addresses[this.activeIndex].Id].KogId)
                        {
                            this.comboBoxEditPopupObjects.SelectedItem = kogItem;
                            this.textEditPopupApartmentNumber.Enabled = false;
                            this.textEditPopupBuildingNumber.Enabled = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.comboBoxEditPopupObjects.Text = this.addresses[this.activeIndex].KOGObjectName;
            }
            this.textEditPopupBuildingNumber.Text = this.addresses[this.activeIndex].BuildingNumber;
            this.textEditPopupApartmentNumber.Text = this.addresses[this.activeIndex].ApartmentNumber;
            // Closes the combo's own dropdown, which may have opened while its text or selection
            // was set.
            this.comboBoxEditPopupObjects.CancelPopup();
            this.comboBoxEditPopupObjects.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEditPopupObjects_SelectedIndexChanged);
            this.geoButtonEditPopupLat.GeoEditValue = this.addresses[this.activeIndex].Latitude;
            this.geoButtonEditPopupLong.GeoEditValue = this.addresses[this.activeIndex].Longitude;
            if (this.admLookUp != null)
            {
                this.admLookUp.UnlockEvents();
            }
        }

        /// <summary>
        /// Detaches the handlers the Popup handler attached, then raises PopupClosed.
        /// </summary>
        private void PopupContainerEditShowGeoHint_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.comboBoxEditPopupLocality.SelectedIndexChanged -= new System.EventHandler(this.ADMSelectedIndexChanged);
            this.comboBoxEditPopupStreet.SelectedIndexChanged -= new System.EventHandler(this.ADMSelectedIndexChanged);
            if (this.PopupClosed != null)
            {
                this.PopupClosed(this, e);
            }
        }

        /// <summary>
        /// Event broniący przed zmianą GUI przy znacznikach (tzw. wirtualnych ADM poziomu 60, 70).
        /// </summary>
        /// <param name="sender">Kontrolka, która wywołała zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void ADMSelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            if (this.admLookUp != null)
            {
                
                long? selectedAdm = this.admLookUp.LowestSelectedADMId;
                if (selectedAdm.HasValue)
                {
                    //Aktualizacja lokalizacji
                    ADM selectedADM = Framework.ADMDictionaryFramework.GetADM(selectedAdm.Value);                    
                    //ładowanie danych KOG ze zmienionego ADM
                    this.LoadKOG(selectedADM);
                    this.buttonEditPopupAdm.Text = this.GetLocationPath(selectedADM);
                }
                else
                {
                    bool enable = this.comboBoxEditPopupObjects.SelectedItem is KOGLookUpElement 
                        && ((KOGLookUpElement)this.comboBoxEditPopupObjects.SelectedItem).KOG.State == AbstractPersistentEntityWithLifeTime.EntityState.ACTIVE;
                    this.comboBoxEditPopupObjects.Properties.Items.Clear();
                    if (enable)
                    {
                        this.comboBoxEditPopupObjects.SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Button 0 steps back and button 1 forward, clamped to the list. Example with 3 addresses
        /// at index 1: forward goes to 2, disables forward and enables back. The reload then
        /// discards popup inputs that were not accepted.
        /// </summary>
        private void ButtonEditNavigation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0:
                    if (this.activeIndex > 0)
                    {
                        this.activeIndex--;
                    }
                    e.Button.Enabled = this.activeIndex > 0;
                    this.buttonEditNavigation.Properties.Buttons[1].Enabled = this.activeIndex < this.addresses.Count - 1;
                    break;
                case 1:
                    if (this.activeIndex < this.addresses.Count - 1)
                    {
                        this.activeIndex++;
                    }
                    e.Button.Enabled = this.activeIndex < this.addresses.Count - 1;
                    this.buttonEditNavigation.Properties.Buttons[0].Enabled = this.activeIndex > 0;
                    break;
            }
            this.LoadContact();
        }

        /// <summary>
        /// Obsłużenie przypadku gdy ręcznie wstawiona ulica na iluś pierwszych pozycjach pasuje do istniejącej na liście.
        /// </summary>
        /// <param name="sender">Kontrolka, która wywołała zdarzenie.</param>
        /// <param name="e">Parametry zdarzenia.</param>
        private void ComboBoxEditPopupObjects_TextChanged(object sender, EventArgs e)
        {
            bool enabled = this.comboBoxEditPopupObjects.SelectedItem is KOGLookUpElement;
            if (!enabled && string.IsNullOrEmpty(this.comboBoxEditPopupObjects.Text))
            {
                this.textEditPopupBuildingNumber.Text = string.Empty;
                this.textEditPopupApartmentNumber.Text = string.Empty;
            }
            this.textEditPopupBuildingNumber.Enabled = !enabled;
            this.textEditPopupApartmentNumber.Enabled = !enabled && !string.IsNullOrEmpty(this.textEditPopupBuildingNumber.Text.Trim());
        }

        /// <summary>
        /// Returns the first contact marked as main, or null when none is.
        /// </summary>
        private Contact GetMainAddress()
        {
            foreach (Contact item in this.addresses)
            {
                if (item.MainContact)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Swaps the address data of the active and main contacts through a clone of the main one.
        /// MainContact and Id are not copied, so the main flag stays on the same object while the
        /// data moves. Links are swapped with RebindContact2KOG so each link's ContactId matches
        /// its new key. The view then jumps to index 0. originalAddresses is not updated.
        /// </summary>
        private void ButtonEditMakeDefault_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (XtraMessageBox.Show("Czy chcesz ustawić wybrany kontakt jako główny?", "Zmiana konktaktu głównego",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Contact main = this.GetMainAddress();
                if (main == null)
                {
                    // With no main contact the user's Yes has no effect.
                    return;
                }
                Contact tmp = (Contact)main.Clone();
                this.CopyAddress(this.addresses[this.activeIndex], main);
                this.CopyAddress(tmp, this.addresses[this.activeIndex]);
                Contact2KOG mainKog = this.contact2kog[main.Id];
                this.contact2kog[main.Id] = this.RebindContact2KOG(this.contact2kog[this.addresses[this.activeIndex].Id], main.Id);
                this.contact2kog[this.addresses[this.activeIndex].Id] = this.RebindContact2KOG(mainKog, this.addresses[this.activeIndex].Id);
                tmp = null;
                this.activeIndex = 0;
                this.buttonEditNavigation.Properties.Buttons[0].Enabled = false;
                this.buttonEditNavigation.Properties.Buttons[1].Enabled = true;
                this.LoadContact();
            }
        }

        /// <summary>
        /// Copies the address fields but not Id or MainContact. A link on the source is recreated
        /// with the target's Id. When the source has no link, the target's existing Contact2KOG is
        /// left unchanged.
        /// </summary>
        private void CopyAddress(Contact source, Contact target)
        {
            target.ContactValue = source.ContactValue;
            target.CountryDialCodeId = source.CountryDialCodeId;
            target.Description = source.Description;
            target.ExtraValue = source.ExtraValue;
            target.AdmElementId = source.AdmElementId;
            target.ApartmentNumber = source.ApartmentNumber;
            target.BuildingNumber = source.BuildingNumber;
            target.Delegature = source.Delegature;
            target.Locality = source.Locality;
            target.Subcity = source.Subcity;
            target.KOGObjectName = source.KOGObjectName;
            target.Latitude = source.Latitude;
            target.Longitude = source.Longitude;
            target.PostalCode = source.PostalCode;
            target.Street = source.Street;
            target.TypeId = source.TypeId;

            // Rejestracja podtypu kontaktu
            if (!this.registeredSubType.HasValue)
            {
                target.SubTypeId = source.SubTypeId;
            }
            else
            {
                target.SubTypeId = (long)this.registeredSubType.Value;
            }

            if (source.TypeId == (long)Model.Entities.Contacts.ContactType.Address && source.Contact2KOG != null)
            {
                Contact2KOG contact2KOG = new Contact2KOG();
                contact2KOG.ContactId = target.Id;
                contact2KOG.KogId = source.Contact2KOG.KogId;
                contact2KOG.KogLinkDictId = source.Contact2KOG.KogLinkDictId;
                target.Contact2KOG = contact2KOG;
            }
        }

        /// <summary>
        /// Null stays null; otherwise it returns a new link with the same object and link kind,
        /// pointed at contactId, so the two swapped contacts never share one instance.
        /// </summary>
        private Contact2KOG RebindContact2KOG(Contact2KOG link, long contactId)
        {
            if (link == null)
            {
                return null;
            }
            Contact2KOG copy = new Contact2KOG();
            copy.ContactId = contactId;
            copy.KogId = link.KogId;
            copy.KogLinkDictId = link.KogLinkDictId;
            return copy;
        }

        /// <summary>
        /// A building number made only of spaces counts as empty after Trim and keeps the apartment
        /// field disabled.
        /// </summary>
        private void TextEditPopupBuildingNumber_TextChanged(object sender, EventArgs e)
        {
            this.textEditPopupApartmentNumber.Enabled = !string.IsNullOrEmpty(this.textEditPopupBuildingNumber.Text.Trim());
        }

        /// <summary>
        /// Only the popup editors change; the main coordinate display and the contact update when
        /// accept runs. A null result from Paste leaves both editors unchanged.
        /// </summary>
        private void SimpleButtonPopupPasteGeo_Click(object sender, System.EventArgs e)
        {
            Dictionary<Coordinate, double> coordinates = GeoCoordinates.Paste();
            if (coordinates != null)
            {
                this.geoButtonEditPopupLat.GeoEditValue = coordinates[Coordinate.Latitude];
                this.geoButtonEditPopupLong.GeoEditValue = coordinates[Coordinate.Longitude];
            }
        }

        /// <summary>
        /// Replaces the whole list, which is also the caller's list, with one copy of the unit's
        /// first correspondence address, then reinitializes with index 0 and ADM editing on. The
        /// popup is cancelled first because Initialize disposes the lookup. If the unit has no such
        /// contact, both lists stay empty and the display is not reloaded.
        /// </summary>
        private void SimpleButtonFromOU_Click(object sender, EventArgs e)
        {
            if (this.ou != null && this.ou.Address != null)
            {
                this.addresses.Clear();
                this.originalAddresses.Clear();
                List<Contact> list = this.ou.Address.ContactObject.FindContact(Model.Entities.Contacts.ContactType.Address, Model.Entities.Contacts.ContactSubType.Correspondence);

                if (list.Count > 0)
                {
                    this.popupContainerEditGeoHint.CancelPopup();
                    // A new Contact receives the data, so the unit's own contact object is not
                    // added to the list or edited later.
                    Contact c = new Contact();
                    this.CopyAddress(list[0], c);
                    this.addresses.Add(c);
                    this.originalAddresses.Add(c.Clone() as Contact);
                    this.Initialize(this.addresses, false, true);
                }
            }
        }

        /// <summary>
        /// Hooked to the group, panels, labels and read-only fields, so a left double-click
        /// anywhere on the display opens the popup when it is enabled and not already open.
        /// </summary>
        private void GeoHint_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.EnablePopup && e.Button == MouseButtons.Left && !this.popupContainerEditGeoHint.IsPopupOpen)
            {
                this.popupContainerEditGeoHint.ShowPopup();
            }
        }

        /// <summary>
        /// Editor-level DoubleClick carries no button information, so any button opens the popup
        /// here.
        /// </summary>
        private void TextEdit_DoubleClick(object sender, EventArgs e)
        {
            if (this.EnablePopup && !this.popupContainerEditGeoHint.IsPopupOpen)
            {
                this.popupContainerEditGeoHint.ShowPopup();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container when called from Dispose and then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
