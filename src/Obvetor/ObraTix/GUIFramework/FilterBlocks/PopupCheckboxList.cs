/*
 * A DevExpress popup body that lists dictionary values as checkboxes with OK and Cancel buttons.
 * The caller fills the items with SetCheckboxList, presets ticks with SetCheckedList, and after
 * the popup closes reads IsSaveState and EditValue. OK copies the checked items into EditValue and
 * sets the save flag. Cancel nulls EditValue. Both hide the control and close the owner editor's
 * popup. Items hold the dictionary objects themselves, so presets are matched with List.Contains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Popup filter body. After OK, IsSaveState is true and EditValue holds the checked values;
    /// after Cancel, EditValue is null.
    /// </summary>
    public class PopupCheckboxList : PopupContainerControl
    {

        /// <summary>
        /// Only the OK handler sets this to true, and only SetCheckedList resets it.
        /// </summary>
        private bool save;


        /// <summary>
        /// Holds the result of the last OK, or null before any OK and after a Cancel.
        /// </summary>
        private List<AbstractSimpleDictionaryValue> editValue;

        private IContainer components = null;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.PanelControl panelControlButton;

        public PopupCheckboxList()
        {
            InitializeComponent();
            InitializeSettings();
        }

        public PopupCheckboxList(IContainer container)
        {
            // Registering with the container lets disposing the container dispose this control
            // too, so container must not be null.
            container.Add(this);
            InitializeComponent();
            InitializeSettings();
        }

        public bool IsSaveState
        {
            get { return save; }
        }

        public object DataSource
        {
            get { return checkedListBoxControl.DataSource; }
            set { checkedListBoxControl.DataSource = value; }
        }

        /// <summary>
        /// Passes straight through to the list's DisplayMember, which the designer sets to "Value".
        /// </summary>
        public string DisplayMamber
        {
            get { return checkedListBoxControl.DisplayMember; }
            set { checkedListBoxControl.DisplayMember = value; }
        }

        public List<AbstractSimpleDictionaryValue> EditValue
        {
            get { return editValue; }
            set { editValue = value; }
        }

        /// <summary>
        /// Replaces every existing item. Items are added directly, not through DataSource. For
        /// example, three values give three Indeterminate items in list order.
        /// </summary>
        public void SetCheckboxList(List<AbstractSimpleDictionaryValue> list)
        {
            checkedListBoxControl.Items.Clear();
            foreach (AbstractSimpleDictionaryValue abstractSimpleDictionaryValue in list)
            {
                // Items start Indeterminate, which GetChecked skips, so nothing counts as checked
                // until SetCheckedList runs.
                var item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(abstractSimpleDictionaryValue, CheckState.Indeterminate);
                checkedListBoxControl.Items.Add(item);
            }
        }

        public void SetCheckedList(List<AbstractSimpleDictionaryValue> list)
        {
            // Clears the confirmed flag so IsSaveState only reflects an OK pressed after this
            // preset. A null list unchecks every item.
            save = false;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl.Items)
            {
                // If an item's value is not an AbstractSimpleDictionaryValue, the cast yields null
                // and Contains looks for null in the preset list.
                if (list != null && list.Contains(item.Value as AbstractSimpleDictionaryValue))
                    item.CheckState = CheckState.Checked;
                else
                    item.CheckState = CheckState.Unchecked;
            }
        }

		/// <summary>
		/// Builds a new list in item order. If nothing is checked it returns an empty list rather
		/// than null.
		/// </summary>
		public List<AbstractSimpleDictionaryValue> GetChecked()
        {
			var items = new List<AbstractSimpleDictionaryValue>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl.Items)
            {
                if (item.CheckState == CheckState.Checked)
					items.Add(item.Value as AbstractSimpleDictionaryValue);
            }
            return items;
        }

        private void InitializeSettings()
        {
            // Drops whatever the designer placed here, then re-adds the controls in a fixed order:
            // the list first, the button panel last.
            Controls.Clear();
            Controls.Add(checkedListBoxControl);
            panelControlButton.Controls.Add(simpleButtonOk);
            panelControlButton.Controls.Add(simpleButtonCancel);
            Controls.Add(panelControlButton);
            // Docking runs from the back of the z-order, so bringing the fill list to the front
            // docks it last and it takes only the space the bottom button panel leaves.
            checkedListBoxControl.BringToFront();

			// Null when the control is not yet attached to an owner editor.
			if (PopupContainerProperties != null)
			{
				PopupContainerProperties.ShowPopupCloseButton = false;
			}
        } 

        private void SimpleButtonOk_Click(object sender, EventArgs e)
        {
            // Both fields are set before ClosePopup, so the result is already in place when the
            // owner editor closes.
            save = true;
            editValue = GetChecked();
            Hide();
            // Assumes the popup is open from an owner editor, since OwnerEdit is used without a
            // null check.
            OwnerEdit.ClosePopup();
        }

        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // save is left as it was, so a null EditValue is what marks a cancel.
            editValue = null;
            Hide();
            OwnerEdit.ClosePopup();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null unless something else
            // adds components.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new BlankComponentResourceManager(typeof(PopupCheckboxList));
            this.checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlButton = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxControl
            // 
            this.checkedListBoxControl.CheckOnClick = true;
            this.checkedListBoxControl.DisplayMember = "Value";
            this.checkedListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControl.Location = new System.Drawing.Point(0, 0);
            this.checkedListBoxControl.Name = "checkedListBoxControl";
            this.checkedListBoxControl.Size = new System.Drawing.Size(120, 95);
            this.checkedListBoxControl.TabIndex = 0;
            this.checkedListBoxControl.ValueMember = "Id";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonOk.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonOk.Image")));
            this.simpleButtonOk.Location = new System.Drawing.Point(0, 0);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(25, 25);
            this.simpleButtonOk.TabIndex = 0;
            this.simpleButtonOk.Click += new System.EventHandler(this.SimpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
            this.simpleButtonCancel.Location = new System.Drawing.Point(0, 0);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(25, 25);
            this.simpleButtonCancel.TabIndex = 0;
            this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // panelControlButton
            // 
            this.panelControlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButton.Location = new System.Drawing.Point(0, 0);
            this.panelControlButton.Name = "panelControlButton";
            this.panelControlButton.Size = new System.Drawing.Size(200, 30);
            this.panelControlButton.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
