/*
 * A modal picker built in code. The constructor computes the candidates once: every capability of
 * every device, kept when it is an instance of the requested type and its Id is not among the
 * addressees' Ids. The list box holds one display string per candidate in the same order, and
 * SelectedCapabitity maps the selected row index back into that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.Devices.Facade;

namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// Adds an addressee to the text sent to terminals (ObvetorFormType.SendTextAddDevice): lists the
    /// capabilities of the given kind (IText or IPrint) of the devices of the device manager that are
    /// not yet addressees; the one chosen is SelectedCapabitity when the dialog ends with OK.
    /// </summary>
    public class SendTextAddDevice : ObvetorForm
    {
        private readonly ListBox listBoxCapabilities;
        private readonly SimpleButton buttonOK;
        private readonly SimpleButton buttonCancel;
        private readonly List<IDeviceCapability> capabilities;

        public SendTextAddDevice(IEnumerable<IDeviceCapability> addressees, Type capabilityType)
        {
            Text = "Dodawanie adresata tekstu na terminal";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 300);

            listBoxCapabilities = new ListBox { Location = new Point(12, 12), Size = new Size(296, 240), DisplayMember = "Text" };
            // OK starts disabled and follows the selection, so pressing it or double-clicking a
            // row always leaves a capability selected.
            buttonOK = new SimpleButton { Text = "OK", Location = new Point(152, 262), Size = new Size(75, 25), Enabled = false };
            buttonCancel = new SimpleButton { Text = "Anuluj", Location = new Point(233, 262), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { listBoxCapabilities, buttonOK, buttonCancel });
            CancelButton = buttonCancel;

            // Ids are nullable; the set may hold null, which then also excludes every candidate
            // whose Id is null.
            HashSet<long?> taken = new HashSet<long?>(addressees.Select(c => c.Id));
            // With no device manager the list is empty and OK stays disabled, so the dialog can
            // only be cancelled.
            capabilities = (Framework.DeviceManager == null ? new List<IDevice>() : Framework.DeviceManager.DeviceList)
                .SelectMany(d => d.CapabilityList)
                .Where(c => capabilityType.IsInstanceOfType(c) && !taken.Contains(c.Id))
                .ToList();
            foreach (IDeviceCapability c in capabilities)
            {
                // A capability without a parent device shows only its own name.
                listBoxCapabilities.Items.Add((c.ParentDevice != null ? c.ParentDevice.Name + " - " : string.Empty) + c.Name);
            }

            listBoxCapabilities.SelectedIndexChanged += (s, e) => buttonOK.Enabled = listBoxCapabilities.SelectedIndex >= 0;
            listBoxCapabilities.DoubleClick += (s, e) => { if (listBoxCapabilities.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            buttonOK.Click += (s, e) => DialogResult = DialogResult.OK;
        }

        public override int FormType { get { return ObvetorFormType.SendTextAddDevice; } }

        /// <summary>The capability chosen, or null.</summary>
        public IDeviceCapability SelectedCapabitity
        {
            // The index lines up with capabilities because the items are added in that order and
            // never changed afterwards.
            get { return listBoxCapabilities.SelectedIndex >= 0 ? capabilities[listBoxCapabilities.SelectedIndex] : null; }
        }
    }
}
