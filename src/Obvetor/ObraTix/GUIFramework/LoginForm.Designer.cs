namespace Obvetor.ObraTix.GUIFramework
{
  partial class LoginForm
  {
    private System.ComponentModel.IContainer components = null;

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
      this.labelControlUser = new DevExpress.XtraEditors.LabelControl();
      this.labelControlPass = new DevExpress.XtraEditors.LabelControl();
      this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
      this.textEditLogin = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonLogin = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlLoginMsg = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditLogin.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlUser
      // 
      this.labelControlUser.Location = new System.Drawing.Point(12, 12);
      this.labelControlUser.Name = "labelControlUser";
      this.labelControlUser.Size = new System.Drawing.Size(54, 13);
      this.labelControlUser.TabIndex = 0;
      this.labelControlUser.Text = "Użytkownik";
      // 
      // labelControlPass
      // 
      this.labelControlPass.Location = new System.Drawing.Point(39, 38);
      this.labelControlPass.Name = "labelControlPass";
      this.labelControlPass.Size = new System.Drawing.Size(27, 13);
      this.labelControlPass.TabIndex = 2;
      this.labelControlPass.Text = "Hasło";
      // 
      // textEditPassword
      // 
      this.textEditPassword.EditValue = "";
      this.textEditPassword.Location = new System.Drawing.Point(72, 35);
      this.textEditPassword.Name = "textEditPassword";
      this.textEditPassword.Properties.MaxLength = 200;
      this.textEditPassword.Properties.PasswordChar = '*';
      this.textEditPassword.Size = new System.Drawing.Size(156, 20);
      this.textEditPassword.TabIndex = 3;
      // 
      // textEditLogin
      // 
      this.textEditLogin.EditValue = "";
      this.textEditLogin.Location = new System.Drawing.Point(72, 9);
      this.textEditLogin.Name = "textEditLogin";
      this.textEditLogin.Properties.MaxLength = 50;
      this.textEditLogin.Size = new System.Drawing.Size(156, 20);
      this.textEditLogin.TabIndex = 1;
      // 
      // simpleButtonLogin
      // 
      this.simpleButtonLogin.Location = new System.Drawing.Point(72, 72);
      this.simpleButtonLogin.Name = "simpleButtonLogin";
      this.simpleButtonLogin.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonLogin.TabIndex = 4;
      this.simpleButtonLogin.Text = "Zaloguj";
      this.simpleButtonLogin.Click += new System.EventHandler(this.SimpleButtonLogin_Click);
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonCancel.Location = new System.Drawing.Point(153, 72);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 5;
      this.simpleButtonCancel.Text = "Wyjście";
      this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
      // 
      // labelControlLoginMsg
      // 
      this.labelControlLoginMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.labelControlLoginMsg.Appearance.Options.UseFont = true;
      this.labelControlLoginMsg.Appearance.Options.UseTextOptions = true;
      this.labelControlLoginMsg.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControlLoginMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.labelControlLoginMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLoginMsg.Location = new System.Drawing.Point(12, 6);
      this.labelControlLoginMsg.Name = "labelControlLoginMsg";
      this.labelControlLoginMsg.Size = new System.Drawing.Size(216, 60);
      this.labelControlLoginMsg.TabIndex = 6;
      this.labelControlLoginMsg.Text = "Trwa logowanie...";
      this.labelControlLoginMsg.Visible = false;
      // 
      // LoginForm
      // 
      this.AcceptButton = this.simpleButtonLogin;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.simpleButtonCancel;
      this.ClientSize = new System.Drawing.Size(240, 105);
      this.Controls.Add(this.labelControlLoginMsg);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonLogin);
      this.Controls.Add(this.textEditLogin);
      this.Controls.Add(this.textEditPassword);
      this.Controls.Add(this.labelControlPass);
      this.Controls.Add(this.labelControlUser);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimumSize = new System.Drawing.Size(246, 137);
      this.Name = "LoginForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Logowanie";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditLogin.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.LabelControl labelControlUser;
    private DevExpress.XtraEditors.LabelControl labelControlPass;
    private DevExpress.XtraEditors.TextEdit textEditPassword;
    private DevExpress.XtraEditors.TextEdit textEditLogin;
    private DevExpress.XtraEditors.SimpleButton simpleButtonLogin;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.LabelControl labelControlLoginMsg;
  }
}
