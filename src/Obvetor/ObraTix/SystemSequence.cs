using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Obvetor.DBAccess.Implementation;
using Obvetor.Devices;
using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Implementation;
using Obvetor.Shared;
using Obvetor.Shared.Licencing;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.Shared.Licencing.Management;
using Obvetor.XACCv3;
using Obvetor.XACCv3.Frames;
using Obvetor.XACCv3.GPSSim;
using Obvetor.XACCv3.WiFiSim;
using Obvetor.XACCv3.Exceptions;
using Obvetor.ObraTix.DictionaryFrameworks;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.RoleFramework;
using Obvetor.ObraTix.Model.Entities.Roles;
using Obvetor.ObraTix.Model.Entities.Users;
using Obvetor.ObraTix.Model.Entities.Users.PasswordPolicy;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Localization;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix
{
	/// <summary>
	/// System start procedure:
	/// 
	/// 1. Log Message (File)
	/// 2. Shared Framework Initialization, 
	/// 3. Initial XACS connection without user,
	/// 4. DB provider initialization and establishing of database connection,
	/// 5. User log in check (When userLogin is not empty: Login, Password are check against userLogin, userPassword + Application version checking),
	/// 6. XACS connection (Connection with user),
	/// 7. Synchronize services with new connection to DB,
	/// 8. Check user certificates,
	/// 9. Create MainForm.
	/// </summary>
	public class SystemSequence<MainFormType, FormTypesConsts> :
		ApplicationContext, ISystemSequence
		where MainFormType : ObraTix.GUIFramework.MainForm, new()
		where FormTypesConsts : ObraTix.GUIFramework.ObvetorFormType
	{
		#region - Fields -

		private readonly AutoResetEvent	threadBlocker		= new AutoResetEvent(false);
		/// <summary>
		/// Opened after a successful login; an empty value means nothing is opened.
		/// </summary>
		private	string				hiperlinkToHandle	= string.Empty;

		#endregion

		#region - Properties -

		/// <summary>
		/// Temporary anonymous XACS connection.
		/// </summary>
		private IXACC tempXACC;

		/// <summary>
		/// Login form.
		/// </summary>
		private GUIFramework.LoginForm loginForm;

		/// <summary>
		/// Gets or sets the xacs ip.
		/// </summary>
		/// <value>The xacs ip.</value>
		private string xacsIP;

		/// <summary>
		/// Gets or sets the xacs port.
		/// </summary>
		/// <value>The xacs port.</value>
		private int xacsPort;

		/// <summary>
		/// Gets or sets the type of the client.
		/// </summary>
		/// <value>The type of the client.</value>
		private XClientType clientType;

		/// <summary>
		/// Gets or sets the splash.
		/// </summary>
		/// <value>The splash.</value>
		private GUIFramework.SplashScreenForm splash;

		/// <summary>
		/// Gets or sets the user login.
		/// </summary>
		/// <value>The user login.</value>
		private string	userLogin;
		/// <summary>
		/// Gets or sets the user password.
		/// </summary>
		/// <value>The user password.</value>
		private string userPassword;

		/// <summary>
		/// Kept exactly as received so it can be passed unchanged to the Old executable when
		/// falling back to it.
		/// </summary>
		private string encryptedUserPassword;
		/// <summary>
		/// Gets or sets the provider kind.
		/// </summary>
		/// <value>The provider kind.</value>
		private ObvetorDBProviderKind providerKind;

		/// <summary>
		/// Gets or sets the time interval for time synchronization with DB
		/// </summary>
		private int timeSynchronizationInterval;

		/// <summary>
		/// Wheter to refresh additional DB connections after sleep mode in paralel thread
		/// </summary>
		private bool refreshDBConnections;

		#endregion

		#region - Constructors -

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationContext"/> class without anything
		/// to start with.
		/// </summary>
		public SystemSequence(XClientType clientType)
		{
			// Ustawienie kultury
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl-PL");

			// Ustawienie warunkow dzialania aplikacji
			Application.EnableVisualStyles();
			// WinForms requires this before any window is created. The constructor may show
			// ChooseDataBaseForm and input boxes further down.
			Application.SetCompatibleTextRenderingDefault(false);

			// Rejestracja bonusowych skorek
			DevExpress.UserSkins.BonusSkins.Register();

			// Ustawienia lookandfeel
			SkinManager.EnableFormSkins();
			Framework.LookAndFeel = new DefaultLookAndFeel();
			Framework.LookAndFeel.LookAndFeel.SkinName = "Caramel";

			// Odczytanie danych konfiguracyjnych
			int lenght = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
			string cdir = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - lenght);

			GUIFramework.SystemSequence.SystemSequenceSettings	configuration = null;
			if (File.Exists(cdir + "main_settings.xml"))
			{
				configuration = XMLSerializationUtility.DeserializeObject<GUIFramework.SystemSequence.SystemSequenceSettings>(File.ReadAllText(cdir + "main_settings.xml"));
			}

			if (configuration == null)
			{
				// Kreowanie nowej konfiguracji
				configuration = new GUIFramework.SystemSequence.SystemSequenceSettings();

				// Wybor Bazy danych do obslugi dla zwyczajzego uzytkownika
				bool inputed = true;
				// Only BSIS chooses a database. Other clients keep the provider kind of a new
				// settings object.
				if (clientType == XClientType.BSIS)
				{
					GUIFramework.ChooseDataBaseForm dialog = new GUIFramework.ChooseDataBaseForm();
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						configuration.ProviderKind = dialog.ProviderKind;
					}
					else
					{
						inputed = false;
					}
				}

				// Zapamietanie danych
				if (inputed)
				{
					// Wprowadzanie Adresu IP serwera XACS
					GUIFramework.InputBoxResult ibIPresult		= GUIFramework.InputBox.Show("Proszę podać adres IP serwera XACS", "Konfiguracja " + Application.ProductName, "127.0.0.1", null);

					if (ibIPresult.OK)
					{
						configuration.XacsIp			= ibIPresult.Text.Trim();

						// Wprowadzanie PORTu serwera XACS
						GUIFramework.InputBoxResult ibPortresult	= GUIFramework.InputBox.Show("Proszę podać port serwera XACS",	"Konfiguracja " + Application.ProductName, (configuration.ProviderKind == ObvetorDBProviderKind.Firebird25 ? "2525" : "8221"), null);
						if (ibPortresult.OK)
						{
							int port = (configuration.ProviderKind == ObvetorDBProviderKind.Firebird25 ? 2525 : 8221);
							// TryParse sets port to 0 when it fails, but in that case the value is
							// never stored.
							if (int.TryParse(ibPortresult.Text.Trim(), out port))
							{
								configuration.XacsPort	= port;

								// The file is written only when both the address and a numeric
								// port were accepted. Cancelling either prompt, or typing a
								// non-numeric port, leaves nothing saved, so the questions come
								// back on the next start while this session uses whatever was
								// filled in.
								File.WriteAllText(cdir	+ "main_settings.xml", XMLSerializationUtility.SerializeObject<GUIFramework.SystemSequence.SystemSequenceSettings>(configuration));
							}
						}
					}
				}
			}
			
			this.xacsIP				= configuration.XacsIp;
			this.xacsPort			= configuration.XacsPort;
			this.providerKind		= configuration.ProviderKind;
			// Clamped to the range 45..300. Examples: 30 becomes 45, 600 becomes 300, and 120
			// stays 120.
			this.timeSynchronizationInterval = (configuration.TimeSynchronizationInterval < 45 ? 45 : configuration.TimeSynchronizationInterval > 300 ? 300 : configuration.TimeSynchronizationInterval);
			this.refreshDBConnections = configuration.RefreshDBConnections;
			
			// Identyfikacja klienta
			this.clientType			= clientType;
		}

		public SystemSequence(XClientType clientType, string userLogin, string userPassword)
			: this(clientType)
		{
			this.userLogin	= userLogin;
			encryptedUserPassword = userPassword;

			// These decodes sit outside the try, so a malformed key or IV throws from the
			// constructor even when the password is empty.
			byte[] key = Convert.FromBase64String(Framework.AesKey);
			byte[] iv = Convert.FromBase64String(Framework.AesIV);
			// Any decryption failure leaves an empty password, so the later login check fails
			// instead of the constructor throwing. A null or empty input also gives an empty
			// password.
			try
			{
				if (!string.IsNullOrEmpty(userPassword))
				{
					if (providerKind == ObvetorDBProviderKind.Firebird25)
					{
						this.userPassword = ServicesFirebird25.Implementation.Users.UsersServiceFirebird25Impl.DecryptText(userPassword);
					}
					else
					{
						this.userPassword = StandardOperations.DecryptText(userPassword, key, iv);
					}
				}
				else
				{
					this.userPassword = string.Empty;
				}
			}
			catch
			{
				this.userPassword = string.Empty;
			}
		}
		#endregion

		#region - Events -

		/// <summary>
		/// Occurs when close startup sequence and before closing asynchronous thread.
		/// </summary>
		public event EventHandler CloseSequenceExecuted;

		#endregion

		public string HiperlinkToHandleAfterLogin
		{
			get
			{
				return hiperlinkToHandle;
			}
			set
			{
				hiperlinkToHandle = value;
			}
		}
		#region - Public methods -

		/// <summary>
		/// Gets the type of the client.
		/// </summary>
		/// <value>The type of the client.</value>
		public XClientType ClientType
		{
			get
			{
				return clientType;
			}
		}

		/// <summary>
		/// Executes the start sequence of the application.
		/// </summary>
		/// <returns>True if finished successfuly</returns>
		public bool ExecuteStartSequence()
		{
			// Returns true when the login form or the main form is shown, and false otherwise,
			// usually after the stop sequence has run. Called again on Retry, from LogOut and from
			// the database error handler.
			try
			{
				// Create the splash screen
				if (splash == null || splash.IsDisposed || splash.Disposing) { splash = new GUIFramework.SplashScreenForm(clientType); }
				// Show Splash Screen
				splash.Show();
				splash.BringToFront();
				// Lets the splash paint before the blocking work that follows on the UI thread.
				Application.DoEvents();
				// Create log directory
				if (!Directory.Exists(Application.LocalUserAppDataPath + "\\log\\"))
				{
					Directory.CreateDirectory(Application.LocalUserAppDataPath + "\\log\\");
				}

				#region -- First Logging --

				DataFramework.Logger	= new LogWriter.SimpleLogWriter(Application.ProductName + " wersja " + Application.ProductVersion);
				LogWriter.LogDestinations.FileLogDestination fileLogDest = new LogWriter.LogDestinations.FileLogDestination();
				System.Collections.Generic.Dictionary<string, string> logparams = new System.Collections.Generic.Dictionary<string, string>();
				logparams.Add("directory", Application.LocalUserAppDataPath + "\\log\\");
				logparams.Add("multiplicity", "one");
				logparams.Add("dayAmount", "30");
				logparams.Add("maxFileSize", "5000000");
				fileLogDest.Create(logparams);
				// Initiating log writer
				DataFramework.Logger.AddDestination(fileLogDest);

				// Logger for XACS
				Obvetor.XACCv3.XACCFramework.Logger = DataFramework.Logger;

				// Progress splash form
				splash.MakeProgress();

				#endregion

				// Del temporary directory
				try
				{
					// The temp folder is emptied on every start. Failures are only logged and
					// never stop startup.
					DirectoryInfo tempDir = new DirectoryInfo(Path.GetTempPath() + "ObraTix");
					if (tempDir.Exists)
					{
						// Delete temp files in DIR
						foreach (FileInfo info in tempDir.GetFiles())
						{
							info.Delete();
						}
						// Delete all temp dirs
						foreach (DirectoryInfo info in tempDir.GetDirectories())
						{
							info.Delete(true);
						}
					}
					else
					{
						tempDir.Create();
					}

				}
				catch (Exception ex)
				{
					Framework.Logger.Error(ex);
				}

				// Progress splash form
				splash.MakeProgress();

				// Prepair anonymous connection
				if (providerKind == ObvetorDBProviderKind.Firebird25)
				{
					tempXACC = new GUIFramework.AccAdapter("Anonymous", XClientType.Unknown);
				}
				else
				{
					tempXACC					= new Obvetor.XACCv3.XACC(XClientType.Unknown);
					tempXACC.ClientUsername		= "Anonymous";
				}
				tempXACC.AdditionalInfo		= Application.ProductVersion;
				tempXACC.ExceptionOccured		+= this.TempXACC_ExceptionOccured;
				tempXACC.ConnectionEstablished	+= this.TempXACC_ConnectionEstablished;
				tempXACC.RemoteAddress			= xacsIP;
				tempXACC.RemotePort				= xacsPort;
				tempXACC.ClientGrups.Add(-1);

				// Progress splash form
				splash.MakeProgress();
				// Reset must come before Open so that a signal left over from an earlier run
				// cannot release the wait below early. The handlers are attached above, before
				// Open, so a fast connect is not missed.
				threadBlocker.Reset();
				// Connect to server
				tempXACC.Open();

				// Progress splash form
				splash.MakeProgress();
				// Blocks the UI thread with no timeout. It returns only after
				// TempXACC_ConnectionEstablished or TempXACC_ExceptionOccured calls Set, and then
				// Connected decides which branch runs.
				threadBlocker.WaitOne();

				// Connection established
				if (tempXACC.Connected)
				{
					// Progress splash form
					splash.MakeProgress();

					// ZAPEWNIA POPRAWNOŚĆ PRZEKRÓJU AKTORA!!!
					if (providerKind == ObvetorDBProviderKind.Oracle)
					{
						// The anonymous connection only supplies the database address, port and
						// path. LoginMode stays true with the login account until
						// ContinueAfterLogin reopens the connection as the application user. The
						// three branches differ only in provider class and account.
						DataFramework.FactoryProvider					= new ObraTix.FactoryProviders.OracleFactoryProvider();

						DataFramework.FactoryProvider.DBIpAddress		= tempXACC.DBAddress;
						DataFramework.FactoryProvider.DBPort			= tempXACC.DBPort;
						DataFramework.FactoryProvider.DBPath			= tempXACC.DBPath;
						DataFramework.FactoryProvider.LoginMode			= true;
						DataFramework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

						// Ustawienie loginu i hasła aplikacji
						DataFramework.FactoryProvider.DBUser			= "SWD_LOGIN";
						DataFramework.FactoryProvider.DBPass			= "<LOGIN_DB_PASSWORD>";

						// Obsługa zdarzeń - przechwytowanie operacji i informowanie o zakończeniu
						DataFramework.FactoryProvider.ConnectionError	+= this.FactoryProvider_ConnectionError;
					}
					else if (providerKind == ObvetorDBProviderKind.Firebird)
					{
						DataFramework.FactoryProvider					= new ObraTix.FactoryProviders.FirebirdFactoryProvider();

						DataFramework.FactoryProvider.DBIpAddress		= tempXACC.DBAddress;
						DataFramework.FactoryProvider.DBPort			= tempXACC.DBPort;
						DataFramework.FactoryProvider.DBPath			= tempXACC.DBPath;
						DataFramework.FactoryProvider.LoginMode			= true;
						DataFramework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

						// Ustawienie loginu i hasła aplikacji
						DataFramework.FactoryProvider.DBUser			= "SWD_LOGIN";
						DataFramework.FactoryProvider.DBPass			= "<LOGIN_DB_PASSWORD>";

						// Obsługa zdarzeń - przechwytowanie operacji i informowanie o zakończeniu
						DataFramework.FactoryProvider.ConnectionError	+= this.FactoryProvider_ConnectionError;

					}
					else if (providerKind == ObvetorDBProviderKind.Firebird25)
					{
						DataFramework.FactoryProvider = new ObraTix.FactoryProviders.Firebird25FactoryProvider();

						DataFramework.FactoryProvider.DBIpAddress = tempXACC.DBAddress;
						DataFramework.FactoryProvider.DBPort = tempXACC.DBPort;
						DataFramework.FactoryProvider.DBPath = tempXACC.DBPath;
						DataFramework.FactoryProvider.LoginMode = true;
						DataFramework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

						// Ustawienie loginu i hasła aplikacji
						DataFramework.FactoryProvider.DBUser = "SWD2";
						DataFramework.FactoryProvider.DBPass = "<FB25_DB_PASSWORD>";

						// Obsługa zdarzeń - przechwytowanie operacji i informowanie o zakończeniu
						DataFramework.FactoryProvider.ConnectionError += this.FactoryProvider_ConnectionError;
					}

					// Progress splash form
					splash.MakeProgress();
					// Disconect from XACS
					tempXACC.Close();

					// Progress splash form
					splash.MakeProgress();
					// Get database connection
					Framework.FactoryProvider.GetDBAccess();

					// Progress splash form
					splash.MakeProgress();

					// If DB Initialized...
					if (!(Framework.FactoryProvider == null || !Framework.FactoryProvider.DBInitilized))
					{
						// Oracle only. When the database rejects this version and a copy of the
						// executable exists in an "Old" subfolder, the app shuts down and launches
						// that copy. Example: "C:\App\Client.exe" becomes "C:\App\Old\Client.exe".
						if (providerKind == ObvetorDBProviderKind.Oracle)
						{
							int index = Application.ExecutablePath.LastIndexOf("\\");
							string oldFile = (Application.ExecutablePath.Substring(0, index) + "\\Old" + Application.ExecutablePath.Substring(index, Application.ExecutablePath.Length - index));
							if (!Framework.FactoryProvider.GetDBAccess().IsAppVersionAllowed(clientType.ToString(), Application.ProductVersion) && File.Exists(oldFile))
							{
								splash.Close();
								splash.Dispose();

								// Zamknięcie aplikacji
								ExecuteStopSequence();

								// Uruchomienie new-appki
								if (!string.IsNullOrEmpty(userLogin))
								{
									// Quotes inside the login are escaped as \" so the whole login
									// stays one argument. The password is passed still encrypted
									// as the second argument.
									string args = '"' + userLogin.Replace("\"", "\\\"") + '"' + " " + encryptedUserPassword;
									System.Diagnostics.Process.Start(oldFile, args);
								}
								else
								{
									System.Diagnostics.Process.Start(oldFile);
								}

								return false;
							}
						}

						DataFramework.DAOFactory			= Framework.FactoryProvider.GetDAOFactory();

						// Progress splash form
						splash.MakeProgress();

						DataFramework.DBProd				= Framework.FactoryProvider.DBProd;
						DataFramework.ServicesFactory		= Framework.FactoryProvider.GetServicesFactory();

						// Progress splash form
						splash.MakeProgress();

						// The help file sits next to the executable with "Pomoc.chm" appended to
						// its name. Example: "Client.exe" gives "ClientPomoc.chm".
						Framework.ContextSensitiveHelp		= new GUIFramework.ContextSensitiveHelp<FormTypesConsts>(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "Pomoc.chm");

						// Progress splash form
						splash.MakeProgress();

						// A login form that already exists is not shown twice; the else branch
						// then returns true with no new form.
						if ((Framework.FactoryProvider.DBInitilized) && (loginForm == null))
						{
							// Progress splash form
							splash.MakeProgress();

							// Jeżeli nie jest ustawiono loginu i/lub hasła w konstruktorze
							if (string.IsNullOrEmpty(userLogin))
							{
								loginForm									= new GUIFramework.LoginForm(this.xacsIP, this.xacsPort, this.clientType);
								loginForm.FormClosed						+= this.LoginForm_FormClosed;

								// Hide splashScreen
								splash.Visible = false;

								loginForm.Show();

								// True here means the login form is up. The sequence resumes in
								// LoginForm_FormClosed, which reuses the hidden splash.
								return true;
							}
							// Sprawdzenie poprawności loginu i hasła
							DataFramework.LoggedUser								= Framework.ServicesFactory.GetUsersService().LoginUserDetails(userLogin, userPassword, clientType.ToString(), true, Application.ProductVersion);

							// Nieprawiłowy login lub hasło
							if (DataFramework.LoggedUser == null)
							{
								XtraMessageBox.Show("Nieprawidłowy login lub hasło użytkownika!",
									"Błąd logowania...", MessageBoxButtons.OK, MessageBoxIcon.Warning);

								splash.Close();
								splash.Dispose();

								// Zamknięcie aplikacji
								ExecuteStopSequence();
								return false;
							}
							// Niewłaściwa wersja
							else if (DataFramework.LoggedUser.UserId == -1)
							{
								splash.Close();
								splash.Dispose();

								// Zamknięcie aplikacji
								ExecuteStopSequence();
								return false;
							}

							try
							{
								// Wszystko OK ... no to można wpuścić do środka ;)

								return ContinueAfterLogin();
							}
							finally
							{
								// The splash is closed whether ContinueAfterLogin returns or
								// throws.
								if (splash != null && !splash.Disposing && !splash.IsDisposed)
								{
									splash.Close();
									splash.Dispose();
								}
							}
						}
						else
						{
							// Close and destroy splash form
							splash.Close();
							splash.Dispose();
							return (loginForm != null);
						}
					}
					else
					{
						// Close and destroy splash form
						splash.Close();
						splash.Dispose();

						// Zamknięcie aplikacji
						return false;
					}
				}
				else
				{
					// Close and destroy splash form
					splash.Close();
					splash.Dispose();

					string msg = "Nie można nawiązać połączenia z serwerem XACS!";
					if (tempXACC != null && !string.IsNullOrEmpty(tempXACC.RemoteAddress))
					{
						msg += "\r\n\r\n";
						msg += "Obecna konfiguracja dostępu do XACS:\r\n";
						msg += "Rodzaj: " + providerKind + "\r\n";
						msg += "IP: " + tempXACC.RemoteAddress + "\r\n";
						msg += "Port: " + tempXACC.RemotePort + "\r\n";
					}
					// The logger is destroyed because a retry builds a new one at the top of the
					// sequence. Each Retry is a recursive call.
					DataFramework.Logger.Destroy();
					tempXACC.Close();
					if (XtraMessageBox.Show(msg, "Błąd nawiązywania połączenia...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
					{
						return ExecuteStartSequence();
					}
				}

				// Zamknięcie aplikacji
				ExecuteStopSequence();
				return false;
			}
			catch (Exception exn)
			{
				EmergencyLog(exn, true);
				ExecuteStopSequence(); return false;
			}
		}

		/// <summary>
		/// Executes the stop sequence of the application.
		/// </summary>
		public void ExecuteStopSequence()
		{
			// The public stop always ends the application thread.
			this.ExecuteStopSequence(true);
		}

		/// <summary>
		/// Wylogowuje z systemu użytkownika,
		/// zamyka wszystko i ponownie uruchamia system
		/// </summary>
		public void LogOut()
		{
			// Credentials are cleared so the restarted sequence shows the login form instead of
			// reusing the command-line login.
			userLogin		= string.Empty;
			userPassword	= string.Empty;
			encryptedUserPassword = string.Empty;

			// Bring current form
			Framework.OpenWindowsManager.CloseAllForms();

			// MainFormType is constrained to GUIFramework.MainForm, so the cast succeeds whenever
			// a main form exists.
			GUIFramework.MainForm	mainForm		= MainForm as GUIFramework.MainForm;
			mainForm.SaveUserSettings();
			mainForm.LoggingOut = true;

			loginForm		= null;
			// Clearing MainForm makes ApplicationContext stop watching the old window. Closing it
			// at the end of this method therefore does not end the message loop, and
			// ContinueAfterLogin's MainForm != null check lets a new main window be built.
			MainForm		= null;
			DataFramework.LoggedUser = null;

			// False keeps the application thread alive so the sequence can start again below.
			this.ExecuteStopSequence(false);
			DataFramework.ServicesFactory		= null;
			DataFramework.DAOFactory		= null;
			// CheckCertificate only tries to create a manager while CertManager is null. Without
			// this reset, the next login would reuse the old licence without checking it again.
			DictionaryFramework.CertManager	= null;
			DataFramework.DeviceManager		= null;


			// The new sequence starts while the old main form is still open. That form is closed
			// last, once it is no longer the context's MainForm.
			this.ExecuteStartSequence();
			mainForm.Close();

		}

		/// <summary>
		/// Write emergency log and show message.
		/// Warning. APPLICATION CONTEXT. NOT SESSION CONTEXT
		/// </summary>
		/// <param name="e">The e.</param>
		public void EmergencyLog(Exception e)
		{
			// Writes the log without showing a message.
			EmergencyLog(e, false);
		}

        public void CreateSWDConfiguration()
        {
            Framework.SWDConfiguration = GUIFramework.StateManager.GetCustomStateObject<GUIFramework.CustomStateObjects.SwdConfigCustomStateObject>();
            if (Framework.SWDConfiguration == null)
            {
                Framework.SWDConfiguration = new GUIFramework.CustomStateObjects.SwdConfigCustomStateObject();
                Framework.SWDConfiguration.LoadDefaults();
                GUIFramework.StateManager.SaveCustomStateObject<GUIFramework.CustomStateObjects.SwdConfigCustomStateObject>(Framework.SWDConfiguration);
            }
            else
            {
				// Default shortcuts missing by FormType are appended, then the list is sorted by
				// Description and reindexed from 0. An empty or null saved list is left untouched.
				bool needToResave = false;
				if (Framework.SWDConfiguration.Shortcuts != null && Framework.SWDConfiguration.Shortcuts.Count > 0)
				{
					foreach (GUIFramework.CustomStateObjects.SwdConfigCustomStateObject.Shortcut defShortcut in Framework.SWDConfiguration.GetDefaultShortcuts())
					{
						if (!Framework.SWDConfiguration.Shortcuts.Any(s => s.FormType == defShortcut.FormType))
						{
							// Max is recomputed on every pass, so consecutive additions get
							// consecutive indices. Example: indices 0..4 give 5, then 6.
							Framework.SWDConfiguration.Shortcuts.Add(new GUIFramework.CustomStateObjects.SwdConfigCustomStateObject.Shortcut(defShortcut.FormType, Framework.SWDConfiguration.Shortcuts.Max(s => s.Index) + 1));
							needToResave = true;
						}
					}
					if (needToResave)
					{
						Framework.SWDConfiguration.Shortcuts = Framework.SWDConfiguration.Shortcuts.OrderBy(s => s.Description).ToList();
						for (int index = 0; index < Framework.SWDConfiguration.Shortcuts.Count; index++)
						{
							Framework.SWDConfiguration.Shortcuts[index].Index = index;
						}

						GUIFramework.StateManager.SaveCustomStateObject<GUIFramework.CustomStateObjects.SwdConfigCustomStateObject>(Framework.SWDConfiguration);
					}
				}
            }

            // Reset first. ShowReverse replaces NORMAL with REVERSED, and the remaining options
            // are OR-ed on top.
            DataFramework.BsisPersonDisplay = BSISPersonDisplayTypes.Name;

            if (Framework.SWDConfiguration.ShowReverse)
            {
                DataFramework.BsisPersonDisplay = BSISPersonDisplayTypes.Reverse;
            }
            if (Framework.SWDConfiguration.ShowRank)
            {
                DataFramework.BsisPersonDisplay |= BSISPersonDisplayTypes.Rank;
            }
            if (Framework.SWDConfiguration.ShowTitle)
            {
                DataFramework.BsisPersonDisplay |= BSISPersonDisplayTypes.Title;
            }
            if (Framework.SWDConfiguration.SurnameUpper)
            {
                DataFramework.BsisPersonDisplay |= BSISPersonDisplayTypes.SurnameUpper;
            }
            if (Framework.SWDConfiguration.NameUpper)
            {
                DataFramework.BsisPersonDisplay |= BSISPersonDisplayTypes.NameUpper;
            }
        }
		#endregion

		#region - Private methods -

		/// <summary>
		/// Closes forms, connections and the log.
		/// </summary>
		/// <param name="stopThread">If true the application thread is exited.</param>
		private void ExecuteStopSequence(bool stopThread)
		{
			// Bring current form
			if (Framework.OpenWindowsManager != null)
			{
				// Order matters. The user is logged out through the database before it closes, and
				// the logger is destroyed last so the earlier steps can still log.
				Framework.OpenWindowsManager.CloseAllForms();
			}
			// Zamknij monitor lini
			if (Framework.LinesMonitor != null)
			{
				Framework.LinesMonitor.CloseMonitor();
			}

			// Wyloguj użytkownika z XACSa - closing all aplications
			if (Framework.ServicesFactory != null && Framework.FactoryProvider != null && Framework.FactoryProvider.DBInitilized)
			{
				// Runs only while the database is initialized and must come before CloseDBAccess.
				Framework.ServicesFactory.GetUsersService().LogOutUser();
			}
			
			// Close the DB
			if (DataFramework.FactoryProvider != null)
			{
				DataFramework.FactoryProvider.CloseDBAccess();
				DataFramework.FactoryProvider = null;
			}

			if (Framework.CommunicatorManager != null)
			{
				Framework.CommunicatorManager = null;
			}

			// Close the XACC broker
			if (DictionaryFramework.XACC != null)
			{
				DictionaryFramework.XACC.Close();
				DictionaryFramework.XACC = null;
			}

			// Zamknij log
			if (DataFramework.Logger != null)
			{
				DataFramework.Logger.Destroy();
				DataFramework.Logger = null;
				// Zamknij log
				if (Obvetor.XACCv3.XACCFramework.Logger != null)
				{
					Obvetor.XACCv3.XACCFramework.Logger = null;
				}
			}

			// Close and dispose splash screen
			if (splash != null && !splash.Disposing && !splash.IsDisposed)
			{
				splash.Close();
				splash.Dispose();
			}

			// Exit application
			if (stopThread)
			{
				// Raised before ExitThread, with a null sender.
				if (CloseSequenceExecuted != null)
				{
                    CloseSequenceExecuted(null, EventArgs.Empty);
				}
                this.ExitThread();
			}
		}

		private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// LOGGED IN WITH SUCCESS
			loginForm.Visible = false;

			// Show splash screen
			if (!splash.Visible)
			{
				splash.Visible = true;
				splash.MakeProgress();
			}
			// Lets the splash repaint before the blocking connection work on the UI thread.
			Application.DoEvents();

			ContinueAfterLogin();
		}

		private bool ContinueAfterLogin()
		{
			try
			{
				// With no logged user, for example a login form closed without logging in, only
				// the splash is closed.
				if (!(DataFramework.LoggedUser == null || !Framework.FactoryProvider.DBInitilized))
				{
					// The user connection is created only once per sequence. It uses the same
					// Reset, subscribe, Open and WaitOne pattern as the anonymous one.
					if (Framework.XACC == null)
					{
						// Wystartowanie aplikacji w trybie zwyczajnym
						if (providerKind == ObvetorDBProviderKind.Firebird25)
						{
							DictionaryFramework.XACC = new GUIFramework.AccAdapter(DataFramework.LoggedUser.UserName, this.clientType, DataFramework.LoggedUser.UserId);
						}
						else
						{
							DictionaryFramework.XACC = new Obvetor.XACCv3.XACC(this.clientType);
							DictionaryFramework.XACC.ClientUsername = DataFramework.LoggedUser.UserName;
							DictionaryFramework.XACC.ClientUserId = DataFramework.LoggedUser.UserId;
							DictionaryFramework.XACC.ClientOuId = DataFramework.LoggedUser.OUId;
							DictionaryFramework.XACC.AdditionalInfo = Application.ProductVersion;
						}

						// Dla połączenia z użytkownikiem
                        threadBlocker.Reset();
                        Framework.XACC.ExceptionOccured += this.XACC_ExceptionOccured;
                        Framework.XACC.ConnectionEstablished += this.XACC_ConnectionEstablished;
						Framework.XACC.RemoteAddress = xacsIP;
						Framework.XACC.RemotePort = xacsPort;
                        Framework.XACC.ClientGrups.Add(-1);
						Framework.XACC.Open();
						threadBlocker.WaitOne();
					}

					// Progress splash form
					splash.MakeProgress();

					// Connection established
					if (Framework.XACC.Connected)
					{
						// ZAPEWNIA POPRAWNOŚĆ PRZEKRÓJU AKTORA!!!
						if (providerKind == ObvetorDBProviderKind.Oracle)
						{
							// Close DB connection...
							Framework.FactoryProvider.CloseDBAccess();
							// Recreate DB connection
							Framework.FactoryProvider.DBIpAddress		= Framework.XACC.DBAddress;
							// The same provider is reused, so the ConnectionError handler attached
							// in the start sequence stays in effect. It is reopened with the
							// address reported by the user connection, with LoginMode false.
							Framework.FactoryProvider.DBPort			= Framework.XACC.DBPort;
							Framework.FactoryProvider.DBPath			= Framework.XACC.DBPath;
							Framework.FactoryProvider.LoginMode			= false;
							Framework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

							// Ustawienie loginu i hasła aplikacji
							Framework.FactoryProvider.DBUser			= "SWD_APPS";
							Framework.FactoryProvider.DBPass			= "<APPS_DB_PASSWORD>";

						}
						else if (providerKind == ObvetorDBProviderKind.Firebird)
						{
							// Close DB connection...
							Framework.FactoryProvider.CloseDBAccess();
							// Recreate DB connection
							Framework.FactoryProvider.DBIpAddress		= Framework.XACC.DBAddress;
							Framework.FactoryProvider.DBPort			= Framework.XACC.DBPort;
							Framework.FactoryProvider.DBPath			= Framework.XACC.DBPath;
							Framework.FactoryProvider.LoginMode			= false;
							Framework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

							// Ustawienie loginu i hasła aplikacji
							Framework.FactoryProvider.DBUser			= "SWD_APPS";
							Framework.FactoryProvider.DBPass			= "<APPS_DB_PASSWORD>";

						}
						else if (providerKind == ObvetorDBProviderKind.Firebird25)
						{
							Framework.FactoryProvider.CloseDBAccess();
							// Recreate DB connection
							Framework.FactoryProvider.DBIpAddress = Framework.XACC.DBAddress;
							Framework.FactoryProvider.DBPort = Framework.XACC.DBPort;
							Framework.FactoryProvider.DBPath = Framework.XACC.DBPath;
							Framework.FactoryProvider.LoginMode = false;
							Framework.FactoryProvider.TimeSynchronizationInterval = timeSynchronizationInterval;

							// Ustawienie loginu i hasła aplikacji
							Framework.FactoryProvider.DBUser = "SWD2";
							Framework.FactoryProvider.DBPass = "<FB25_DB_PASSWORD>";
						}

						DataFramework.DAOFactory			= Framework.FactoryProvider.GetDAOFactory();
						// Progress splash form
						splash.MakeProgress();

						// Sprawdzanie czy jest  jeszcze DB Initialized
						if (!(Framework.FactoryProvider == null || !Framework.FactoryProvider.DBInitilized || MainForm != null))
						{

							DataFramework.DBProd				= Framework.FactoryProvider.DBProd;

							DataFramework.ServicesFactory		= Framework.FactoryProvider.GetServicesFactory();

							// Authorizes this database connection with the session hash produced
							// by the login. With no provider left, the method returns without a
							// message or a stop.
							if (!Framework.ServicesFactory.GetUsersService().AuthorizeConnections(DataFramework.LoggedUser.UserSessionHash))
							{
								if (Framework.FactoryProvider == null)
								{
									if (splash != null && !splash.Disposing && !splash.IsDisposed) { splash.Close(); splash.Dispose(); }

									// Dalszy ciąg operacji logowania
									return false;
								}
								else
								{
									DevExpress.XtraEditors.XtraMessageBox.Show("Nie można zautoryzować połączenia z bazą danych!\n" +
										"Aplikacja zostanie zamknięta.", "Błąd autoryzacji...",
										System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

									// Zamknięcie aplikacji
									ExecuteStopSequence();
								}
								return false;
							}

							// Progress splash form
							splash.MakeProgress();

							// Must exist before the permission checks further down and before
							// CommunicatorReader is read on the next line.
							DataFramework.RolesManager			= new RolesManager(DataFramework.LoggedUser.User);


							Framework.FactoryProvider.GetDBAccess().CommunicatorReaderUser = DataFramework.RolesManager.CommunicatorReader;
							Framework.FactoryProvider.GetDBAccess().ForceTimeSynchronization();

							DataFramework.GenericDictionaryFramework = new ObraTix.DictionaryFrameworks.Implementation.GenericDictionaryFrameworkImpl();
							// Przygotowanie słowników
							DataFramework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_BSIS_TYPES);
							if (clientType == XClientType.KAS)
							{
								DataFramework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_INCIDENT_TYPE);
								DataFramework.GenericDictionaryFramework.GetAllValuesByDictionaryId((long)DictionaryConstants.CAT_INCIDENT_SUBTYPE);
							}

							// Progress splash form
							splash.MakeProgress();

							DataFramework.AdmDictionaryFramework = new ObraTix.DictionaryFrameworks.Implementation.ADMDictionaryFrameworkImpl();
							DataFramework.OUDictionaryFramework = new ObraTix.DictionaryFrameworks.Implementation.OUDictionaryFrameworkImpl();
							if (providerKind != ObvetorDBProviderKind.Firebird25)
							{
								DataFramework.EwidStatParameterList             = Framework.ServicesFactory.GetEwidStatService().GetEwidStatParameterList();

								// Przygotowanie jednostek organizacyjnych
								DataFramework.OUDictionaryFramework.GetOUsByParentId(DataFramework.LoggedUser.OUId).ForEach(delegate(OrganizationUnit ou) { DataFramework.OUDictionaryFramework.GetOUsByParentId(ou.Id); });
							}

							// Progress splash form
							splash.MakeProgress();

							DataFramework.KOGDictionaryFramework = new ObraTix.DictionaryFrameworks.Implementation.KOGDictionaryFrameworkImpl();

							// Inicjalizacja parametrów systemowych
							DataFramework.SystemParameters					= new GUIFramework.SystemParameters();

							// Przygotowanie później wykorzystywanego drzewa ADM-ów
							var country = DataFramework.AdmDictionaryFramework.GetCountries().FirstOrDefault(c => ADMCountryCode.POL.Equals(c.CountryCode));
							if (country != null)
							{
								DataFramework.AdmDictionaryFramework.GetAllChildren(country, ADMLevel.Region);

								if (DataFramework.LoggedUser.OU != null && DataFramework.LoggedUser.OU.IsOUServicePSP && OrganizationUnitTypes.KG == DataFramework.LoggedUser.OU.Type.PSPOUType)
								{
									// Progress splash form
									splash.MakeProgress();
									DataFramework.AdmDictionaryFramework.GetAllChildren(country, ADMLevel.District);
									// Progress splash form
									splash.MakeProgress();
									DataFramework.AdmDictionaryFramework.GetAllChildren(country, ADMLevel.Municipality);
								}
							}

							// Progress splash form
							splash.MakeProgress();

							// Other PSP service units preload only their own region down to
							// localities, then their municipality's official localities and
							// streets. Registered localities come from the city when there is one,
							// otherwise from the municipality, and are never loaded for
							// Firebird25.
							if (DataFramework.LoggedUser.OU != null && DataFramework.LoggedUser.OU.IsOUServicePSP && OrganizationUnitTypes.KG != DataFramework.LoggedUser.OU.Type.PSPOUType)
							{
								ADM region = DataFramework.LoggedUser.OU.ADMElement.GetRegion();
								if (region != null)
								{
									DataFramework.AdmDictionaryFramework.GetAllChildren(region, ADMLevel.District);

									// Progress splash form
									splash.MakeProgress();
									DataFramework.AdmDictionaryFramework.GetAllChildren(region, ADMLevel.Municipality);

									// Progress splash form
									splash.MakeProgress();
									DataFramework.AdmDictionaryFramework.GetAllChildren(region, ADMLevel.City);

									// Progress splash form
									splash.MakeProgress();

									ADM muni = DataFramework.LoggedUser.OU.ADMElement.GetMunicipality();
									ADM city = DataFramework.LoggedUser.OU.ADMElement.GetCity();
									if (muni != null)
									{
										DataFramework.AdmDictionaryFramework.GetAllChildren(muni, ADMLevel.City);

										// Progress splash form
										splash.MakeProgress();
										DataFramework.AdmDictionaryFramework.GetAllChildren(muni, ADMLevel.Street);

										// Progress splash form
										splash.MakeProgress();

										if (city == null && providerKind != ObvetorDBProviderKind.Firebird25)
										{
											DataFramework.AdmDictionaryFramework.GetAllChildren(muni, ADMLevel.SubCity);

											// Progress splash form
											splash.MakeProgress();
										}
									}

									if (city != null && (providerKind != ObvetorDBProviderKind.Firebird25))
									{
										DataFramework.AdmDictionaryFramework.GetAllChildren(city, ADMLevel.SubCity);
										// Progress splash form
										splash.MakeProgress();
									}
								}
							}

							bool certValidator = false;

							// Get certificate for PL and DEMO
							if (providerKind == ObvetorDBProviderKind.Firebird25)
							{
								DictionaryFramework.CertManager					= new Obvetor.MapaSTv3.Licensing.Firebird25CertManager();
								DataFramework.DeviceManager						= new Obvetor.Devices.GALNENIA.Implementation.DeviceManager25Impl();
                                List<LicencedApp> currApp                       = GetLicencedApp();
								// Evaluated left to right and stops at the first true condition.
								// Service users, client types with no licensed app, and business
								// times before a fixed cut-off all pass without consulting
								// CertUserData.
								certValidator									= DataFramework.LoggedUser.IsServiceUser || currApp.Count == 0 || Framework.GetBusinessTime() < new DateTime(2013, 07, 01) || currApp.Any(app => Framework.CertUserData.CanRunApp(app, Framework.LoggedUser.OU.Number, Framework.GetBusinessTime()));
							}
							else
							{
								// Weryfikacja licencji
								certValidator							= CheckCertificate() || DataFramework.LoggedUser.IsServiceUser;

								if (certValidator)
								{
									DataFramework.DeviceManager				= new DeviceManager30Impl();
								}
							}

							// Progress splash form
							splash.MakeProgress();

							// Jeżeli nie udało się pobrać certyfikatu
							if (!certValidator)
							{
								XtraMessageBox.Show("Brak certyfikatu umożliwiającego korzystanie z aplikacji." + Environment.NewLine + "Aplikacja zostanie zamknięta.", string.Empty,
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
							
								// Zamknięcie aplikacji
								ExecuteStopSequence();
								return false;
							}
							else if (clientType == XClientType.BSIS && !DataFramework.LoggedUser.IsServiceUser 
								&& Framework.RolesManager.CheckPermission((Permission)381100001) != PermissionCheckResult.Allowed 
								&& Framework.RolesManager.CheckPermission((Permission)991100001) != PermissionCheckResult.Allowed)
							{
								XtraMessageBox.Show("Użytkownik " + DataFramework.LoggedUser.Login + " nie posiada ról uprawniających do obsługi mapy!", "Brak uprawnień",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);

								// Zamknięcie aplikacji
								ExecuteStopSequence();
								return false;
							}

							// Inicjalizacja głównego okna aplikacji
							MainForm											= new MainFormType();

							// Progress splash form
							splash.MakeProgress();

							// Wczytanie ustawień
							// Warning. Ustawienia muszą być wcześniej wczytane

							Framework.OpenWindowsManager						= new GUIFramework.OpenWindowsManager<FormTypesConsts>(MainForm as GUIFramework.ObvetorForm);

                            this.CreateSWDConfiguration();

							// Progress splash form
							splash.MakeProgress();

							// Warning. Ustawienia wczytywane po utworzeniu głównego okna programu
							if (this.clientType != XClientType.BSIS)
							{
								// BSIS keeps the skin set in the constructor.
								Framework.LookAndFeel.LookAndFeel.SkinName	= Framework.SWDConfiguration.CurrentSkin;
							}

							// Uruchienienie wątku sprawdzającego połączenie
							if (refreshDBConnections)
							{
								Framework.FactoryProvider.GetDBAccess().StartCheckConnectionsThread();
							}

							bool passwordValid = true;
							// The policy check is skipped for Firebird25 and for service users.
							// Without a password history only the password string is validated;
							// with one, the must-change flag and the change date are checked as
							// well.
							if (providerKind != ObvetorDBProviderKind.Firebird25 && !DataFramework.LoggedUser.IsServiceUser)
							{
								PasswordPolicy policy = DataFramework.SystemParameters.GetPasswordPolicy();

								User currUser = new User { Id = Framework.LoggedUser.UserId };
								UserPasswordHistory history = currUser.PasswordHistory;

								bool passwordOK = true;
								if (history != null)
								{
									passwordOK = !history.MustBeChanged && policy.ValidatePwdDate(history.PasswordChange) && policy.ValidatePwdString(Framework.LoggedUser.Password, string.Empty);
								}
								else
								{
									passwordOK = policy.ValidatePwdString(Framework.LoggedUser.Password, string.Empty);
								}

								if (!passwordOK)
								{
									Application.DoEvents();

									string message = "Hasło jest niezgodne z aktualną polityką bezpieczeństwa lub straciło ważność !\n\nProszę zmienić hasło.\n\nAktualna polityka bezpieczeństwa haseł:\n\n" + policy.GetPolicyDescription();

									if (history != null && history.MustBeChanged)
									{
										message = "Logujesz się po raz pierwszy lub hasło zostało zmienione przez administratora systemu.\n\nProszę zmienić hasło.\n\nAktualna polityka bezpieczeństwa haseł:\n\n" + policy.GetPolicyDescription();
									}

									XtraMessageBox.Show(message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

									GUIFramework.ChangeOwnPassword changeOwnPassword = Framework.OpenWindowsManager.CreateForm<GUIFramework.ChangeOwnPassword>(-18);
									// Only OK lets startup continue. On any other result the
									// splash is closed and false is returned without showing the
									// main form.
									changeOwnPassword.CloseAppOnCancel = true;
									passwordValid = changeOwnPassword.ShowDialog() == DialogResult.OK;
								}
							}

							// Progress splash form
							splash.MakeProgress();

							if (passwordValid)
							{
								// Wyświetlenie okna głównego
								MainForm.Show();

								// Close and destrou splash form
								if (splash != null && !splash.Disposing && !splash.IsDisposed)
								{
									splash.Close();
									splash.Dispose();
								}
								// The hyperlink is opened only after the main form is visible; an
								// empty value is skipped.
								if (!string.IsNullOrEmpty(hiperlinkToHandle))
								{
									Framework.HyperlinkManager.Open(hiperlinkToHandle);
								}

								// Dalszy ciąg operacji logowania
								return true;
							}
							else
							{
								if (splash != null && !splash.Disposing && !splash.IsDisposed) { splash.Close(); splash.Dispose(); }

								// Dalszy ciąg operacji logowania
								return false;
							}
						}
						else
						{
							// Close and destroy splash form
							if (splash != null && !splash.Disposing && !splash.IsDisposed) { splash.Close(); splash.Dispose(); }

							// Dalszy ciąg operacji logowania
							return false;
						}
					}
					else
					{
						// Zamknięcie aplikacji
						ExecuteStopSequence();
					}
				}
				else
				{
					// Close and destroy splash form
					if (splash != null && !splash.Disposing && !splash.IsDisposed) { splash.Close(); splash.Dispose(); }
					// Dalszy ciąg operacji logowania
					return false;
				}
			}
			catch (Exception exn)
			{
				// Any failure is logged with a message, followed by a full stop, and false is
				// returned.
				EmergencyLog(exn, true); ExecuteStopSequence();
			}

			// Dalszy ciąg operacji logowania
			return false;
		}

		/// <summary>
		/// Write emergency log and show message.
		/// Warning. APPLICATION CONTEXT. NOT SESSION CONTEXT
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="showMessage">If true message will be shown</param>
		private void EmergencyLog(Exception e, bool showMessage)
		{
			// Stworzenie lub otworzenie pliku logów
			string exceptionLogData = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + " - Krytyczny błąd programu" + Environment.NewLine;
			// Appends to emergencyLog.txt in the log folder, which the start sequence creates.
			// Data entries are written as key immediately followed by value.
			exceptionLogData = exceptionLogData + Environment.NewLine + e.Message + Environment.NewLine;
			foreach (object o in e.Data.Keys)
			{
				exceptionLogData = exceptionLogData + o + e.Data[o] + Environment.NewLine;
			}

			exceptionLogData = exceptionLogData + Environment.NewLine + e.StackTrace + Environment.NewLine;
			StreamWriter sw = new StreamWriter(Application.LocalUserAppDataPath + "\\log\\emergencyLog.txt", true);
			sw.WriteLine(exceptionLogData);
			sw.Close();

			// Wyjaśniacz dla użytkownika
			if (showMessage)
			{
				MessageBox.Show("Wystąpił krytyczny błąd systemu,\nktóry uniemożliwia uruchomienie aplikacji." +
					"\n\nWięcej informacji w pliku \"emergencyLog.txt\" w katalogu \"log\".", "Błąd krytyczny",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private List<LicencedApp> GetLicencedApp()
        {
            // An empty list means the client type needs no licence. Both licence checks treat that
            // as success.
            switch (Framework.SystemSequence.ClientType)
            {
                case XClientType.BSIS:
                    return new List<LicencedApp> { LicencedApp.BSIS, LicencedApp.Mapa };
                case XClientType.KAS:
                    return new List<LicencedApp> { LicencedApp.ECN };
                case XClientType.KWPSP:
                    return new List<LicencedApp> { LicencedApp.WLC };
                default:
                    return new List<LicencedApp>();
            }
        }

		private bool CheckCertificate()
		{
			if (providerKind != ObvetorDBProviderKind.Firebird25)
			{
				// Get AssemblyInfo
				System.Diagnostics.FileVersionInfo assemblyInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
				List<LicencedApp>	currApp							= GetLicencedApp();

				// Teraz wybierz odpowiednią aplikację
				if (currApp.Count > 0)
				{
					long	clientOUId								= DataFramework.LoggedUser.OUId;
					// The organizational unit reported by the user connection takes precedence
					// over the logged user's one.
					if (Framework.XACC != null && Framework.XACC.ClientOuId.HasValue)
					{
						clientOUId									= Framework.XACC.ClientOuId.Value;
					}
					string ouNumber									= DataFramework.OUDictionaryFramework.GetOUById(clientOUId).Number;

					// Tries each licensed app until one yields a manager. If a manager already
					// exists, the loop is skipped and the result is true.
					for (int i = 0; i < currApp.Count && Framework.CertManager == null; i++)
					{
						// MapOuNumberToClientId gives null for unit numbers it does not list.
						DictionaryFramework.CertManager			= CertManager.InitApp(MapOuNumberToClientId(ouNumber), (int)currApp[i], assemblyInfo.ProductVersion, ouNumber, Framework.FactoryProvider.GetDBAccess(), Framework.GetBusinessTime());
					}
				}
				else
				{
					// Jeżeli aplikacja może być uruchomiona bez certyfikatu, to zwracamy true
					return true;
				}
			}
			return Framework.CertManager != null;
		}

		/// <summary>
		/// Map's OU Number to UOKE number (this is a DIRTY HACK!)
		/// </summary>
		/// <param name="ouNumber"></param>
		/// <returns></returns>
		private int? MapOuNumberToClientId(string ouNumber)
		{
			// Exact string match including leading zeros. The argument must not be null, and
			// unlisted numbers give null.
			if (ouNumber.Equals("5000000")) return 81455;
			if (ouNumber.Equals("1000000")) return 81493;
			if (ouNumber.Equals("1100000")) return 81495;
			if (ouNumber.Equals("0400000")) return 81494;
			if (ouNumber.Equals("1200000")) return 81497;
			if (ouNumber.Equals("1300000")) return 81498;
			if (ouNumber.Equals("0600000")) return 81499;
			if (ouNumber.Equals("0300000")) return 81500;
			if (ouNumber.Equals("0500000")) return 81514;
			if (ouNumber.Equals("1400000")) return 81501;
			if (ouNumber.Equals("0800000")) return 81504;
			if (ouNumber.Equals("1500000")) return 81503;
			if (ouNumber.Equals("0900000")) return 81507;
			if (ouNumber.Equals("1600000")) return 81510;
			if (ouNumber.Equals("0200000")) return 81511;
			if (ouNumber.Equals("0700000")) return 81512;
			if (ouNumber.Equals("0100000")) return 81513;
			return null;
		}

		/// <summary>
		/// Called when the connection is established.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">An <see cref="eventArgs"/> instance containing the event data.</param>
		private void TempXACC_ConnectionEstablished(object sender, EventArgs eventArgs)
		{
			// Clearing the flag lets a later drop of the user connection be reported again.
			handlingXaccException = false;
			threadBlocker.Set();
		}

		/// <summary>
		/// Called when the exception has occurs.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">EventArgumets</param>
		private void TempXACC_ExceptionOccured(object sender, ExceptionEventArgs eventArgs)
		{
			if (DataFramework.Logger != null)
			{
				// Opisujemy wyjątek
				DataFramework.Logger.Error(eventArgs.Exception);
                
				// Jeżeli wyjątek zagnieżdżony jest nie pusty, opisujemy również, tamten
				if (eventArgs.Exception.InnerException != null)
				{
					DataFramework.Logger.Error(eventArgs.Exception.InnerException);
				}
			}
			else
			{
				EmergencyLog(eventArgs.Exception);
				if (eventArgs.Exception.InnerException != null)
				{
					EmergencyLog(eventArgs.Exception.InnerException);
				}
			}

			// Jeżeli nastąpiło zerwanie połączenia z serwerem...
			if (!(eventArgs.Exception is Shared.ACC.BadFrameException || eventArgs.Exception is Obvetor.XACCv3.Exceptions.BadFrameException)) threadBlocker.Set();
		}

		/// <summary>
		/// Called when the connection error is occured.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">An <see cref="DBAccess.ExceptionEventArgs"/> instance containing the event data.</param>
		private void FactoryProvider_ConnectionError(object sender, DBAccess.ExceptionEventArgs eventArgs)
		{
			// Close and destroy splash form
			if (splash != null && !splash.Disposing && !splash.IsDisposed) { splash.Close(); splash.Dispose(); }

			// The splash is closed first so the dialogs below are not hidden behind it. This log
			// call shows no message box.
			EmergencyLog(eventArgs.Exception);

			// Opisy wyjątku do pliku
			if (DataFramework.Logger != null)
			{
				DataFramework.Logger.Error(eventArgs.Exception.Message + "\n\n" + eventArgs.Exception.StackTrace);
			}

			// Ostrzegamy o tym zdarzeniu
			string msg = "Nie można nawiązać połączenia z bazą danych!";
			if (Framework.FactoryProvider != null && !string.IsNullOrEmpty(Framework.FactoryProvider.DBIpAddress))
			{
				msg += "\r\n\r\n";
				msg += "Obecna konfiguracja dostępu do bazy danych:\r\n";
				msg += "Rodzaj: " + providerKind + "\r\n";
				msg += "IP: " + Framework.FactoryProvider.DBIpAddress + "\r\n";
				msg += "Port: " + Framework.FactoryProvider.DBPort + "\r\n";
				msg += "Ścieżka: " + Framework.FactoryProvider.DBPath;
			}

			// The database is closed before either the retry or the stop.
			Framework.FactoryProvider.CloseDBAccess();
			DataFramework.Logger.Destroy(1000);
			if (eventArgs.Exception is Obvetor.DBAccess.Exceptions.DBWrongApplicationVersionException)
			{
				Obvetor.DBAccess.Exceptions.DBWrongApplicationVersionException applicationVersionException = eventArgs.Exception as Obvetor.DBAccess.Exceptions.DBWrongApplicationVersionException;

				// CorrectVersion is comma-separated with empty entries dropped. Example:
				// "3.1,3.2," is shown as "3.1 lub 3.2".
				var correctArray = applicationVersionException.CorrectVersion.Split(new char[] { ',' }).Where(x => !String.IsNullOrEmpty(x)).ToArray();

				string correctVersion = string.Join(" lub ", correctArray);

				DevExpress.XtraEditors.XtraMessageBox.Show(applicationVersionException.Message + "\n" + "Używana wersja: " + applicationVersionException.CurrentVersion + "\n" + "Poprawna wersja: " + correctVersion + "\n\nAplikacja zostanie zamknięta.",
							"Błędna wersja aplikacji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

				// Zamknięcie aplikacji
				ExecuteStopSequence();

				return;
			}

			if (XtraMessageBox.Show(msg, "Błąd nawiązywania połączenia...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
			{
				// Retry restarts the whole start sequence from inside this handler.
				ExecuteStartSequence();
			}
			else
			{
				// Zamknięcie aplikacji
				ExecuteStopSequence();
			}
			return;
		}

		/// <summary>
		/// Called when the connection is established.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">An <see cref="eventArgs"/> instance containing the event data.</param>
		private void XACC_ConnectionEstablished(object sender, EventArgs eventArgs)
		{
			handlingXaccException = false;
			threadBlocker.Set();
		}

		/// <summary>
		/// Called when the exception has occurs.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">EventArgumets</param>
		private void XACC_ExceptionOccured(object sender, ExceptionEventArgs eventArgs)
		{
			if (DataFramework.Logger != null)
			{
				// Opisujemy wyjątek
				DataFramework.Logger.Error(eventArgs.Exception);

				// Jeżeli wyjątek zagnieżdżony jest nie pusty, opisujemy również, tamten
				if (eventArgs.Exception.InnerException != null)
				{
					DataFramework.Logger.Error(eventArgs.Exception.InnerException);
				}
			}
			else
			{
				EmergencyLog(eventArgs.Exception);
				if (eventArgs.Exception.InnerException != null)
				{
					EmergencyLog(eventArgs.Exception.InnerException);
				}
			}

			// Jeżeli nastąpiło zerwanie połączenia z serwerem...
            if (!(eventArgs.Exception is Shared.ACC.BadFrameException || eventArgs.Exception is Obvetor.XACCv3.Exceptions.BadFrameException))
			{
				// Ostrzeżenie o zerwaniu połączenia z serwerem XACS
				threadBlocker.Set();

				// The flag allows only one message and one stop per drop, until
				// ConnectionEstablished clears it.
				if (!handlingXaccException)
				{
					handlingXaccException = true;
					if (MainForm != null)
					{
						if (MainForm.InvokeRequired)
						{
							// The message and the stop run on the UI thread through
							// XACC_ErrorEventHandler.
							MainForm.Invoke(new EventHandler(this.XACC_ErrorEventHandler));
							return;
						}
						else
						{
							XtraMessageBox.Show(MainForm, "Nastąpiło zerwanie połączenia z serwerem XACS!\n" + "Aplikacja " + Application.ProductName + " musi zostać zamknięta...",
	"Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						// No main window yet, as during login, so the message has no owner.
						XtraMessageBox.Show("Nastąpiło zerwanie połączenia z serwerem XACS!\n" + "Aplikacja " + Application.ProductName + " musi zostać zamknięta...",
	"Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}


					// Zamknięcie aplikacji
					ExecuteStopSequence();
				}
			}
		}
		/// <summary>
		/// Volatile because it is read and written from connection events as well as the UI thread.
		/// </summary>
		private volatile bool handlingXaccException = false;
		private void XACC_ErrorEventHandler(object sender, EventArgs eventArgs)
		{
			XtraMessageBox.Show(MainForm, "Nastąpiło zerwanie połączenia z serwerem XACS!\n" + "Aplikacja " + Application.ProductName + " musi zostać zamknięta...",
	"Błąd połączenia...", MessageBoxButtons.OK, MessageBoxIcon.Error);

			// Zamknięcie aplikacji
			ExecuteStopSequence();
		}
		#region - Methods (Implementation of the ISystemSequence interface) -

		/// <summary>
		/// Exposes the ApplicationContext main form through the interface.
		/// </summary>
		Form ISystemSequence.MainForm
		{
			get
			{
				return base.MainForm;
			}
		}
		#endregion

		#endregion
	}
}
