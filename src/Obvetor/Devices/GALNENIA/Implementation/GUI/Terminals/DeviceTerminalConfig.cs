/*
 * Provides the device edit panel: LoadDevice copies an IDevice into the editors, registers
 * validation rules and fills the organisational-unit tree and the tree of people and vehicles that
 * can be linked. The host then calls ValidateDevice, reads the trimmed values back through the
 * IDeviceTerminalConfig properties, and calls UpdateDeviceClient to write the chosen client link
 * into the device. The fields device, otherDevices and service are set only in LoadDevice, so it
 * must run before any property, handler or the QR button is used. Picking an organisational unit
 * in its popup rebuilds the linked-entity tree for that unit. The QR button encrypts a
 * configuration text with AES and shows it as Base64.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;

using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.ObraTix.Services.Facade.Devices;
using Obvetor.ObraTix.DictionaryFrameworks;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Extensions;
using Obvetor.Devices;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraEditors;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    public partial class DeviceTerminalConfig : DevExpress.XtraEditors.XtraUserControl, IDeviceTerminalConfig
    {
        #region Pola prywatne
        /// <summary>
        /// Serwis z interfejsem do obsługi urządzeń
        /// </summary>
        private IDevicesService service;
        /// <summary>
        /// Urządzenie
        /// </summary>
        private IDevice device;
        /// <summary>
        /// Pozostałe urządzenia
        /// </summary>
        private List<IDevice> otherDevices;
        /// <summary>
        /// Klasa proxy do zarządzania polem wyboru jednostki organizacyjnej
        /// </summary>
        private class OuProxy
        {
            /// <summary>
            /// Tworzy instancję OuProxy
            /// </summary>
            public OuProxy(OrganizationUnit ou)
            {
                // Wraps the unit so the popup editor can hold it as its EditValue and show a
                // readable text.
                this.OU = ou;
            }

            /// <summary>
            /// Jednostka organizacyjna
            /// </summary>
            public OrganizationUnit OU { get; private set; }

            /// <summary>
            /// The popup editor displays this text, so OU must be non-null whenever a proxy is
            /// shown.
            /// </summary>
            public override string ToString()
            {
                return this.OU.Name;
            }
        }
        #endregion

        #region TreeListOperations
        /// <summary>
        /// Operacja typu TreeListOperation wykorzystywana do wyszukiwania node'a (DevExpress) na podstawie pola Tag obiektu
        /// </summary>
        private class TreeListOperationFindNodeByTag : TreeListOperation
        {
            /// <summary>
            /// Holds the first node that matched, or null until one is found.
            /// </summary>
            private TreeListNode node;
            private object tag;
            public TreeListOperationFindNodeByTag(object tag)
            {
                this.tag = tag;
                this.node = null;
            }

            public TreeListNode Node
            {
                get { return this.node; }
            }

            public override void Execute(TreeListNode node)
            {
                // Two null tags match each other; otherwise the tag type's Equals decides, so
                // OrganizationUnit and LinkedEntity equality controls which node is found.
                if ((node.Tag == null && this.tag == null) ||
                    (node.Tag != null && node.Tag.Equals(this.tag)))
                {
                    this.node = node;
                }
            }

            public override bool CanContinueIteration(TreeListNode node)
            {
                // Returning false after the first match stops the NodesIterator, so the first
                // matching node in iteration order wins and later duplicates are ignored.
                return (this.node == null);
            }
        }
        #endregion

        #region Konstruktor klasy
        /// <summary>
        /// Konstruktor, tworzy instancję klasy
        /// </summary>
        public DeviceTerminalConfig()
        {
            // Only builds the controls; the editors stay unfilled and this.device stays null until
            // LoadDevice is called.
            this.InitializeComponent();
        }
        #endregion

        #region IDeviceTerminalConfig Members
        /// <summary>
        /// Nazwa urządzenia
        /// </summary>
        public string DeviceName
        {
            // Trimmed, so a name of only spaces comes back empty.
            get { return this.textEditName.Text.Trim(); }
        }

        /// <summary>
        /// Zewnętrzny identyfikator urządzenia
        /// </summary>
        public string DeviceExtId
        {
            // Trimmed the same way. The QR button reads the untrimmed text instead.
            get { return this.textEditExtId.Text.Trim(); }
        }

        /// <summary>
        /// Informacja czy urządzenie jest włączone
        /// </summary>
        public bool IsEnabled
        {
            get { return this.checkEditEnabled.Checked; }
        }

        /// <summary>
        /// Urządzenie nadrzędne - tylko do odczytu, nie można przypiąć innego nadrzędnego urządzenia
        /// </summary>
        public IDevice ParentDevice
        {
            // Comes from the loaded device, not from an editor, because the panel offers no way to
            // change the parent.
            get { return this.device.ParentDevice; }
        }

        /// <summary>
        /// Informacje tekstowe o urządzeniu
        /// </summary>
        public string DeviceInfo
        {
            get { return this.memoEditInfo.Text.Trim(); }
        }

        /// <summary>
        /// Pobiera informacje o urządzeniu
        /// </summary>
        public DeviceInfoData InfoData
        {
            // Returns a new object built from the device's brand, model and version, with
            // string.Empty as the fourth argument. Null when the device has no InfoData.
            get { return this.device.InfoData == null ? null : new DeviceInfoData(this.device.InfoData.Brand, this.device.InfoData.Model, this.device.InfoData.Version, string.Empty); }
        }

        /// <summary>
        /// Klient
        /// </summary>
        public AVLUClient Client
        {
            get
            {
                // For any other device type this stays null even if the combo holds a value;
                // LoadDevice disables the combo for those devices.
                if (this.device is AbstractAVLUDevice)
                    return this.comboBoxClient.EditValue as AVLUClient;
                return null;
            }
        }

        /// <summary>
        /// Powiązanie urządzenia z wybranym klientem i poziomem uprawnień
        /// </summary>
        public AVLUClientDevice DeviceClient
        {
            get
            {
                // Needs an AVLU device, a chosen access level and a chosen client; if any is
                // missing the result is null.
                if (this.device is AbstractAVLUDevice && this.comboBoxACL.EditValue != null)
                {
                    if (this.Client != null)
                    {
                        // A new object is built on every read, and the combo's EnumTunnelObject is
                        // unwrapped to its enum value. The object gets only ClientId and
                        // ClientDevAcl; Client is not set.
                        return new AVLUClientDevice()
                        {
                            ClientId = this.Client.Id,
                            ClientDevAcl = ((EnumTunnelObject<AVLUClientACLLevels>)this.comboBoxACL.EditValue).Enumeration
                        };
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Powiązany obiekt (użytkownik, pojazd)
        /// </summary>
        public LinkedEntity LinkedTo
        {
            get { return this.popupContainerLinked.EditValue as LinkedEntity; }
        }

        /// <summary>
        /// Określa czy możliwe jest generowanie kodu qr dla urządzenia
        /// </summary>
        public bool QRCodeEnabled
        {
            // The button's visibility doubles as the flag; the designer starts it hidden.
            get { return this.simpleButtonGenerateQR.Visible; }
            set { this.simpleButtonGenerateQR.Visible = value; }
        }

        /// <summary>
        /// Ładuje dane do edycji
        /// </summary>
        /// <param name="device">Urządzenie</param>
        /// <param name="otherDevices">Pozostałe urządzenia</param>
        public void LoadDevice(IDevice device, List<IDevice> otherDevices)
        {
            // Columns and organisational units must be loaded before the SelectNode calls below
            // can find any node.
            this.ouTreeList.InitializeColumns();

            // The organisational-unit tree starts at the logged-in user's unit.
            this.ouTreeList.LoadOU(LoggedUser.OU);

            this.device = device;
            this.otherDevices = otherDevices;

            // dxValidation runs in Manual mode, so rules registered here are only checked when
            // ValidateDevice calls Validate.
            DevDataNotBlankValidationRule notBlankValidator = new DevDataNotBlankValidationRule();
            notBlankValidator.ErrorText = "Nazwa urządzenia nie może być pusta";
            this.dxValidation.SetValidationRule(this.textEditName, notBlankValidator);
            // The uniqueness rule receives both the device and the other devices so it can compare
            // external identifiers across them.
            DevUniqueExtIdValidationRule uniqueExtIdValidator = new DevUniqueExtIdValidationRule(device, otherDevices);
            this.dxValidation.SetValidationRule(this.textEditExtId, uniqueExtIdValidator);

            this.service = DictionaryFramework.ServicesFactory.GetDevicesService();

            // Detached so that setting the unit at 847 does not run LoadLinkedTree again. That
            // call would rebuild the tree and clear the linked value set at 840.
            this.popupContainerOu.EditValueChanged -= new EventHandler(this.PopupContainerOu_EditValueChanged);

            OrganizationUnit ou = LoggedUser.OU;
            // Only the first capability's linked entity is used. Its ExtraId, when present,
            // selects the unit; otherwise the logged-in user's unit is kept.
            if (this.device.CapabilityList.Count > 0 && this.device.CapabilityList[0].LinkedEntity != null)
            {
                if (this.device.CapabilityList[0].LinkedEntity.ExtraId != null)
                {
                    ou = DictionaryFramework.OUDictionaryFramework.GetOUById(this.device.CapabilityList[0].LinkedEntity.ExtraId.Value);
                    this.SelectNode(this.ouTreeList, ou);
                }
                else { this.SelectNode(this.ouTreeList, LoggedUser.OU); }
                
                // The current entity is passed in so it is still added to the tree when the list
                // from the service leaves it out.
                this.LoadLinkedTree(LoggedUser.OU, this.device.CapabilityList[0].LinkedEntity);

                // Selecting and setting the value must come after LoadLinkedTree, because that
                // method clears both the tree and the editor value.
                this.SelectNode(this.treeListLinked, this.device.CapabilityList[0].LinkedEntity);
                this.popupContainerLinked.EditValue = this.device.CapabilityList[0].LinkedEntity;
            }
            else
            {
                this.LoadLinkedTree(LoggedUser.OU, null);
                this.SelectNode(this.ouTreeList, LoggedUser.OU);
            }
            // Shows either the unit taken from ExtraId or the logged-in user's unit.
            this.popupContainerOu.EditValue = new OuProxy(ou);
            
            this.popupContainerOu.EditValueChanged += new EventHandler(this.PopupContainerOu_EditValueChanged);

            // Anonymous clients and clients with IsDenyOfService set are left out. The list is
            // fetched for every device type but used only for AVLU devices.
            List<AVLUClient> clients = this.service.GetClients().Where<AVLUClient>(c => (!c.IsAnonymous) && (!c.IsDenyOfService)).ToList<AVLUClient>();
            if (this.device is AbstractAVLUDevice)
            {
                this.comboBoxClient.Properties.Items.AddRange(clients);                
                // The access-level items are EnumTunnelObject wrappers built from the
                // AVLUClientACLLevels enum.
                this.comboBoxACL.Properties.Items.AddRange(EnumTunnelObject<AVLUClientACLLevels>.GetListByEnum());
            }
            else
            {
                // For devices that are not AVLU, both combos stay empty and disabled, and Client
                // and DeviceClient return null.
                this.comboBoxACL.Enabled = false;
                this.comboBoxClient.Enabled = false;
            }

            if (this.device.ParentDevice == null)
            {
                // The text "brak" is shown when the device has no parent.
                this.labelControlParentName.Text = "brak";
            }
            else
            {
                string text = this.device.ParentDevice.Name;
                if (this.device.ParentDevice.InfoData != null)
                    text += String.Format(" ({0} {1} wersja {2})", this.device.ParentDevice.InfoData.Brand, this.device.ParentDevice.InfoData.Model, this.device.ParentDevice.InfoData.Version);
                this.labelControlParentName.Text = text;
            }
            
            this.textEditName.Text = this.device.Name;
            this.checkEditEnabled.Checked = this.device.IsEnabled;
            this.memoEditInfo.Text = this.device.Info;
            this.textEditExtId.Text = this.device.ExtId;

            if (this.device.InfoData == null)
            {
                // Clears the designer's placeholder texts when there is no info data.
                this.labelControlBrandValue.Text = string.Empty;
                this.labelControlModelValue.Text = string.Empty;
                this.labelControlVersionValue.Text = string.Empty;
            }
            else
            {
                this.labelControlBrandValue.Text = this.device.InfoData.Brand;
                this.labelControlModelValue.Text = this.device.InfoData.Model;
                this.labelControlVersionValue.Text = this.device.InfoData.Version;
            }

            if (this.device is AbstractAVLUDevice && (this.device as AbstractAVLUDevice).Device2Client != null)
            {
                // Restores the saved client and wraps the stored access level in EnumTunnelObject
                // so it matches the type of the combo items.
                this.comboBoxClient.EditValue = (this.device as AbstractAVLUDevice).Device2Client.Client;
                if ((this.device as AbstractAVLUDevice).Device2Client != null)
                {
                    this.comboBoxACL.EditValue = new EnumTunnelObject<AVLUClientACLLevels>((this.device as AbstractAVLUDevice).Device2Client.ClientDevAcl);
                }
            }
        }

        /// <summary>
        /// Sprawdza poprawność wpisanych danych, zwraca true jeżeli dane są prawidłowe
        /// </summary>
        /// <returns>true jeżeli dane są prawidłowe</returns>
        public bool ValidateDevice()
        {
            // The access level is required only when a client is chosen. The rule is replaced on
            // each call, and set to null otherwise so that an empty level passes.
            if (this.Client != null)
            {
                DevDataNotBlankValidationRule notBlankValidator = new DevDataNotBlankValidationRule();
                notBlankValidator.ErrorText = "Nie wybrano poziomu uprawnień dla klienta";
                this.dxValidation.SetValidationRule(this.comboBoxACL, notBlankValidator);
            }
            else
            {
                this.dxValidation.SetValidationRule(this.comboBoxACL, null);
            }            

            // Checks every rule currently registered: the name, the external identifier, and the
            // access level when it applies. Returns false if any of them fails.
            return this.dxValidation.Validate(); 
        }

        /// <summary>
        /// Ustawia klienta dla urządzenia
        /// </summary>
        public void UpdateDeviceClient()
        {
            // Nothing changes when no client is chosen, so an existing Device2Client stays as it
            // was. Call ValidateDevice first, which ensures an access level whenever a client is
            // set.
            if (this.device is AbstractAVLUDevice && this.Client != null)
            {
                var avlu = (AbstractAVLUDevice)this.device;

                // A missing link is replaced by a new object. An existing link keeps its identity
                // and only gets new field values.
                if (avlu.Device2Client == null)
                    avlu.Device2Client = DeviceClient;
                else
                {
                    avlu.Device2Client.ClientId = DeviceClient.ClientId;
                    avlu.Device2Client.Client = DeviceClient.Client;
                    avlu.Device2Client.ClientDevAcl = DeviceClient.ClientDevAcl;
                }
                
            }
        }
        #endregion

        #region Obsługa zdarzeń
        private void PopupContainerOu_EditValueChanged(object sender, EventArgs e)
        {
            // Runs after the user picks a unit. The current linked entity is passed so it stays in
            // the tree, but LoadLinkedTree resets the editor to null, so the user has to pick the
            // link again.
            OuProxy proxy = this.popupContainerOu.EditValue as OuProxy;
            this.LoadLinkedTree(proxy.OU, this.popupContainerLinked.EditValue as LinkedEntity);
        }

        private void SimpleButtonCancelOu_Click(object sender, EventArgs e)
        {
            // Closes the popup without changing the chosen unit.
            this.popupContainerOu.CancelPopup();
        }

        private void SimpleButtonChooseOu_Click(object sender, EventArgs e)
        {
            if (this.ouTreeList.FocusedNode != null)
            {
                // The cast requires the focused node's Tag to be an OrganizationUnit. Setting
                // EditValue fires EditValueChanged, which reloads the linked-entity tree.
                this.popupContainerOu.EditValue = new OuProxy((OrganizationUnit)this.ouTreeList.FocusedNode.Tag);
                this.popupContainerOu.ClosePopup();
            }
        }        

        private void SimpleButtonCancelLinked_Click(object sender, EventArgs e)
        {
            this.popupContainerLinked.CancelPopup();
        }

        private void SimpleButtonChooseLinked_Click(object sender, EventArgs e)
        {
            if (this.treeListLinked.FocusedNode != null)
            {
                // Group header nodes carry no Tag, so choosing "Pojazdy" or "Osoby" sets the value
                // to null through the as-cast.
                this.popupContainerLinked.EditValue = this.treeListLinked.FocusedNode.Tag as LinkedEntity;
                this.popupContainerLinked.ClosePopup();
            }
        }

        /// <summary>
        /// Ustawia listę osób i pojazdów dot jednostki
        /// </summary>
        private void LoadLinkedTree(OrganizationUnit ou, LinkedEntity selectedEntity)
        {
            // The tree and the chosen value are always reset. A null unit leaves the tree empty.
            this.treeListLinked.ClearNodes();
            this.popupContainerLinked.EditValue = null;

            if (ou != null)
            {
                TreeListNode node;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Two service queries, one for vehicles and one for persons, both keyed by the
                // unit's Id.
                IEnumerable<LinkedEntity> vehicles = this.service.GetEntitiesToLink(LinkedEntityKind.SisVehicle, ou.Id);
                IEnumerable<LinkedEntity> users = this.service.GetEntitiesToLink(LinkedEntityKind.SisPerson, ou.Id);

                if (this.otherDevices != null && this.otherDevices.Count > 0)
                {
                    // Removes entities that another device already links, matched by Id. For
                    // example, if another device has a capability linked to Id 7, entity 7 is left
                    // out. The Where is deferred, so this filter runs again on each Count, foreach
                    // and Contains below.
                    vehicles = vehicles.Where<LinkedEntity>(v => this.otherDevices.SelectMany<IDevice, IDeviceCapability>(d => d.CapabilityList).Any<IDeviceCapability>(c => c.LinkedEntity != null && c.LinkedEntity.Id == v.Id) == false);
                    users = users.Where<LinkedEntity>(p => this.otherDevices.SelectMany<IDevice, IDeviceCapability>(d => d.CapabilityList).Any<IDeviceCapability>(c => c.LinkedEntity != null && c.LinkedEntity.Id == p.Id) == false);
                }

                // The header node is created only when at least one vehicle remains. With no
                // vehicles, a selected vehicle is not added either.
                if (vehicles.Count<LinkedEntity>() > 0)
                {
                    node = this.treeListLinked.AppendNode(new object[] { "Pojazdy" }, null);
                    foreach (LinkedEntity v in vehicles)
                    {
                        // The row fills the Nazwa and Kryptonim columns, and the entity is stored
                        // as the Tag that FindNodeByTag and the choose button read.
                        this.treeListLinked.AppendNode(new object[] { v.Name, v.ExtraData }, node, v);
                    }
                    // Adds the current entity when the filter or another unit left it out, so the
                    // existing link can still be selected. Contains relies on LinkedEntity
                    // equality.
                    if (selectedEntity != null && selectedEntity.Kind == LinkedEntityKind.SisVehicle && !vehicles.Contains(selectedEntity))
                    {
                        this.treeListLinked.AppendNode(new object[] { selectedEntity.Name, selectedEntity.ExtraData }, node, selectedEntity);
                    }
                    // Marks the header node as a parent and expands it so its entries are visible
                    // at once.
                    node.HasChildren = true;
                    node.Expanded = true;
                }

                if (users.Count<LinkedEntity>() > 0)
                {
                    node = this.treeListLinked.AppendNode(new object[] { "Osoby" }, null);
                    foreach (LinkedEntity p in users)
                    {
                        this.treeListLinked.AppendNode(new object[] { p.Name, p.ExtraData }, node, p);
                    }
                    // Same rule as for vehicles, applied to persons.
                    if (selectedEntity != null && selectedEntity.Kind == LinkedEntityKind.SisPerson && !users.Contains(selectedEntity))
                    {
                        this.treeListLinked.AppendNode(new object[] { selectedEntity.Name, selectedEntity.ExtraData }, node, selectedEntity);
                    }
                    node.HasChildren = true;
                    node.Expanded = true;
                }
                // Restores the cursor after the service calls.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        private void PopupContainerOu_Popup(object sender, EventArgs e)
        {
            // Moves the tree focus to the current unit each time the popup opens. EditValue is an
            // OuProxy from LoadDevice onward.
            this.SelectNode(this.ouTreeList, (this.popupContainerOu.EditValue as OuProxy).OU);
        }

        private void PopupContainerLinked_Popup(object sender, EventArgs e)
        {
            // A null value makes SelectNode only clear the selection.
            this.SelectNode(this.treeListLinked, this.popupContainerLinked.EditValue as LinkedEntity);
        }      

        #region Operacje na drzewkach
        /// <summary>
        /// Wyszukuje i zwraca node w drzewie o podanym Tagu - lub null jeżeli nie znaleziono
        /// </summary>
        /// <param name="treeList">Drzewo w którym szukamy Node'a</param>
        /// <param name="tag">Tag Node'a</param>
        /// <returns></returns>
        private TreeListNode FindNodeByTag(TreeList treeList, object tag)
        {
            TreeListOperationFindNodeByTag operation = new TreeListOperationFindNodeByTag(tag);
            // NodesIterator visits nested nodes as well as root nodes.
            treeList.NodesIterator.DoOperation(operation);
            // Null when no node matched.
            return operation.Node;
        }

        /// <summary>
        /// Wybiera wezeł o podanym tagu
        /// </summary>
        /// <param name="treeList">Drzewo</param>
        /// <param name="tag">Tag wezła do wybrania</param>
        /// <returns>True jeżeli udało się wybrać wskazany węzeł (znaleziono)</returns>
        private bool SelectNode(TreeList treeList, object tag)
        {
            TreeListNode node = null;
            // The selection is cleared even when nothing is found. In that case the focused node
            // stays where it was.
            treeList.Selection.Clear();
            if (tag != null)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                node = this.FindNodeByTag(treeList, tag);
                if (node != null)
                {
                    treeList.FocusedNode = node;                    
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // True only when a node with the given tag was found and focused. A null tag always
            // gives false.
            return (node != null);
        }
        #endregion
        
        /// <summary>
        /// Generuje kod QR w oknie dialogowym w celu zaprogramowania urządzenia
        /// </summary>
        private void SimpleButtonGenerateQR_Click(object sender, EventArgs e)
        {
            // Tests the raw text, not DeviceExtId, so an identifier of only spaces passes this
            // check.
            if(Client != null && !string.IsNullOrEmpty(textEditExtId.Text))
            {                
                // Reads the system parameter, with an empty string as the default when it is
                // missing.
                var devConfigGALNENIA = SystemParameters.GetParameterOrDefault<string>(SystemParameterKind.avluExternalAddress, String.Empty);
                string sysParamConfigGALNENIA = devConfigGALNENIA.Value;
                // The plain text has five lines joined by Environment.NewLine: external
                // identifier, client login, client key, unit number and the parameter value. It is
                // encoded as UTF-8 without a byte order mark.
                var clearBytes = new UTF8Encoding(false).GetBytes(textEditExtId.Text + Environment.NewLine +
                    Client.Login + Environment.NewLine + Client.Key + Environment.NewLine +
                    LoggedUser.OU.Number + Environment.NewLine + sysParamConfigGALNENIA);
                var hashProvider = new SHA256Managed();
                // The key is the 32-byte SHA-256 hash of the identifier text, which matches
                // KeySize 256. A reader that knows the identifier can derive the same key.
                byte[] key = hashProvider.ComputeHash(new UTF8Encoding(false).GetBytes(textEditExtId.Text));
                // AES in CFB mode with zero padding. The IV string must encode to exactly 16 bytes
                // to match the 128-bit block.
                var cryptoProvider = new AesCryptoServiceProvider
                {
                    BlockSize = 128,
                    KeySize = 256,
                    IV = new UTF8Encoding(false).GetBytes(@"IV_PLACEHOLDER__"),
                    Key = key,
                    Mode = CipherMode.CFB,
                    Padding = PaddingMode.Zeros
                };
                var encryptTransform = (cryptoProvider.CreateEncryptor());
                // Encrypts the whole buffer in one call.
                var cipherBytes = encryptTransform.TransformFinalBlock(
                    clearBytes, 0, clearBytes.Length);
                // The QR form receives the Base64 text together with the identifier.
                string base64CipherBytes = Convert.ToBase64String(cipherBytes);
                QRCodeForm QRForm = new QRCodeForm();
                QRForm.ShowQR(base64CipherBytes, textEditExtId.Text);
                QRForm.ShowDialog();
            }
            else 
            {
                // Shown when no client is chosen or the identifier is empty.
                XtraMessageBox.Show("Kod QR można wygenerować dopiero po wybraniu klienta i wpisaniu identyfikatora!", 
                    "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
