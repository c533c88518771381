/*
 * Lets the user edit the proxy address, user name and password held in a ProxyConfig, and writes
 * them back to it. LoadSettingsCore copies the config into three text editors and decrypts the
 * password on the way. SaveSettingsCore copies the editors back, encrypts the password and saves
 * the user's proxy entry at once. RestoreDefaultsCore only empties the editors, so the config
 * changes only when a save follows. Each settings override calls its base version first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obvetor.MapaSTv3.Core.Framework;
using Obvetor.MapaSTv3.Core.Web;

namespace Obvetor.MapaSTv3.Gui.Frames.Settings.Pages
{
    /// <summary>
    /// Strona ustawień serwera proxy, przez który mapa łączy się z usługami sieciowymi.
    /// </summary>
    [ToolboxItem(false)]
    public class MapProxySettingsPage : SettingsPage
    {
        #region Pola

        /// <summary>
        /// This is the object edited in place and returned by the ProxyConfig property, so the
        /// caller sees saved changes on the same instance. The parameterless constructor leaves it
        /// null, and the load and save overrides dereference it, so a config must be given before
        /// they run.
        /// </summary>
        private ProxyConfig proxyConfig;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MapProxySettingsPage()
            : this(null)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="proxyConfig">
        /// Ustawienia serwera proxy użytkownika.
        /// </param>
        public MapProxySettingsPage(ProxyConfig proxyConfig)
        {
            this.proxyConfig = proxyConfig;

            InitializeComponent();
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Ustawienia serwera proxy.
        /// </summary>
        public ProxyConfig ProxyConfig
        {
            get { return proxyConfig; }
        }

        #endregion

        #region Metody (protected)

        /// <summary>
        /// Zdarzenie wywoływane podczas wczytywania parametrów konfiguracyjnych
        /// i wypełniania nimi kontrolek w oknie.
        /// </summary>
        protected override void LoadSettingsCore()
        {
            base.LoadSettingsCore();

            edtAddress.EditValue = proxyConfig.Address;
            edtUserName.EditValue = proxyConfig.UserName;
            // The editor gets the plain text, and the masked editor set up in InitializeComponent
            // hides it on screen.
            edtPassword.EditValue = proxyConfig.DecryptPassword();
        }

        /// <summary>
        /// Zdarzenie wywoływane podczas zapisywania parametrów konfiguracyjnych
        /// z odpowiednich kontrolek w oknie.
        /// </summary>
        protected override void SaveSettingsCore()
        {
            base.SaveSettingsCore();

            // Values are read from Text, not EditValue, and are assigned as they are, with no
            // trimming or checks.
            proxyConfig.Address = edtAddress.Text;
            proxyConfig.UserName = edtUserName.Text;
            // An empty password is kept as none (null), as a config with no password holds it.
            proxyConfig.EncryptPassword(String.IsNullOrEmpty(edtPassword.Text) ? null : edtPassword.Text);

            // The proxy settings are the user's own entry, not a part of the map settings, so the page
            // writes them itself.
            CoreFramework.UserConfig.ProxyEntry.Save();
        }

        /// <summary>
        /// Przywraca wszystkie ustawienia do wartości domyślnych.
        /// </summary>
        protected override void RestoreDefaultsCore()
        {
            base.RestoreDefaultsCore();

            // Null leaves the editors blank. The config keeps its values until SaveSettingsCore
            // runs, and there the blank password is stored as none.
            edtAddress.EditValue = null;
            edtUserName.EditValue = null;
            edtPassword.EditValue = null;
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit edtAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit edtUserName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit edtPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Zwalnia używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The address sits alone at the top, and the user name and password sit below it in a
        /// group titled for authentication. Layout is suspended and the layout control is held in
        /// init until all items are set, then both are resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.edtAddress = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edtUserName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.edtPassword = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtAddress
            // 
            this.edtAddress.Location = new System.Drawing.Point(204, 2);
            this.edtAddress.Name = "edtAddress";
            this.edtAddress.Size = new System.Drawing.Size(524, 20);
            this.edtAddress.StyleController = this.layoutControl;
            this.edtAddress.TabIndex = 0;
            // 
            // edtUserName
            // 
            this.edtUserName.Location = new System.Drawing.Point(204, 51);
            this.edtUserName.Name = "edtUserName";
            this.edtUserName.Size = new System.Drawing.Size(524, 20);
            this.edtUserName.StyleController = this.layoutControl;
            this.edtUserName.TabIndex = 1;
            // 
            // edtPassword
            // 
            this.edtPassword.Location = new System.Drawing.Point(204, 75);
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '*';
            this.edtPassword.Size = new System.Drawing.Size(524, 20);
            this.edtPassword.StyleController = this.layoutControl;
            this.edtPassword.TabIndex = 2;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.edtAddress);
            this.layoutControl.Controls.Add(this.edtUserName);
            this.layoutControl.Controls.Add(this.edtPassword);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(800, 450);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 450);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Uwierzytelnianie";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Uwierzytelnianie";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.edtAddress;
            this.layoutControlItem1.CustomizationFormText = "Adres serwera proxy";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem1.Text = "Adres serwera proxy";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.edtUserName;
            this.layoutControlItem2.CustomizationFormText = "Nazwa użytkownika";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Nazwa użytkownika";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.edtPassword;
            this.layoutControlItem3.CustomizationFormText = "Hasło";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem3.Text = "Hasło";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(190, 13);
            // 
            // MapProxySettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "MapProxySettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
