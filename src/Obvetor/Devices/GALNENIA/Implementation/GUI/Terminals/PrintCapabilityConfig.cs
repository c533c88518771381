/*
 * Edits a printing capability, covering only its name and description through the embedded common
 * control. LoadCapability must be called first: it keeps the AbstractPrint and loads it into the
 * common control. ValidateCapability leaves validation entirely to that control. UpdateCapability
 * copies the name and description back into the same stored object. Name changes in the common
 * control are raised again as this control's CapabilityNameChanged, with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Devices.Abstract;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Facade.GUI;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Kontrolka konfiguracji capability typu drukowania.
    /// </summary>
    public class PrintCapabilityConfig : XtraUserControl, ICapabilityConfig
    {

        /// <summary>
        /// Reprezentacja obiektu drukowania.
        /// </summary>
        private AbstractPrint printCapabilities = null;

        private IContainer components = null;
        private CommonCapabilityConfig commonCapabilities;

        /// <summary>
        /// Zdarzenie wywoływane gdy zmieni się nazwa potrzeby.
        /// </summary>
        public event EventHandler CapabilityNameChanged;

        /// <summary>
        /// Drukowanie.
        /// </summary>
        public PrintCapabilityConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nazwa potrzeby.
        /// </summary>
        public String CapabilityName
        {
            get
            {
                return commonCapabilities.CapabilityName;
            }
        }

        /// <summary>
        /// Opis potrzeby.
        /// </summary>
        public String CapabilityDescription
        {
            get
            {
                return commonCapabilities.CapabilityDescription;
            }
        }

        /// <summary>
        /// Rodzaj potrzeby.
        /// </summary>
        public DeviceCapabilityKind Kind
        {
            get
            {
                return DeviceCapabilityKind.Printer;
            }
        }

        /// <summary>
        /// Device capability.
        /// </summary>
        public AbstractDeviceCapability DeviceCapability
        {
            get
            {
                return printCapabilities;
            }
        }

        /// <summary>
        /// Wczytaj capability do konfiguracji.
        /// </summary>
        /// <param name="capability"></param>
        public void LoadCapability(AbstractDeviceCapability capability)
        {
            // The "is" test is false for null, so null and every non-print capability end in
            // ArgumentException.
            if (capability is AbstractPrint)
            {
                this.printCapabilities = capability as AbstractPrint;
                // Unlike the IO port editor, this one leaves the name editable: the designer sets
                // CapabilityNameReadOnly to false and nothing here changes it.
                this.commonCapabilities.LoadCapability(printCapabilities);
            }
            else
            {
                throw new ArgumentException("Przekazana konfiguracja nie dotyczy drukowania!");
            }
        }

        /// <summary>
        /// Czy przezd zaakceptowaniem konfiguracji zamknąć okno,
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateCapability()
        {
            // This control has no validation of its own, so the common control's result decides
            // whether the configuration is accepted.
            return commonCapabilities.ValidateCapability();
        }

        /// <summary>
        /// Aktualizuj capability
        /// </summary>
        public void UpdateCapability()
        {
            // Must follow LoadCapability, since printCapabilities stays null until then. The edits
            // go into the same instance the caller passed in.
            printCapabilities.Name = CapabilityName;
            printCapabilities.Description = CapabilityDescription;
        }

        /// <summary>
        /// Po zmianie nazwy potrzeby.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            if (CapabilityNameChanged != null)
            {
                // Sends this control as sender so that listeners can tell which capability editor
                // changed its name.
                CapabilityNameChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out only the common control, docked at the top and sized to the whole control, and
        /// hooks its name-change event here so it can be forwarded.
        /// </summary>
        private void InitializeComponent()
        {
            this.commonCapabilities = new CommonCapabilityConfig();
            this.SuspendLayout();
            // 
            // commonCapabilities
            // 
            this.commonCapabilities.CapabilityNameReadOnly = false;
            this.commonCapabilities.Dock = DockStyle.Top;
            this.commonCapabilities.Location = new Point(0, 0);
            this.commonCapabilities.Name = "commonCapabilities";
            this.commonCapabilities.Size = new Size(378, 188);
            this.commonCapabilities.TabIndex = 0;
            this.commonCapabilities.CapabilityNameChanged += new EventHandler(this.CommonCapabilities_CapabilityNameChanged);
            // 
            // PrintCapabilityConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.commonCapabilities);
            this.Name = "PrintCapabilityConfig";
            this.Size = new Size(378, 188);
            this.ResumeLayout(false);
        }
    }
}
