/*
 * Edits an IO port device capability. LoadCapability must run first: it keeps the AbstractIOPort,
 * hands it to the embedded common control and locks the name there, copies the two flags into
 * check boxes, and shows or hides the threshold editor based on the port's dictionary data type.
 * The getters read values back from the controls. ValidateCapability runs this control's
 * validation provider and then the common control's check. UpdateCapability writes name,
 * description, manual refresh and threshold back to the same stored object. Name changes in the
 * common control are raised again as this control's CapabilityNameChanged, with this control as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.Devices.Abstract;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.Devices.Enums;
using Obvetor.Devices.GALNENIA.Facade.GUI;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Kontrolka konfiguracji capability typu wejście wyjście.
    /// </summary>
    public class IOPortCapabilityConfig : XtraUserControl, IIOPortCapabilityConfig, ICapabilityConfig, IRefreshableCapability
    {
        /// <summary>
        /// Reprezentacja obiektu IO port.
        /// </summary>
        private AbstractIOPort ioCapabilities = null;

        /// <summary>
        /// Owns the validation provider created in InitializeComponent; Dispose releases it through
        /// this container.
        /// </summary>
        private IContainer components = null;
        private CommonCapabilityConfig commonCapabilities;
        private CheckEdit checkEditManualRefreshAvailable;
        private CheckEdit checkEditReadOnly;
        private LabelControl labelControlValueChangeTreshold;
        /// <summary>
        /// Uses Auto mode; ValidateCapability also calls it explicitly before asking the common
        /// control.
        /// </summary>
        private DXValidationProvider dxValidation;
        private SpinEdit spinEditTreshold;
        private LabelControl labelControlMeasure;

        /// <summary>
        /// Zdarzenie wywoływane gdy zmieni się nazwa potrzeby.
        /// </summary>
        public event EventHandler CapabilityNameChanged;

        /// <summary>
        /// IO port.
        /// </summary>
        public IOPortCapabilityConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Czy jest dostępne ręczne odświeżanie.
        /// </summary>
        public Boolean IsManualRefreshAvailable
        {
            get
            {
                return checkEditManualRefreshAvailable.Checked;
            }
        }

        /// <summary>
        /// Czy tylko do odczytu.
        /// </summary>
        public Boolean IsReadOnly
        {
            get
            {
                return checkEditReadOnly.Checked;
            }
        }

        /// <summary>
        /// Wejście wyjście.
        /// </summary>
        public DeviceIODictionaryValue IOPort
        {
            get
            {
                // Needs LoadCapability to have stored a port whose IOPortId has a value, because
                // Nullable.Value throws when it is empty. The dictionary entry is looked up again
                // on every read.
                return DictionaryFramework.GenericDictionaryFramework.GetValueById<DeviceIODictionaryValue>(ioCapabilities.IOPortId.Value);
            }
        }

        /// <summary>
        /// Wartość graniczna.
        /// </summary>
        public Object ValueChangeTreshold
        {
            get
            {
                // SetTreshold sets the enabled state, so it decides the result. Numeric ports
                // return the spin value as a decimal; any other case returns null, which
                // UpdateCapability then stores.
                if (spinEditTreshold.Enabled)
                {
                    return spinEditTreshold.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        #region ICapabilityConfig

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
                return DeviceCapabilityKind.IOPort;
            }
        }

        /// <summary>
        /// Device capability.
        /// </summary>
        public AbstractDeviceCapability DeviceCapability
        {
            get
            {
                return ioCapabilities;
            }
        }

        /// <summary>
        /// Wczytaj capability do konfiguracji.
        /// </summary>
        /// <param name="capability"></param>
        public void LoadCapability(AbstractDeviceCapability capability)
        {
            // The "is" test is false for null, so null is rejected with ArgumentException just
            // like any other capability type.
            if (capability is AbstractIOPort)
            {
                this.ioCapabilities = capability as AbstractIOPort;
                this.commonCapabilities.LoadCapability(ioCapabilities);
                // Set after the common control has loaded the capability, so the name stays fixed
                // while this editor is in use.
                this.commonCapabilities.CapabilityNameReadOnly = true;

                checkEditManualRefreshAvailable.Checked = ioCapabilities.IsManualRefreshAvailable;
                // The check box is marked read-only in InitializeComponent, so it only shows the
                // stored value.
                checkEditReadOnly.Checked = ioCapabilities.IsReadOnly;

                // A port with no id has no dictionary entry, so the threshold section is hidden
                // the same way as for a non-numeric type.
                if (ioCapabilities.IOPortId.HasValue)
                {
                    DeviceIODictionaryValue port = DictionaryFramework.GenericDictionaryFramework.GetValueById<DeviceIODictionaryValue>(ioCapabilities.IOPortId.Value);
                    SetTreshold(port);
                }
                else
                {
                    SetTreshold(null);
                }               
            }
            else
            {
                throw new ArgumentException("Przekazana konfiguracja nie dotyczy portów IO!");
            }
        }

        /// <summary>
        /// Czy przezd zaakceptowaniem konfiguracji zamknąć okno,
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateCapability()
        {
            // Both checks must pass. Because && short-circuits, the common control is not
            // validated when the first check fails.
            Boolean valid = this.dxValidation.Validate();
            valid = valid && commonCapabilities.Validate();
            return valid;
        }

        /// <summary>
        /// Aktualizuj capability
        /// </summary>
        public void UpdateCapability()
        {
            // Writes into the same object passed to LoadCapability, so the caller sees the changes
            // without a return value. IsReadOnly is not written back, since its check box cannot
            // be edited.
            ioCapabilities.Name = CapabilityName;
            ioCapabilities.Description = CapabilityDescription;
            ioCapabilities.IsManualRefreshAvailable = IsManualRefreshAvailable;
            // Null when the editor is disabled, so a non-numeric port or a port without an id
            // stores no threshold.
            ioCapabilities.ValueChangeTreshold = ValueChangeTreshold;
        }

        #endregion

        /// <summary>
        /// Ustaw sekcję ustawienia granicznego.
        /// </summary>
        /// <param name="port">Port opisany w słowniku.</param>
        private void SetTreshold(DeviceIODictionaryValue port)
        {
            // Hides the label, the unit and the editor. Disabling the editor also makes
            // ValueChangeTreshold return null.
            if (port == null)
            {
                labelControlValueChangeTreshold.Visible = false;
                labelControlMeasure.Visible = false;
                spinEditTreshold.Enabled = false;
                spinEditTreshold.Visible = false;
                return;
            }

            switch (port.DataType)
            {
                case BSISParameterType.UnsignedInteger:
                case BSISParameterType.Float2:
                case BSISParameterType.UnsignedFloat2:
                case BSISParameterType.UnsignedFloat4:
                    // The unit label appears only when the dictionary entry has a measure;
                    // otherwise its placeholder text stays hidden.
                    if (port.Measure == null)
                    {
                        labelControlMeasure.Visible = false;
                    }
                    else
                    {
                        labelControlMeasure.Text = port.Measure.Name;
                        labelControlMeasure.Visible = true;
                    }
                    labelControlValueChangeTreshold.Visible = true;
                    spinEditTreshold.Enabled = true;
                    spinEditTreshold.Visible = true;
                    // UnsignedInteger allows whole numbers only. The float types allow
                    // fractions.
                    spinEditTreshold.Properties.IsFloatValue = port.DataType != BSISParameterType.UnsignedInteger;
                    // Convert.ToDecimal(null) returns 0, so a port with no stored threshold opens
                    // at 0 instead of the designer default of 1.
                    spinEditTreshold.Value = Convert.ToDecimal(ioCapabilities.ValueChangeTreshold);
                    break;
                // String, Catalog and every unlisted type get no threshold.
                case BSISParameterType.String:
                case BSISParameterType.Catalog:
                default:
                    labelControlValueChangeTreshold.Visible = false;
                    labelControlMeasure.Visible = false;
                    spinEditTreshold.Enabled = false;
                    spinEditTreshold.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Po zmianie nazwy potrzeby.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonCapabilities_CapabilityNameChanged(object sender, EventArgs e)
        {
            // Sends this control as sender with empty args, so listeners see this editor and not
            // the inner common control.
            if (CapabilityNameChanged != null)
            {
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
        /// Designer layout: the spin editor starts at 1 with a maximum of 99999 and does not allow
        /// empty input, the common control is docked at the top, and its name-change event is
        /// hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.checkEditManualRefreshAvailable = new CheckEdit();
            this.checkEditReadOnly = new CheckEdit();
            this.labelControlValueChangeTreshold = new LabelControl();
            this.dxValidation = new DXValidationProvider(this.components);
            this.spinEditTreshold = new SpinEdit();
            this.labelControlMeasure = new LabelControl();
            this.commonCapabilities = new CommonCapabilityConfig();
            ((ISupportInitialize)(this.checkEditManualRefreshAvailable.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditReadOnly.Properties)).BeginInit();
            ((ISupportInitialize)(this.dxValidation)).BeginInit();
            ((ISupportInitialize)(this.spinEditTreshold.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditManualRefreshAvailable
            // 
            this.checkEditManualRefreshAvailable.Location = new Point(89, 235);
            this.checkEditManualRefreshAvailable.Name = "checkEditManualRefreshAvailable";
            this.checkEditManualRefreshAvailable.Properties.Caption = "Dozwolone ręczne odświeżanie";
            this.checkEditManualRefreshAvailable.Size = new Size(205, 19);
            this.checkEditManualRefreshAvailable.TabIndex = 7;
            // 
            // checkEditReadOnly
            // 
            this.checkEditReadOnly.Location = new Point(89, 182);
            this.checkEditReadOnly.Name = "checkEditReadOnly";
            this.checkEditReadOnly.Properties.Caption = "Tylko do odczytu";
            this.checkEditReadOnly.Properties.ReadOnly = true;
            this.checkEditReadOnly.Size = new Size(205, 19);
            this.checkEditReadOnly.TabIndex = 3;
            // 
            // labelControlValueChangeTreshold
            // 
            this.labelControlValueChangeTreshold.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.labelControlValueChangeTreshold.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.labelControlValueChangeTreshold.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlValueChangeTreshold.Location = new Point(4, 199);
            this.labelControlValueChangeTreshold.Name = "labelControlValueChangeTreshold";
            this.labelControlValueChangeTreshold.Size = new Size(81, 32);
            this.labelControlValueChangeTreshold.TabIndex = 4;
            this.labelControlValueChangeTreshold.Text = "Wartość graniczna";
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = ValidationMode.Auto;
            // 
            // spinEditTreshold
            // 
            this.spinEditTreshold.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTreshold.Location = new Point(91, 207);
            this.spinEditTreshold.Name = "spinEditTreshold";
            this.spinEditTreshold.Properties.AllowNullInput = DefaultBoolean.False;
            this.spinEditTreshold.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spinEditTreshold.Properties.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.spinEditTreshold.Size = new Size(101, 20);
            this.spinEditTreshold.TabIndex = 5;
            // 
            // labelControlMeasure
            // 
            this.labelControlMeasure.Location = new Point(199, 208);
            this.labelControlMeasure.Name = "labelControlMeasure";
            this.labelControlMeasure.Size = new Size(55, 13);
            this.labelControlMeasure.TabIndex = 6;
            this.labelControlMeasure.Text = "[jednostka]";
            // 
            // commonCapabilities
            // 
            this.commonCapabilities.CapabilityNameReadOnly = false;
            this.commonCapabilities.Dock = DockStyle.Top;
            this.commonCapabilities.Location = new Point(0, 0);
            this.commonCapabilities.Name = "commonCapabilities";
            this.commonCapabilities.Size = new Size(378, 176);
            this.commonCapabilities.TabIndex = 0;
            this.commonCapabilities.CapabilityNameChanged += new EventHandler(this.CommonCapabilities_CapabilityNameChanged);
            // 
            // IOPortCapabilityConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelControlMeasure);
            this.Controls.Add(this.spinEditTreshold);
            this.Controls.Add(this.labelControlValueChangeTreshold);
            this.Controls.Add(this.checkEditReadOnly);
            this.Controls.Add(this.checkEditManualRefreshAvailable);
            this.Controls.Add(this.commonCapabilities);
            this.Name = "IOPortCapabilityConfig";
            this.Size = new Size(378, 321);
            ((ISupportInitialize)(this.checkEditManualRefreshAvailable.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditReadOnly.Properties)).EndInit();
            ((ISupportInitialize)(this.dxValidation)).EndInit();
            ((ISupportInitialize)(this.spinEditTreshold.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
