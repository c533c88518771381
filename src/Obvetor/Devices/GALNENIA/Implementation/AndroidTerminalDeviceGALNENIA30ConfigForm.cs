/*
 * Edits one Android terminal device in a tabbed dialog. On load, the main tab is filled from the
 * device, and the device's capability list is filled or topped up from its templates. One tab is
 * then added per capability, except that all IO port capabilities share a single tab. Saving
 * validates every tab, colors failing tab headers red, and closes with OK only when all of them
 * pass. UpdateDevice writes the edited values back onto the device and reads the controls built in
 * OnLoad, so it belongs after the dialog has been shown.
 */
using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    using EventArgs = System.EventArgs;
    public class AndroidTerminalDeviceGALNENIA30ConfigForm : Form
    {
        private AndroidTerminalDeviceGALNENIA30Impl device;

        /// <summary>
        /// Holds the non-IO capability controls in the order their tabs were added; ValidateDevice
        /// and UpdateDevice walk this list, while IO controls are reached through ioConfig instead.
        /// </summary>
        private List<ICapabilityConfig> capabilities;

        /// <summary>
        /// Stays null until AddIOPort sees the first IO capability, which creates this shared tab.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage ioPortsPage;

        /// <summary>
        /// One control collects every IOPortCapabilityConfig; it is validated and updated as a
        /// whole.
        /// </summary>
        private IOPortsConfig ioConfig;

        private List<Obvetor.Devices.Facade.IDevice> otherDevices;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;

        private DevExpress.XtraTab.XtraTabPage xtraTabPageMain;

        private Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals.DeviceTerminalConfig deviceCfg;

        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// Only the designer layout is built here; the device is not read until OnLoad.
        /// </summary>
        public AndroidTerminalDeviceGALNENIA30ConfigForm(AndroidTerminalDeviceGALNENIA30Impl device, List<IDevice> otherDevices)
        {
            InitializeComponent();
            this.device = device;
            this.capabilities = new List<ICapabilityConfig>();
            this.otherDevices = otherDevices;
        }

        #region Properties

        protected IDeviceTerminalConfig DevConfig
        {
            get { return this.deviceCfg; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// IsConfigured is always set to true and Priority is fixed at 1, whatever was edited. Each
        /// capability gets LinkedEntity after its own UpdateCapability, so the main tab's LinkedTo
        /// is the value left on it; the IO ports receive the same link through UpdatePorts.
        /// </summary>
        public void UpdateDevice()
        {
            device.Info = DevConfig.DeviceInfo;
            device.InfoData = DevConfig.InfoData;
            device.IsConfigured = true;
            device.IsEnabled = DevConfig.IsEnabled;
            device.Name = DevConfig.DeviceName;
            device.Priority = 1;
            device.ExtId = DevConfig.DeviceExtId;

            DevConfig.UpdateDeviceClient();
            foreach (var cap in capabilities)
            {
                cap.UpdateCapability();
                cap.DeviceCapability.LinkedEntity = DevConfig.LinkedTo;
            }
            ioConfig.UpdatePorts(DevConfig.LinkedTo);
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// The main tab is loaded first; capability tabs are then appended after it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.InitDeviceConfig();
            this.InitCapabilitiesConfig();
        }

        #endregion

        #region Private Methods

        private void InitDeviceConfig()
        {
            DevConfig.LoadDevice(device, otherDevices);
        }

        private void InitCapabilitiesConfig()
        {

            #region initialize device capabilities

            // A new device with no capabilities gets clones of every non-IO template rather than
            // the template objects themselves.
            if (device.CapabilityList.Count == 0 && !device.Id.HasValue)
            {
                //if this is new one simply copy capabilities template to instance
                foreach (var capabilityTemplate in device.CapabilityTemplateList.Where(ct => ct.Kind != Devices.Enums.DeviceCapabilityKind.IOPort))
                    device.CapabilityList.Add((IDeviceCapability)capabilityTemplate.Clone());
            }

            else if (device.Id.HasValue && device.CapabilityList.Count != device.CapabilityTemplateList.Count)
            {
                // if there are added some capabilities in dcc config, 
                // we have to add it to device capability list
                foreach (var capabilityTemplate in device.CapabilityTemplateList.Where(ct =>
                    ct.Kind != Devices.Enums.DeviceCapabilityKind.IOPort &&
                    !device.CapabilityList.Any(c => c.Kind == ct.Kind)))
                    device.CapabilityList.Add((IDeviceCapability)capabilityTemplate.Clone());
            }
            #endregion

            #region check if IO capability has been added
            // When the device has no IO capability but a template offers one, an unloaded
            // IOPortCapabilityConfig is added so that the IO tab still appears.
            if (device.CapabilityList.Count(d => d.Kind == Devices.Enums.DeviceCapabilityKind.IOPort) == 0 &&
                device.CapabilityTemplateList.Count(d => d.Kind == Devices.Enums.DeviceCapabilityKind.IOPort) > 0)
            {
                var ioCapability = device.CapabilityTemplateList.FirstOrDefault(c => c.Kind == Devices.Enums.DeviceCapabilityKind.IOPort);
                if (ioCapability != null)
                    AddCapabilityConfig(new IOPortCapabilityConfig());
            }

            #endregion

            foreach (var capability in device.CapabilityList)
            {
                ICapabilityConfig capabilityCtrl = null;
                // Kinds not listed here produce no control and therefore no tab.
                switch (capability.Kind)
                {
                    case Devices.Enums.DeviceCapabilityKind.GPS:
                        capabilityCtrl = new GPSCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.IOPort:
                        capabilityCtrl = new IOPortCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.Printer:
                        capabilityCtrl = new PrintCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.Status:
                        capabilityCtrl = new StatusCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.Text:
                        capabilityCtrl = new TextCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.IncidentCard:
                        capabilityCtrl = new IncidentCardCapabilityConfig();
                        break;
                    case Devices.Enums.DeviceCapabilityKind.Navigate:
                        capabilityCtrl = new NavigateCapabilityConfig();
                        break;
                }

                if (capabilityCtrl != null)
                {
                    capabilityCtrl.LoadCapability((Obvetor.Devices.Abstract.AbstractDeviceCapability)capability);
                    AddCapabilityConfig(capabilityCtrl);
                }
            }
        }

        private void AddCapabilityConfig(ICapabilityConfig configControl)
        {
            // IO controls go to the shared IO tab and are not added to capabilities.
            if (configControl.Kind == Devices.Enums.DeviceCapabilityKind.IOPort)
            {
                AddIOPort(configControl);
                return;
            }

            string tabName = string.Empty;
            // Any kind without a case here gets a tab with an empty caption.
            switch (configControl.Kind)
            {
                case Devices.Enums.DeviceCapabilityKind.GPS:
                    tabName = "GPS";
                    break;
                case Devices.Enums.DeviceCapabilityKind.Printer:
                    tabName = "Drukowanie";
                    break;
                case Devices.Enums.DeviceCapabilityKind.Text:
                    tabName = "Komunikaty tekstowe";
                    break;
                case Devices.Enums.DeviceCapabilityKind.Status:
                    tabName = "Statusy";
                    break;
                case Devices.Enums.DeviceCapabilityKind.Navigate:
                    tabName = "Nawigowanie";
                    break;
                case Devices.Enums.DeviceCapabilityKind.IncidentCard:
                    tabName = "Karta zdarzenia";
                    break;
            }
            DevExpress.XtraTab.XtraTabPage tabPage = xtraTabControl.TabPages.Add(tabName);
            capabilities.Add(configControl);
            // Each ICapabilityConfig is cast to UserControl and placed directly on its tab;
            // ValidateDevice relies on that parent to color the header.
            tabPage.Controls.Add((UserControl)capabilities[capabilities.Count - 1]);
            ((UserControl)capabilities[capabilities.Count - 1]).Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The first call creates the tab and an IOPortsConfig bound to the device, and later calls
        /// reuse both. The as cast passes null for any control that is not an
        /// IOPortCapabilityConfig.
        /// </summary>
        private void AddIOPort(ICapabilityConfig ioCapabilityConfig)
        {
            if (ioPortsPage == null)
            {
                ioPortsPage = xtraTabControl.TabPages.Add("Porty IO");
                ioConfig = new IOPortsConfig(device);
                ioPortsPage.Controls.Add(ioConfig);
                ioConfig.Dock = DockStyle.Fill;
            }
            ioConfig.AddIOCapability(ioCapabilityConfig as IOPortCapabilityConfig);
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Escape ends here too.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// On failure the form stays open, with the red headers showing which tabs to fix. This is
        /// the AcceptButton, so Enter triggers it.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            if (this.ValidateDevice())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Every control is validated even after one fails, so all invalid tabs are colored at
        /// once. For example, with main valid, GPS invalid and Text valid, isValid goes true, then
        /// false, and stays false; only the GPS header turns red.
        /// </summary>
        private bool ValidateDevice()
        {
            bool isValid = true;
            isValid = DevConfig.ValidateDevice();

            xtraTabPageMain.Appearance.Header.ForeColor = (isValid ? System.Drawing.Color.Black : System.Drawing.Color.Red);
            bool isCapabilityValid = false;
            for (int i = 0; i < this.capabilities.Count; i++)
            {
                isCapabilityValid = this.capabilities[i].ValidateCapability();
                // Each capability control sits directly on its own tab page, so its parent is the
                // tab that gets colored.
                ((DevExpress.XtraTab.XtraTabPage)((UserControl)this.capabilities[i]).Parent).Appearance.Header.ForeColor = (isCapabilityValid ? System.Drawing.Color.Black : System.Drawing.Color.Red);
                isValid &= isCapabilityValid;
            }
            // The IO tab is validated last, through its shared control, and its result is combined
            // the same way.
            isCapabilityValid = this.ioConfig.ValidatePorts();
            ioPortsPage.Appearance.Header.ForeColor = (isCapabilityValid ? System.Drawing.Color.Black : System.Drawing.Color.Red);
            isValid &= isCapabilityValid;
            return isValid;
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base form
        /// releases its own resources.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Only the Terminal tab exists at design time; capability tabs are added at runtime by
        /// AddCapabilityConfig and AddIOPort.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(AndroidTerminalDeviceGALNENIA30ConfigForm));
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMain = new DevExpress.XtraTab.XtraTabPage();
            this.deviceCfg = new Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals.DeviceTerminalConfig();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageMain;
            this.xtraTabControl.Size = new System.Drawing.Size(574, 531);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMain});
            // 
            // xtraTabPageMain
            // 
            this.xtraTabPageMain.Controls.Add(this.deviceCfg);
            this.xtraTabPageMain.Name = "xtraTabPageMain";
            this.xtraTabPageMain.Size = new System.Drawing.Size(568, 505);
            this.xtraTabPageMain.Text = "Terminal";
            // 
            // deviceCfg
            // 
            this.deviceCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceCfg.Location = new System.Drawing.Point(0, 0);
            this.deviceCfg.Name = "deviceCfg";
            this.deviceCfg.QRCodeEnabled = true;
            this.deviceCfg.Size = new System.Drawing.Size(568, 505);
            this.deviceCfg.TabIndex = 0;
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSave.Location = new System.Drawing.Point(425, 549);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 1;
            this.simpleButtonSave.Text = "Zapisz";
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(506, 549);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // AndroidTerminalDeviceGALNENIA30ConfigForm
            // 
            this.AcceptButton = this.simpleButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(598, 584);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.xtraTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AndroidTerminalDeviceGALNENIA30ConfigForm";
            this.Text = "Konfiguracja terminala Android";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageMain.ResumeLayout(false);
            this.ResumeLayout(false);

        #endregion
        }

    }
}
