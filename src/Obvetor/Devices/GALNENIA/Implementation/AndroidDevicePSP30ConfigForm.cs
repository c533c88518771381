/*
 * Shows a device-settings dialog built from a DeviceServiceConfig panel over a bottom button
 * strip. Control runs in a fixed order: the constructor keeps the device and the other devices,
 * OnLoad fills the panel from them, and Save closes the form only once the panel validates. The
 * caller then calls UpdateDevice, which copies the panel's values onto the device. The form itself
 * holds no settings; the panel is the only store between load and update.
 */
using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Facade.GUI;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Services;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Modal dialog that edits an Android service device's general settings (the service
    /// counterpart of AndroidTerminalDeviceGALNENIA30ConfigForm, written from AndroidDevicePSP30Impl's
    /// MakeConfig: constructed with the device and the other devices, shown, and applied by
    /// UpdateDevice after OK).
    /// </summary>
    public class AndroidDevicePSP30ConfigForm : Form
    {
        private AndroidDevicePSP30Impl device;

        private List<IDevice> otherDevices;

        private DeviceServiceConfig deviceCfg;

        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public AndroidDevicePSP30ConfigForm(AndroidDevicePSP30Impl device, List<IDevice> otherDevices)
        {
            InitializeComponent();
            this.device = device;
            this.otherDevices = otherDevices;
        }

        /// <summary>
        /// Reads the panel through its IDeviceConfig interface, so the methods below use only that
        /// interface's members.
        /// </summary>
        protected IDeviceConfig DevConfig
        {
            get { return this.deviceCfg; }
        }

        public void UpdateDevice()
        {
            device.Info = DevConfig.DeviceInfo;
            device.InfoData = DevConfig.InfoData;
            device.IsConfigured = true;
            device.IsEnabled = DevConfig.IsEnabled;
            device.Name = DevConfig.DeviceName;
            // Priority is always set to 1, whatever the panel holds.
            device.Priority = 1;
            device.ExtId = DevConfig.DeviceExtId;

            // Called only after every device property above has been set from the panel.
            DevConfig.UpdateDeviceClient();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after InitializeComponent has created the panel, so the panel holds the
            // device's current values before the user sees them.
            this.deviceCfg.LoadDevice(device, otherDevices);
        }

        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            // If validation fails, the dialog stays open and no DialogResult is set.
            if (DevConfig.ValidateDevice())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void InitializeComponent()
        {
            this.deviceCfg = new DeviceServiceConfig();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            this.deviceCfg.Dock = DockStyle.Fill;
            this.simpleButtonSave.Text = "Zapisz";
            this.simpleButtonSave.Location = new System.Drawing.Point(380, 6);
            this.simpleButtonSave.Click += new System.EventHandler(this.SimpleButtonSave_Click);
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Location = new System.Drawing.Point(470, 6);
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            buttons.Controls.Add(this.simpleButtonSave);
            buttons.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.deviceCfg);
            this.Controls.Add(buttons);
            this.ClientSize = new System.Drawing.Size(568, 420);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Konfiguracja urządzenia";
        }
    }
}
