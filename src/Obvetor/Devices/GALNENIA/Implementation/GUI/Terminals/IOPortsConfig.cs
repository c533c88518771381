/*
 * Edits the input/output ports of a device. A headerless grid on the left lists the ports by Name,
 * and a tab control with hidden headers on the right holds one IOPortCapabilityConfig page per
 * port. Grid rows, tab pages and the keys of ioCapabilities are kept in the same positional order,
 * so one row handle serves as tab index and dictionary key. Adding and deleting also change
 * parentDevice.CapabilityList, while UpdatePorts and ValidatePorts are called from outside to push
 * the edits into the capabilities and check them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.Devices.GALNENIA.Abstract;
using DevExpress.XtraTab;
using System.Collections;
using Obvetor.Devices.GALNENIA.Implementation.AVLU;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    public partial class IOPortsConfig : DevExpress.XtraEditors.XtraUserControl
    {
        private List<AbstractIOPortPSP> dataSource;
        /// <summary>
        /// Keyed by position 0..n-1, matching grid row and tab page order; deleting renumbers the
        /// keys so there is never a gap.
        /// </summary>
        private Dictionary<int, IOPortCapabilityConfig> ioCapabilities;
        private Obvetor.Devices.Facade.IDevice parentDevice;

        public IOPortsConfig(Obvetor.Devices.Facade.IDevice parentDevice)
        {
            InitializeComponent();
            this.parentDevice = parentDevice;

            dataSource = new List<AbstractIOPortPSP>();
            ioCapabilities = new Dictionary<int, IOPortCapabilityConfig>();
            // The grid keeps this same list instance, and List<T> raises no change notifications,
            // so every later Add or Remove on dataSource is followed by RefreshData.
            this.gridControlPorts.DataSource = dataSource;

            // Stops the user from hiding the single Port column.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridViewPorts.Columns)
                column.OptionsColumn.AllowShowHide = false;
        }

        #region Public Methods

        public void UpdatePorts(Obvetor.Devices.Implementation.LinkedEntity entity)
        {
            // UpdateCapability runs first so each capability takes the values entered on its page
            // before the linked entity is attached.
            foreach (KeyValuePair<int, IOPortCapabilityConfig> entry in ioCapabilities)
            {
                entry.Value.UpdateCapability();
                entry.Value.DeviceCapability.LinkedEntity = entity;
            }
        }

        public void AddIOCapability(IOPortCapabilityConfig ioCapabilty)
        {
            // A config with no capability, or a capability with no IOPortId, is skipped without
            // notice; this keeps every port in dataSource carrying an IOPortId, which the
            // duplicate check in SimpleButtonAdd_Click reads with .Value.
            if (ioCapabilty.DeviceCapability != null)
            {
                if (ioCapabilty.DeviceCapability.IOPortId.HasValue)
                {
                    ioCapabilty.CapabilityNameChanged += new EventHandler(IOCapabilty_CapabilityNameChanged);
                    // Count is used as the key, so the new entry takes the next position: with two
                    // ports loaded it gets key 2, row 2 and tab page 2. The capability must be an
                    // AbstractIOPortPSP for the cast below.
                    ioCapabilities.Add(ioCapabilities.Count, ioCapabilty);
                    this.dataSource.Add((AbstractIOPortPSP)ioCapabilty.DeviceCapability);
                    XtraTabPage page = this.xtraTabControlPorts.TabPages.Add(ioCapabilty.DeviceCapability.Name);
                    page.Controls.Add(ioCapabilty);
                    ioCapabilty.Dock = DockStyle.Fill;
                    this.gridViewPorts.RefreshData();   
                }
            }
        }

        public bool ValidatePorts()
        {
            bool result = true;
            // &= does not short-circuit, so every page runs its validation even after one fails;
            // with no ports the result is true.
            foreach (KeyValuePair<int, IOPortCapabilityConfig> entry in ioCapabilities)
            {
                result &= entry.Value.ValidateCapability();
            }
            return result;
        }

        #endregion

        #region Private Methods

        void IOCapabilty_CapabilityNameChanged(object sender, EventArgs e)
        {
            // The new name goes to the port in the focused row, whose tab page FocusedRowChanged
            // keeps on screen.
            AbstractIOPortPSP selected = this.gridViewPorts.GetRow(this.gridViewPorts.FocusedRowHandle) as AbstractIOPortPSP;
            if (selected != null)
            {
                IOPortCapabilityConfig io = (IOPortCapabilityConfig)sender;
                selected.Name = io.CapabilityName;
                this.gridViewPorts.RefreshData();
            }
        }

        private void GridViewPorts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Sorting is switched off in the designer, so row handle n is list item n and tab page
            // n; a negative handle means no data row, so deleting is disabled.
            if (e.FocusedRowHandle > -1)
            {
                this.simpleButtonDel.Enabled = true;
                this.xtraTabControlPorts.SelectedTabPageIndex = e.FocusedRowHandle;
            }
            else
                this.simpleButtonDel.Enabled = false;
        }

        private void SimpleButtonDel_Click(object sender, EventArgs e)
        {
            DialogResult cnfRes = XtraMessageBox.Show("Czy napewno chcesz usunąć wybrany port?", "Usuwanie...",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (cnfRes == DialogResult.Yes)
            {
                AbstractIOPortPSP selected = this.gridViewPorts.GetRow(this.gridViewPorts.FocusedRowHandle) as AbstractIOPortPSP;
                if (selected != null)
                {
                    // FocusedRowHandle is read before RefreshData, so it still holds the removed
                    // row's index for the tab page and dictionary removals below.
                    dataSource.Remove(selected);
                    parentDevice.CapabilityList.Remove(selected);
                    this.xtraTabControlPorts.TabPages.RemoveAt(this.gridViewPorts.FocusedRowHandle);
                    ioCapabilities.Remove(this.gridViewPorts.FocusedRowHandle);
                    // Closes the gap in the keys: with keys 0, 1, 2 and 1 removed, keys 0 and 2
                    // become 0 and 1, matching the rows and tab pages again.
                    ioCapabilities = ioCapabilities.OrderBy(x => x.Key)
                        .Select((x, index) => new { Index = index, Config = x.Value })
                        .ToDictionary(x => x.Index, x => x.Config);
                    this.gridViewPorts.RefreshData();
                    // Focus moves to the first remaining row, or to no row when the list is now
                    // empty.
                    this.gridViewPorts.FocusedRowHandle = this.gridViewPorts.RowCount > 0 ? 0 : -1;
                }
            }
        }

        private void SimpleButtonAdd_Click(object sender, EventArgs e)
        {
            NewIOPortForm frmNewPort = new NewIOPortForm(parentDevice);
            if (frmNewPort.ShowDialog(this) == DialogResult.OK)
            {
                AVLUIOPort port = frmNewPort.Port;
                // Ports are compared by IOPortId only, so a port with an id already listed is
                // refused whatever its name.
                if (dataSource.Any(x => x.IOPortId.Value == port.IOPortId.Value))
                {
                    XtraMessageBox.Show("Wybrany port jest już dodany.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                IOPortCapabilityConfig ioPort = new IOPortCapabilityConfig();
                ioPort.LoadCapability(port);

                this.AddIOCapability(ioPort);

                // The port joins the device's capability list after its page is built; focusing
                // the last row then selects the new port.
                parentDevice.CapabilityList.Add(port);
                this.gridViewPorts.FocusedRowHandle = this.gridViewPorts.RowCount - 1;
            }
        }

        #endregion
    }
}
