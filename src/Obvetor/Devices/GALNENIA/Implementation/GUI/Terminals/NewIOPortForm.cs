/*
 * A fixed-size dialog for choosing a new IO port for one device. The constructor builds the
 * controls, keeps the device, adds a not-blank rule to the port combo and fills it with terminal
 * IO dictionary entries. Add closes the dialog with OK only when validation passes; Cancel closes
 * it with Cancel. After closing, the caller reads Port, which builds a new AVLU.AVLUIOPort from
 * the selected entry only when the result was OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.Devices.GALNENIA.Implementation.GUI.Validators;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.GALNENIA.Implementation.GUI.Terminals
{
    using EventArgs = System.EventArgs;
    /// <summary>
    /// Formularz dodawania nowego wejścia / wyjścia.
    /// </summary>
    public class NewIOPortForm : XtraForm
    {

        /// <summary>
        /// przypisane urządzenie
        /// </summary>
        private IDevice parentDevice = null;

        private IContainer components = null;
        private LabelControl labelControlPort;
        private ComboBoxEdit comboBoxPort;
        private SimpleButton simpleButtonAdd;
        private SimpleButton simpleButtonCancel;
        private DXValidationProvider dxValidation;

        /// <summary>
        /// Dodanie nowego IO
        /// </summary>
        /// <param name="parentDevice"></param>
        public NewIOPortForm(IDevice parentDevice)
        {
            // Must run before SetUp, because SetUp uses comboBoxPort and dxValidation, which are
            // created here.
            InitializeComponent();
            this.parentDevice = parentDevice;
            SetUp();
        }

        /// <summary>
        /// Port.
        /// </summary>
        public AVLU.AVLUIOPort Port
        {
            get
            {
                // Every read builds a new port object, so two reads return two separate instances.
                // Null is returned on Cancel, on any other way of closing, or when the selection
                // is not a dictionary entry.
                if (DialogResult == DialogResult.OK && comboBoxPort.EditValue is DeviceIODictionaryValue)
                {
                    AVLU.AVLUIOPort port = new AVLU.AVLUIOPort(parentDevice);
                    DeviceIODictionaryValue dict = comboBoxPort.EditValue as DeviceIODictionaryValue;
                    port.IOPortId = dict.Id;
                    // Defaults are manual refresh off and period-based auto refresh; the name and
                    // read-only flag come from the dictionary entry.
                    port.IsManualRefreshAvailable = false;
                    port.AutoRefreshMode = Enums.DeviceAutoRefreshMode.PeriodBased;
                    port.Name = dict.Name;
                    port.ParentDevice = parentDevice;
                    port.IsReadOnly = dict.IsReadOnly;

                    return port;
                }
                else
                {
                    return null;
                }             
            }
        }

        /// <summary>
        /// Po kliknięciu przycisku dodaj
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonAdd_Click(object sender, EventArgs e)
        {
            // When validation fails, the form stays open and DialogResult is left unchanged.
            if (this.dxValidation.Validate())
            {
                DialogResult = DialogResult.OK;
                Close();
             }
        }

        /// <summary>
        /// Po kliknięciu przycisku anuluj.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wstępne ustawienia.
        /// </summary>
        private void SetUp()
        {
            DevDataNotBlankValidationRule valid = new DevDataNotBlankValidationRule { ErrorText = "Nie wybrano rodzaju portu" };
            this.dxValidation.SetValidationRule(this.comboBoxPort, valid);

            // Typed text is disabled on the combo, so only these terminal IO entries can be
            // selected.
            this.comboBoxPort.Properties.Items.AddRange(DictionaryFramework.GenericDictionaryFramework.GetValuesByDictionaryId<DeviceIODictionaryValue>(DictionaryConstants.CAT_TERMINAL_IO));

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new Obvetor.ObraTix.GUIFramework.BlankComponentResourceManager(typeof(NewIOPortForm));
            this.labelControlPort = new LabelControl();
            this.comboBoxPort = new ComboBoxEdit();
            this.simpleButtonAdd = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.dxValidation = new DXValidationProvider(this.components);
            ((ISupportInitialize)(this.comboBoxPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.dxValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlPort
            // 
            this.labelControlPort.Location = new Point(24, 15);
            this.labelControlPort.Name = "labelControlPort";
            this.labelControlPort.Size = new Size(20, 13);
            this.labelControlPort.TabIndex = 2;
            this.labelControlPort.Text = "Port";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new Point(50, 12);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxPort.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxPort.Size = new Size(199, 20);
            this.comboBoxPort.TabIndex = 3;
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonAdd.Location = new Point(93, 45);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new Size(75, 23);
            this.simpleButtonAdd.TabIndex = 4;
            this.simpleButtonAdd.Text = "Dodaj";
            this.simpleButtonAdd.Click += new EventHandler(this.SimpleButtonAdd_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new Point(174, 45);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 23);
            this.simpleButtonCancel.TabIndex = 5;
            this.simpleButtonCancel.Text = "Anuluj";
            this.simpleButtonCancel.Click += new EventHandler(this.SimpleButtonCancel_Click);
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = ValidationMode.Auto;
            // 
            // NewIOPortForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(261, 80);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelControlPort);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewIOPortForm";
            this.Text = "Nowy port IO";
            ((ISupportInitialize)(this.comboBoxPort.Properties)).EndInit();
            ((ISupportInitialize)(this.dxValidation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
