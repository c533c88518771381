/*
 * Binds one WMS address config to a column of editors and writes the editors back into it on
 * accept. Setting UrlConfig copies the config's values into the editors through BindData. The user
 * changes only the editors. ExecuteActionCore copies every editor back into the same config object
 * when the action is Accept, then lets the base class handle the action. The two enum lookups
 * carry their values as long numbers in both directions, and name and URL must be non-blank to
 * pass validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Core.WMS;
using Obvetor.MapaSTv3.Core.WMS.Common;
using Obvetor.MapaSTv3.Gui.Frames.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.WMS
{
    /// <summary>
    /// Edytuje konfigurację adresu serwera WMS: nazwę, adresy usługi i jej możliwości, wersję
    /// protokołu, kolejność współrzędnych BBOX, domyślne warstwy i SRID, kafelkowanie oraz
    /// dodatkowe parametry zapytań.
    /// </summary>
    public class WmsUrlEditFrame : GeoFrame
    {
        #region Fields

        /// <summary>
        /// The config being edited. It is null until UrlConfig is set, and while it is null nothing
        /// is bound and nothing is written back.
        /// </summary>
        private IWmsUrlConfig urlConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtName;
        private TextEdit txtUrl;
        private TextEdit txtCapabilitiesUrl;
        private SimpleLookUpEdit cmbVersion;
        private SimpleLookUpEdit cmbBBoxCoordsOrder;
        private CheckEdit chckBBoxCoordsCapability;
        private TextEdit txtDefaultLayers;
        private TextEdit txtDefaultSrid;
        private CheckEdit chckTiled;
        private TextEdit txtExtraParams;

        #endregion

        #region Constructor

        public WmsUrlEditFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // The lookups list the enum members. BindData puts each enum in as a long and
            // ExecuteActionCore reads it back with Convert.ToInt64, so the edit value travels as a
            // number rather than as the enum.
            cmbVersion.Properties.DataSource = EnumWrapper<WmsVersion>.GetListByEnum();
            cmbBBoxCoordsOrder.Properties.DataSource = EnumWrapper<CoordinatesOrder>.GetListByEnum();

            // One rule object serves both editors, so changing its text or operator changes the
            // check on name and URL alike.
            var validationRule = new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ErrorText = "Proszę wpisać wartość"
            };
            ValidationProvider.SetValidationRule(txtName, validationRule);
            ValidationProvider.SetValidationRule(txtUrl, validationRule);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Edytowana konfiguracja; pola ramki trafiają do niej po zatwierdzeniu (Ok).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWmsUrlConfig UrlConfig
        {
            get { return urlConfig; }
            set
            {
                // Assigning the same instance again does not rebind, so text already typed into
                // the editors is kept. Any other instance, such as a fresh clone, reloads every
                // editor.
                if (urlConfig != value)
                {
                    urlConfig = value;
                    BindData();
                }
            }
        }

        #endregion

        #region Protected methods

        protected override void ExecuteActionCore(GeoFrameAction action)
        {
            // The edits are written back only on accept (after validation), so cancel leaves the
            // config as it was.
            if (action == GeoFrameAction.Accept && urlConfig != null)
            {
                urlConfig.Name = txtName.Text;
                urlConfig.Url = txtUrl.Text;
                urlConfig.CapabilitiesUrl = txtCapabilitiesUrl.Text;
                // Convert.ToInt64 turns a null edit value into 0, so an empty lookup is stored as
                // the enum value 0, while a selected value of 2 becomes (WmsVersion)2.
                urlConfig.Version = (WmsVersion)Convert.ToInt64(cmbVersion.EditValue);
                urlConfig.BBoxCoordsOrder = (CoordinatesOrder)Convert.ToInt64(cmbBBoxCoordsOrder.EditValue);
                urlConfig.BBoxCoordsCapability = chckBBoxCoordsCapability.Checked;
                urlConfig.DefaultLayers = txtDefaultLayers.Text;
                urlConfig.DefaultSrid = txtDefaultSrid.Text;
                urlConfig.Tiled = chckTiled.Checked;
                urlConfig.ExtraParams = txtExtraParams.Text;
            }
            // The base handling runs after the copy, so whatever it does with the action sees the
            // config already updated.
            base.ExecuteActionCore(action);
        }

        #endregion

        #region Private methods

        private void BindData()
        {
            // A null config leaves the editors showing whatever they held before.
            if (urlConfig == null)
                return;

            txtName.Text = urlConfig.Name;
            txtUrl.Text = urlConfig.Url;
            // CapabilitiesUrl falls back to Url; an unchanged fallback is stored as the same text.
            txtCapabilitiesUrl.Text = urlConfig.CapabilitiesUrl;
            cmbVersion.EditValue = (long)urlConfig.Version;
            cmbBBoxCoordsOrder.EditValue = (long)urlConfig.BBoxCoordsOrder;
            chckBBoxCoordsCapability.Checked = urlConfig.BBoxCoordsCapability;
            txtDefaultLayers.Text = urlConfig.DefaultLayers;
            txtDefaultSrid.Text = urlConfig.DefaultSrid;
            chckTiled.Checked = urlConfig.Tiled;
            txtExtraParams.Text = urlConfig.ExtraParams;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places one labelled editor in a single column of 24-pixel rows. For index 3 the item
        /// sits at y 72 and is named layoutControlItem4, and its editor sits at (121, 78) with tab
        /// index 4.
        /// </summary>
        private LayoutControlItem AddLayoutItem(Control control, string text, int index)
        {
            var item = new LayoutControlItem();
            item.Control = control;
            item.CustomizationFormText = text;
            item.Location = new Point(0, index * 24);
            item.Name = "layoutControlItem" + (index + 1);
            item.Size = new Size(392, 24);
            item.Text = text;
            item.TextSize = new Size(110, 13);
            control.Location = new Point(121, 6 + index * 24);
            control.Size = new Size(273, 20);
            control.TabIndex = index + 1;
            return item;
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.txtName = new TextEdit();
            this.txtUrl = new TextEdit();
            this.txtCapabilitiesUrl = new TextEdit();
            this.cmbVersion = new SimpleLookUpEdit();
            this.cmbBBoxCoordsOrder = new SimpleLookUpEdit();
            this.chckBBoxCoordsCapability = new CheckEdit();
            this.txtDefaultLayers = new TextEdit();
            this.txtDefaultSrid = new TextEdit();
            this.chckTiled = new CheckEdit();
            this.txtExtraParams = new TextEdit();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(400, 250);
            // 
            // editors
            // 
            this.txtName.Name = "txtName";
            this.txtUrl.Name = "txtUrl";
            this.txtCapabilitiesUrl.Name = "txtCapabilitiesUrl";
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Properties.DisplayMember = "Name";
            this.cmbVersion.Properties.ValueMember = "Value";
            this.cmbVersion.Properties.NullText = "[wybierz wartość]";
            this.cmbBBoxCoordsOrder.Name = "cmbBBoxCoordsOrder";
            this.cmbBBoxCoordsOrder.Properties.DisplayMember = "Name";
            this.cmbBBoxCoordsOrder.Properties.ValueMember = "Value";
            this.cmbBBoxCoordsOrder.Properties.NullText = "[wybierz wartość]";
            this.chckBBoxCoordsCapability.Name = "chckBBoxCoordsCapability";
            this.chckBBoxCoordsCapability.Properties.Caption = "Kolejność współrzędnych BBOX z możliwości serwera";
            this.txtDefaultLayers.Name = "txtDefaultLayers";
            this.txtDefaultSrid.Name = "txtDefaultSrid";
            this.chckTiled.Name = "chckTiled";
            this.chckTiled.Properties.Caption = "Serwer kafelkowy";
            this.txtExtraParams.Name = "txtExtraParams";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.txtUrl);
            this.layoutControl.Controls.Add(this.txtCapabilitiesUrl);
            this.layoutControl.Controls.Add(this.cmbVersion);
            this.layoutControl.Controls.Add(this.cmbBBoxCoordsOrder);
            this.layoutControl.Controls.Add(this.chckBBoxCoordsCapability);
            this.layoutControl.Controls.Add(this.txtDefaultLayers);
            this.layoutControl.Controls.Add(this.txtDefaultSrid);
            this.layoutControl.Controls.Add(this.chckTiled);
            this.layoutControl.Controls.Add(this.txtExtraParams);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(400, 250);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.AddLayoutItem(this.txtName, "Nazwa", 0),
            this.AddLayoutItem(this.txtUrl, "Adres URL", 1),
            this.AddLayoutItem(this.txtCapabilitiesUrl, "Adres możliwości", 2),
            this.AddLayoutItem(this.cmbVersion, "Wersja", 3),
            this.AddLayoutItem(this.cmbBBoxCoordsOrder, "Kolejność BBOX", 4),
            this.AddLayoutItem(this.chckBBoxCoordsCapability, " ", 5),
            this.AddLayoutItem(this.txtDefaultLayers, "Domyślne warstwy", 6),
            this.AddLayoutItem(this.txtDefaultSrid, "Domyślny SRID", 7),
            this.AddLayoutItem(this.chckTiled, " ", 8),
            this.AddLayoutItem(this.txtExtraParams, "Dodatkowe parametry", 9)});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(400, 250);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // WmsUrlEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Edycja adresu URL";
            this.Name = "WmsUrlEditFrame";
            this.Size = new Size(400, 280);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
