/*
 * Builds a plain-text diagnostic report for a caught exception and shows it in a small top-most
 * dialog that can copy the report to the clipboard or e-mail it. The constructor gathers the
 * logged user's unit and identity, time, CPU architecture, operating system, memory figures from a
 * native call, client IPs, database settings, the active window and the whole exception chain into
 * one string field. Both button handlers read that same string, so they depend on the constructor
 * having run to the end. The send handler also loads SMTP settings for the user's unit and
 * decrypts a stored password before sending.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Entities.Main;

namespace Obvetor.ObraTix.GUIFramework
{
	public class ErrorForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Built once in the constructor and shared by the clipboard and e-mail actions. It starts
		/// as null, which += treats as an empty string.
		/// </summary>
		private string exeptionMessage;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClipboard;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSendEmail;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControlBug;
		private ToolTip toolTip;

		#region Check hardware for error form
		/// <summary>
		/// Sequential layout keeps the fields in the order the native memory status structure
		/// expects, so they must not be reordered or resized.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct MemoryStatus
		{
			public uint Length;
			public uint MemoryLoad;
			public ulong TotalPhysical;
			public ulong AvailablePhysical;
			public ulong TotalPageFile;
			public ulong AvailablePageFile;
			public ulong TotalVirtual;
			public ulong AvailableVirtual;
			public ulong AvailableExtendedVirtual;
		}

		[DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatusEx")]
		private static extern void GlobalMemoryStatusEx(out MemoryStatus stat);
		#endregion

		public ErrorForm(Exception e)
		{
			// Must run first: it creates labelControlBug, and it sets a fixed title that the next
			// line then replaces.
			InitializeComponent();

			Text = "Błąd systemu " + Application.ProductName;
			// Concatenating GetType() gives the full type name. The label does not wrap, so a long
			// message is cut off at the label's width.
			labelControlBug.Text = e.GetType() + " - " + e.Message;

			// With no logged user the report starts at the time line, with no unit or user lines.
			if (Framework.LoggedUser != null)
			{
				if (Framework.LoggedUser.OU != null)
				{
					exeptionMessage += Framework.LoggedUser.OU.Number + " - " + Framework.LoggedUser.OU.Name + " (ID: " + Framework.LoggedUser.OU.Id + ")" + Environment.NewLine;
				}
				exeptionMessage += "Użytkownik: " + Framework.LoggedUser.UserName + " (ID: " + Framework.LoggedUser.UserId + ")" + Environment.NewLine;
			}

			MemoryStatus status = new MemoryStatus();
			// GlobalMemoryStatusEx reads Length as the structure size: two uint fields plus seven
			// ulong fields, 4 + 4 + 7 × 8 = 64 bytes.
			status.Length = 64;
			GlobalMemoryStatusEx(out status);

			// Day comes first, with a 24-hour clock.
			exeptionMessage += "Czas wystąpienia: " + Framework.GetBusinessTime().ToString("dd-MM-yyyy HH:mm:ss") + Environment.NewLine;
			exeptionMessage += "Architektura CPU: " + Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") + Environment.NewLine;
			exeptionMessage += "System operacyjny: " + Environment.OSVersion + Environment.NewLine;
			// Integer division truncates: 8,589,934,592 bytes shows as 8192MB.
			exeptionMessage += "Dostępny RAM: " + status.TotalPhysical / 1024 / 1024 + "MB" + Environment.NewLine;
			// MemoryLoad is the percent of physical memory in use, so a load of 37 shows as 63%
			// free.
			exeptionMessage += "Wolny RAM: " + status.AvailablePhysical / 1024 / 1024 + "MB (" + (100 - status.MemoryLoad) + "%)" + Environment.NewLine;
			// WorkingSet64 is this process's physical memory in bytes, truncated to whole
			// megabytes like the lines above.
			exeptionMessage += "Zaalokowany RAM: " + Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024 + "MB" + Environment.NewLine;
			exeptionMessage += "IP stanowiska: ";
			// Each address is followed by ", ", including the last one. An empty list leaves the
			// label with nothing after it.
			foreach (string ipStation in Framework.ClientIPList)
				exeptionMessage += ipStation + ", ";

			exeptionMessage += Environment.NewLine;
			// Written even when FactoryProvider is null, so this line is always in the report.
			exeptionMessage += "DB PROD: "+Framework.DBProd + Environment.NewLine;
			if (Framework.FactoryProvider != null)
			{
				exeptionMessage += "DB IP: " + Framework.FactoryProvider.DBIpAddress + ":" + Framework.FactoryProvider.DBPort + Environment.NewLine;
				exeptionMessage += "DB SID: " + Framework.FactoryProvider.DBPath + Environment.NewLine;
			}

			if (Framework.OpenWindowsManager != null)
			{
				// Each item is cast to ObvetorForm by the foreach.
				foreach (ObvetorForm obvetorForm in Framework.OpenWindowsManager.GetAllOpenForms())
				{
					if (obvetorForm.IsActive)
					{
						exeptionMessage += "Aktywna formatka: " + obvetorForm.Text + Environment.NewLine;
						// Only the first active form found is reported.
						break;
					}
				}
			}
			exeptionMessage += Environment.NewLine;
			// The outer exception comes after a blank line that separates it from the environment
			// block.
			exeptionMessage += GetExceptionString(e);

			// Inner exceptions are appended outermost first, each after a blank line.
			Exception inner = e.InnerException;
			while (inner != null)
			{
				exeptionMessage += Environment.NewLine + Environment.NewLine + GetExceptionString(inner);
				inner = inner.InnerException;
			}
		}

		/// <summary>
		/// Formats one exception as its message, a blank line, one line per Data entry, a blank
		/// line and the stack trace. It does not follow InnerException; the constructor walks that
		/// chain itself.
		/// </summary>
		private string GetExceptionString(Exception e)
		{
			string exceptionString = e.Message + Environment.NewLine + Environment.NewLine;
			foreach (object key in e.Data.Keys)
			{
				// The key and value are joined with no separator.
				exceptionString += key.ToString() + e.Data[key].ToString() + Environment.NewLine;
			}
			// StackTrace is null for an exception that was never thrown, and concatenation then
			// adds nothing.
			return exceptionString + Environment.NewLine + e.StackTrace;
		}

		private void SimpleButtonSendEmail_Click(object sender, EventArgs e)
		{
			simpleButtonSendEmail.Appearance.ForeColor = System.Drawing.Color.Black;
			// Pumps pending messages so the black text is painted before Send blocks the UI
			// thread, for up to 15 seconds.
			Application.DoEvents();

			// Without a logged user, a new ErrorReportingConfiguration is used in place of the
			// settings for the user's unit.
			ErrorReportingConfiguration errorReportingConfiguration = Framework.LoggedUser != null ? Framework.SystemParameters.GetErrorReportingConfiguration(Framework.LoggedUser.OUId) : new ErrorReportingConfiguration();

			MailMessage mailMessage = new MailMessage();
			// The recipient depends only on the client type of the running system.
			if (Framework.SystemSequence.ClientType == Obvetor.XACCv3.XClientType.XClientSWDSTv3)
			{
				mailMessage.To.Add("maps@reports.example");
			}
			else
			{
				mailMessage.To.Add("service@reports.example");
			}
			// Runs before the try block, so an address that MailAddress rejects throws out of the
			// click handler and does not turn the button red.
			mailMessage.From = new MailAddress(errorReportingConfiguration.Email);
			if (Framework.LoggedUser != null && Framework.LoggedUser.OU != null)
			{
				// A unit in the subject is only possible with a logged user. Otherwise the
				// production database value identifies the source.
				mailMessage.Subject = "[EXCEPTION " + Application.ProductName + "] " + Framework.LoggedUser.OU.Number + " - " + Framework.LoggedUser.OU.Name + " - " + Application.ProductVersion;
			}
			else
			{
				mailMessage.Subject = "[EXCEPTION " + Application.ProductName + "] " + "DB PROD: " + Framework.DBProd + " - " + Application.ProductVersion;
			}
			mailMessage.Body = exeptionMessage;

			string password = string.Empty;
			// With no stored password, the credential is sent with an empty password.
			if (!string.IsNullOrEmpty(errorReportingConfiguration.Pwd))
			{
				// The stored password is encrypted. The key and IV are base64-decoded on every
				// click, outside the try block.
				password = StandardOperations.DecryptText(errorReportingConfiguration.Pwd, Convert.FromBase64String(Framework.AesKey), Convert.FromBase64String(Framework.AesIV));
			}

			SmtpClient smtpClient = new SmtpClient(errorReportingConfiguration.Host);
			// In milliseconds, so 15000 allows 15 seconds.
			smtpClient.Timeout = 15000;
			// Default credentials are turned off so the NetworkCredential below is the one used.
			smtpClient.UseDefaultCredentials = false;
			smtpClient.Credentials = new NetworkCredential(errorReportingConfiguration.Username, password);
			smtpClient.Port = errorReportingConfiguration.Port;
			smtpClient.EnableSsl = errorReportingConfiguration.UseSSL;

			try
			{
				// A synchronous call: the dialog does not respond until it returns or times out.
				smtpClient.Send(mailMessage);

				simpleButtonSendEmail.Appearance.ForeColor = System.Drawing.Color.Green;
				simpleButtonSendEmail.Appearance.Font = new System.Drawing.Font(simpleButtonSendEmail.Appearance.Font, System.Drawing.FontStyle.Bold);
				// Disabled after a successful send so the report goes out only once. After a
				// failure it stays enabled for a retry.
				simpleButtonSendEmail.Enabled = false;

				// The tooltip is shown only while the form is on screen. PointToClient turns the
				// screen mouse position into form coordinates.
				if (Visible)
				{
					toolTip.ToolTipIcon = ToolTipIcon.Info;
					toolTip.Show("Poprawnie wysłano raport z błędem.", this, PointToClient(System.Windows.Forms.Control.MousePosition), 3000);
				}
			}
			catch (Exception ex)
			{
				// The logger may be absent, so the error is only logged when one exists.
				if(Framework.Logger != null) Framework.Logger.Error(ex);

				// Red bold text marks the failure, and the button stays enabled.
				simpleButtonSendEmail.Appearance.ForeColor = System.Drawing.Color.Red;
				simpleButtonSendEmail.Appearance.Font = new System.Drawing.Font(simpleButtonSendEmail.Appearance.Font, System.Drawing.FontStyle.Bold);

				if (Visible)
				{
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					toolTip.Show("Błąd wysyłania raportu.\nSpróbuj ponownie.", this, PointToClient(System.Windows.Forms.Control.MousePosition), 3000);
				}
			}
		}

		private void SimpleButtonClose_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// The constructor always assigns the field through +=, so it is never null here.
		/// </summary>
		private void SimpleButtonClipboard_Click(object sender, EventArgs e)
		{
			Clipboard.Clear();
			Clipboard.SetData(DataFormats.Text, exeptionMessage);
		}

		/// <summary>
		/// The components container owns the tooltip, so the tooltip is disposed with it.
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
		/// Lays out a fixed tool window that stays on top and opens centred on screen. Its three
		/// buttons are anchored bottom-left under the message label. The title set here is replaced
		/// by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			simpleButtonClipboard = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonSendEmail = new DevExpress.XtraEditors.SimpleButton();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			labelControlBug = new DevExpress.XtraEditors.LabelControl();
			toolTip = new System.Windows.Forms.ToolTip(components);
			SuspendLayout();
			// 
			// simpleButtonClipboard
			// 
			simpleButtonClipboard.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			simpleButtonClipboard.Location = new System.Drawing.Point(12, 92);
			simpleButtonClipboard.Name = "simpleButtonClipboard";
			simpleButtonClipboard.Size = new System.Drawing.Size(107, 23);
			simpleButtonClipboard.TabIndex = 2;
			simpleButtonClipboard.Text = "Kopiuj do schowka";
			simpleButtonClipboard.Click += new System.EventHandler(SimpleButtonClipboard_Click);
			// 
			// simpleButtonClose
			// 
			simpleButtonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			simpleButtonClose.Location = new System.Drawing.Point(231, 92);
			simpleButtonClose.Name = "simpleButtonClose";
			simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			simpleButtonClose.TabIndex = 3;
			simpleButtonClose.Text = "Zamknij";
			simpleButtonClose.Click += new System.EventHandler(SimpleButtonClose_Click);
			// 
			// simpleButtonSendEmail
			// 
			simpleButtonSendEmail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			simpleButtonSendEmail.Location = new System.Drawing.Point(125, 92);
			simpleButtonSendEmail.Name = "simpleButtonSendEmail";
			simpleButtonSendEmail.Size = new System.Drawing.Size(100, 23);
			simpleButtonSendEmail.TabIndex = 4;
			simpleButtonSendEmail.Text = "Raportuj e-mail";
			simpleButtonSendEmail.Click += new System.EventHandler(SimpleButtonSendEmail_Click);
			// 
			// labelControl1
			// 
			labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			labelControl1.Location = new System.Drawing.Point(80, 10);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new System.Drawing.Size(166, 16);
			labelControl1.TabIndex = 5;
			labelControl1.Text = "W systemie wystąpił błąd";
			// 
			// labelControlBug
			// 
			labelControlBug.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelControlBug.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			labelControlBug.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlBug.Location = new System.Drawing.Point(12, 37);
			labelControlBug.Name = "labelControlBug";
			labelControlBug.Size = new System.Drawing.Size(295, 44);
			labelControlBug.TabIndex = 6;
			labelControlBug.Text = "Treść błędu";
			// 
			// toolTip
			// 
			toolTip.ShowAlways = true;
			toolTip.ToolTipTitle = "Raport e-mail";
			// 
			// ErrorForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(319, 127);
			Controls.Add(labelControlBug);
			Controls.Add(labelControl1);
			Controls.Add(simpleButtonSendEmail);
			Controls.Add(simpleButtonClose);
			Controls.Add(simpleButtonClipboard);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Name = "ErrorForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Błąd systemu SWD-ST 3";
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
