/*
 * Edits one database connection config in a DevExpress form frame. Assigning DbConnectionConfig
 * fills the password box from the decrypted stored password and binds the name, address, port,
 * login and database boxes two-way to the config, so typing updates it at once. Reading the
 * property encrypts the password box text back into the config, and TestDbConnection reads it to
 * build a client and try to open it. The config must be assigned before either is used, since both
 * dereference the stored instance.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obvetor.Geo.Common;
using Obvetor.Geo.Gui.Controls.Editors;
using Obvetor.Geo.Gui.Validation;
using Obvetor.MapaSTv3.Core.Configuration;
using Obvetor.MapaSTv3.Core.Data;
using Obvetor.MapaSTv3.Data;
using Obvetor.MapaSTv3.Data.SqlClient;
using Obvetor.MapaSTv3.Gui.Frames.Common;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace Obvetor.MapaSTv3.Gui.Frames.Data
{
    /// <summary>
    /// ValidationProvider, pnlContainer and the OK and Cancel buttons used here are not declared in
    /// this class and come from GeoFrame.
    /// </summary>
    public class DbConnectionEditFrame : GeoFrame
    {
        #region Fields

        /// <summary>
        /// Null until the setter assigns it; nothing here creates a default, so reading
        /// DbConnectionConfig earlier throws NullReferenceException.
        /// </summary>
        IDbConnectionConfig dbConnectionConfig;

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleLookUpEdit cmbDbProviderKind;
        private LayoutControlItem layoutControlItem1;
        private TextEdit txtServerPort;
        private TextEdit txtServerLogin;
        private TextEdit txtServerIP;
        private TextEdit txtName;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private TextEdit txtServerPassword;
        private LayoutControlItem layoutControlItem5;
        private TextEdit txtDatabaseName;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem1;

        #endregion

        #region Constructor

        public DbConnectionEditFrame()
        {
            InitializeComponent();

            ParentFormStartPosition = FormStartPosition.CenterParent;

            // The list is built from the enum with its default value passed in, and the default
            // value 0 is then selected.
            cmbDbProviderKind.Properties.DataSource = EnumWrapper<DbProviderKind>.GetListByEnum(new[] { default(DbProviderKind) });
            cmbDbProviderKind.EditValue = 0;

            // Validation
            var validationRule = new ConditionValidationRuleEx()
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ValidateOnlyEnabledControls = true,
                ErrorText = "Proszę wpisać wartość"
            };

            // One rule instance is shared by all fields: each must be non-blank, and fields that
            // are disabled are not checked.
            ValidationProvider.SetValidationRule(cmbDbProviderKind, validationRule);
            ValidationProvider.SetValidationRule(txtName, validationRule);
            ValidationProvider.SetValidationRule(txtServerIP, validationRule);
            ValidationProvider.SetValidationRule(txtServerPort, validationRule);
            ValidationProvider.SetValidationRule(txtServerLogin, validationRule);
            // The password box carries the same rule, so an empty password fails validation just
            // like any other empty field.
            ValidationProvider.SetValidationRule(txtServerPassword, validationRule);
            ValidationProvider.SetValidationRule(txtDatabaseName, validationRule);
        }

        #endregion

        #region Properties

        public IDbConnectionConfig DbConnectionConfig
        {
            get
            {
                // Reading this property writes back to the config: the current password box text
                // is encrypted into it on every get, so a caller sees edits typed into the box
                // without any explicit save step.
                dbConnectionConfig.EncryptPassword(txtServerPassword.Text);
                return dbConnectionConfig;
            }
            set
            {
                // Binding runs only when a different instance is assigned; assigning the same
                // object again leaves the fields and bindings as they are.
                if (dbConnectionConfig != value)
                {
                    dbConnectionConfig = value;

                    // Assigning null after a config was set still reaches BindData, which then
                    // throws on DecryptPassword.
                    BindData();
                }
            }
        }

        #endregion

        #region Public methods

        public bool TestDbConnection()
        {
            // This tests the config as currently bound, which holds the other fields typed into
            // the frame; reading DbConnectionConfig first brings in the typed password as well.
            IDbClient dbClient = DbConnectionConfig.GetDbClient();

            // GetDbClient runs outside this try, so an exception it throws reaches the caller
            // rather than becoming false.
            try
            {
                dbClient.Open();
            }
            catch
            {
                // Any failure to open is reported as false; the exception itself is dropped.
                return false;
            }
            finally
            {
                // The client is closed only if it actually opened, so a failed open does not also
                // throw from Close.
                if (dbClient != null && dbClient.IsOpen)
                {
                    dbClient.Close();
                }
            }

            // Reached only when Open succeeded; the finally block has already closed the client,
            // so no connection is left open.
            return true;
        }

        #endregion

        #region Private methods

        private void BindData()
        {
            // Only a SQL config sets the provider box; any other config type keeps whatever value
            // the box already holds, 0 from the constructor.
            if (dbConnectionConfig is SqlConnectionConfig)
            {
                cmbDbProviderKind.EditValue = 0;
            }

            // The password box is filled by hand rather than data-bound, because the config keeps
            // the password encrypted; the getter encrypts the box text again.
            txtServerPassword.Text = dbConnectionConfig.DecryptPassword();

            // Each bind call adds a new binding, so assigning a second config object to the same
            // frame would try to bind the same Text property twice.
            txtName.DataBindings.Add("Text", dbConnectionConfig, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            // OnPropertyChanged pushes each edit into the config as it is typed, not only when the
            // box loses focus.
            txtServerIP.DataBindings.Add("Text", dbConnectionConfig, "IpAddress", false, DataSourceUpdateMode.OnPropertyChanged);
            txtServerPort.DataBindings.Add("Text", dbConnectionConfig, "Port", false, DataSourceUpdateMode.OnPropertyChanged);
            txtServerLogin.DataBindings.Add("Text", dbConnectionConfig, "UserName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDatabaseName.DataBindings.Add("Text", dbConnectionConfig, "DatabaseName", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components is disposed only when disposing is true; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every BeginInit and SuspendLayout at the top is paired with an EndInit or ResumeLayout
        /// at the end, so the settings apply as one batch. The IP row is split so its widths add up
        /// to the 272 px row: the IP item is 202 px at x 0, a 10 px spacer showing ':' sits at x
        /// 202, and the port item is fixed at 60 px at x 212.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.txtServerPort = new TextEdit();
            this.txtDatabaseName = new TextEdit();
            this.txtServerPassword = new TextEdit();
            this.txtServerLogin = new TextEdit();
            this.txtServerIP = new TextEdit();
            this.txtName = new TextEdit();
            this.cmbDbProviderKind = new SimpleLookUpEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.txtServerPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDatabaseName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtServerPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtServerLogin.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbDbProviderKind.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.layoutControl);
            this.pnlContainer.Size = new Size(280, 154);
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.txtServerPort);
            this.layoutControl.Controls.Add(this.txtDatabaseName);
            this.layoutControl.Controls.Add(this.txtServerPassword);
            this.layoutControl.Controls.Add(this.txtServerLogin);
            this.layoutControl.Controls.Add(this.txtServerIP);
            this.layoutControl.Controls.Add(this.txtName);
            this.layoutControl.Controls.Add(this.cmbDbProviderKind);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(530, 204, 250, 350);
            this.layoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new Size(280, 154);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // txtServerPort
            // 
            this.txtServerPort.EditValue = "";
            this.txtServerPort.Location = new Point(218, 54);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new Size(56, 20);
            this.txtServerPort.StyleController = this.layoutControl;
            this.txtServerPort.TabIndex = 4;
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new Point(71, 126);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new Size(203, 20);
            this.txtDatabaseName.StyleController = this.layoutControl;
            this.txtDatabaseName.TabIndex = 7;
            // 
            // txtServerPassword
            // 
            this.txtServerPassword.Location = new Point(71, 102);
            this.txtServerPassword.Name = "txtServerPassword";
            this.txtServerPassword.Properties.PasswordChar = '*';
            this.txtServerPassword.Size = new Size(203, 20);
            this.txtServerPassword.StyleController = this.layoutControl;
            this.txtServerPassword.TabIndex = 6;
            // 
            // txtServerLogin
            // 
            this.txtServerLogin.Location = new Point(71, 78);
            this.txtServerLogin.Name = "txtServerLogin";
            this.txtServerLogin.Size = new Size(203, 20);
            this.txtServerLogin.StyleController = this.layoutControl;
            this.txtServerLogin.TabIndex = 5;
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new Point(71, 54);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new Size(133, 20);
            this.txtServerIP.StyleController = this.layoutControl;
            this.txtServerIP.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(71, 30);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(203, 20);
            this.txtName.StyleController = this.layoutControl;
            this.txtName.TabIndex = 2;
            // 
            // cmbDbProviderKind
            // 
            this.cmbDbProviderKind.Location = new Point(71, 6);
            this.cmbDbProviderKind.Name = "cmbDbProviderKind";
            this.cmbDbProviderKind.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cmbDbProviderKind.Properties.DisplayMember = "Name";
            this.cmbDbProviderKind.Properties.HighlightedItemStyle = HighlightStyle.Skinned;
            this.cmbDbProviderKind.Properties.NullText = "[wybierz wartość]";
            this.cmbDbProviderKind.Properties.ShowFooter = false;
            this.cmbDbProviderKind.Properties.ShowHeader = false;
            this.cmbDbProviderKind.Properties.ValueMember = "Value";
            this.cmbDbProviderKind.Size = new Size(203, 20);
            this.cmbDbProviderKind.StyleController = this.layoutControl;
            this.cmbDbProviderKind.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new Size(280, 154);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbDbProviderKind;
            this.layoutControlItem1.CustomizationFormText = "Typ bazy";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(272, 24);
            this.layoutControlItem1.Text = "Typ bazy";
            this.layoutControlItem1.TextSize = new Size(61, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtName;
            this.layoutControlItem2.CustomizationFormText = "Nazwa";
            this.layoutControlItem2.Location = new Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(272, 24);
            this.layoutControlItem2.Text = "Nazwa";
            this.layoutControlItem2.TextSize = new Size(61, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtServerIP;
            this.layoutControlItem3.CustomizationFormText = "Adres IP";
            this.layoutControlItem3.Location = new Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(202, 24);
            this.layoutControlItem3.Text = "Adres IP";
            this.layoutControlItem3.TextSize = new Size(61, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtServerLogin;
            this.layoutControlItem4.CustomizationFormText = "Login";
            this.layoutControlItem4.Location = new Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(272, 24);
            this.layoutControlItem4.Text = "Login";
            this.layoutControlItem4.TextSize = new Size(61, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtServerPassword;
            this.layoutControlItem5.CustomizationFormText = "Hasło";
            this.layoutControlItem5.Location = new Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(272, 24);
            this.layoutControlItem5.Text = "Hasło";
            this.layoutControlItem5.TextSize = new Size(61, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtDatabaseName;
            this.layoutControlItem6.CustomizationFormText = "Baza danych";
            this.layoutControlItem6.Location = new Point(0, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(272, 26);
            this.layoutControlItem6.Text = "Baza danych";
            this.layoutControlItem6.TextSize = new Size(61, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtServerPort;
            this.layoutControlItem7.CustomizationFormText = "Port";
            this.layoutControlItem7.Location = new Point(212, 48);
            this.layoutControlItem7.MaxSize = new Size(60, 24);
            this.layoutControlItem7.MinSize = new Size(60, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(60, 24);
            this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Port";
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "Separator";
            this.emptySpaceItem1.Location = new Point(202, 48);
            this.emptySpaceItem1.MaxSize = new Size(10, 0);
            this.emptySpaceItem1.MinSize = new Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(10, 24);
            this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = ":";
            this.emptySpaceItem1.TextSize = new Size(61, 0);
            this.emptySpaceItem1.TextVisible = true;
            // 
            // DbConnectionEditFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BtnCancelSettings.TabIndex = 100;
            this.BtnCancelSettings.Text = "Anuluj";
            this.BtnOkSettings.TabIndex = 99;
            this.BtnOkSettings.Text = "Ok";
            this.Caption = "Edycja połączenia bazodanowego";
            this.Name = "DbConnectionEditFrame";
            this.Size = new Size(280, 184);
            ((ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.txtServerPort.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDatabaseName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtServerPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.txtServerLogin.Properties)).EndInit();
            ((ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbDbProviderKind.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
