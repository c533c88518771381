/*
 * Static access point that GUI code uses to reach shared application services. Most properties
 * read through to DataFramework or DictionaryFramework on every access, while the settable ones
 * are plain static fields that hold null or false until startup code assigns them. The class also
 * lists the machine's IPv4 addresses and opens links, either through the hyperlink manager or the
 * operating system shell. It picks the application icon by the entry executable's name, builds two
 * image lists from embedded resources on first use and caches them, and wraps Win32 calls that
 * query, set and close the screen saver.
 */
#region NameSpaces

using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using System.Security.Cryptography;
using System.Xml.Serialization;

using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

using Obvetor.LogWriter;
using Obvetor.Shared.Licencing;
using Obvetor.Shared.Licencing.Management;

using TAPI = Obvetor.ObraTix.TAPI;


using Obvetor.ObraTix.ObvetorHyperlinkManager;

using Obvetor.ObraTix.DataModelFacades;
using Obvetor.ObraTix.Model.Entities.OU;
using Obvetor.ObraTix.Model.Entities.Main;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Services.Facade;
using Obvetor.ObraTix.DAO.Facade;
using Obvetor.ObraTix.Model.Entities.EWID;

using Obvetor.ObraTix.GUIFramework.CustomStateObjects;
using Obvetor.DBAccess.Facade;
using Obvetor.DBAccess;
using Obvetor.Shared.Licencing.Certificates;
using Obvetor.XACCv3;

using Obvetor.ObraTix.DictionaryFrameworks;

using Obvetor.Devices.Facade;

#endregion NameSpaces


namespace Obvetor.ObraTix
{
    public static class Framework
    {
        #region Private Variables

        /// <summary>
        /// Backing fields for the settable properties below; readers get null or false until
        /// something assigns them.
        /// </summary>
        private static SwdConfigCustomStateObject swdConfiguration = null;
        private static GUIFramework.CommunicatorManager communicatorManager = null;
        /// <summary>
        /// Filled on the first read of IconCollection and MsgIconCollection, then returned
        /// unchanged; nothing here clears them.
        /// </summary>
        private static System.Windows.Forms.ImageList iconCollection = null;
        private static System.Windows.Forms.ImageList msgIconCollection = null;
        private static GUIFramework.IOpenWindowsManager openWindowsManager = null;
        private static ISystemSequence systemSequence = null;
        private static bool showFormType = false;
        private static GUIFramework.IContextSensitiveHelp contextSensitiveHelp = null;
        private static ObvetorHyperlinkManager.AbstractObvetorHyperlinkManager hyperlinkManager = null;
        private static GUIFramework.SharedStorageSpellDictionary storageSpellDictionary = null;

        private static bool canDialOnLine = false;
        private static Obvetor.ObraTix.TAPI.ILinesMonitorView linesMonitor = null;

        #endregion Private Variables

        /// <summary>
        /// Key and IV come straight from DataFramework on every read; nothing is cached here.
        /// </summary>
        public static string AesKey
        {
            get { return DataFramework.AesKey; }
        }

        public static string AesIV
        {
            get { return DataFramework.AesIV; }
        }

        public static Obvetor.ObraTix.TAPI.ILinesMonitorView LinesMonitor
        {
            get { return Framework.linesMonitor; }
            set { Framework.linesMonitor = value; }
        }

        public static bool CanDialOnLine
        {
            get { return Framework.canDialOnLine; }
            set { Framework.canDialOnLine = value; }
        }

        private static DefaultLookAndFeel lookAndFeel;
        public static DefaultLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
            set { lookAndFeel = value; }
        }

        /// <summary>
        /// Each read does a DNS lookup of the local host name, so it can block or throw as Dns
        /// does. It returns the first address, in the order Dns gives them, that is IPv4 and not
        /// loopback, skipping IPv6 and 127.x entries. It returns an empty string when no address
        /// passes.
        /// </summary>
        public static string ClientIP
        {
            get
            {
                IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName());

                for (int i = 0; i < addresses.Length; i++)
                {
                    if (!IPAddress.IsLoopback(addresses[i]) && addresses[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        return addresses[i].ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same filter as ClientIP but keeps every match in the order Dns returns them;
        /// the list is empty, not null, when none pass.
        /// </summary>
        public static List<string> ClientIPList
        {
            get
            {
                List<string> result = new List<string> { };
                IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName());

                for (int i = 0; i < addresses.Length; i++)
                {
                    if (!IPAddress.IsLoopback(addresses[i]) && addresses[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        result.Add(addresses[i].ToString());
                }

                return result;
            }
        }

        /// <summary>
        /// Sorts the units for the current DBProd by TypeId ascending and takes the first, so the
        /// unit with the smallest TypeId wins; it is null when there are no units.
        /// </summary>
        public static OrganizationUnit HigherUnitByDBProd
        {
            get
            {
                return OUDictionaryFramework.GetOUsByDbProd(DBProd).OrderBy(o => o.TypeId).FirstOrDefault();
            }
        }

        public static List<EwidStatParameter> EwidStatParameterList
        {
            get
            {
                return DataFramework.EwidStatParameterList;
            }
        }

        public static SwdConfigCustomStateObject SWDConfiguration
        {
            get { return swdConfiguration; }
            set { swdConfiguration = value; }
        }

        public static GUIFramework.SharedStorageSpellDictionary StorageSpellDictionary
        {
            get { return storageSpellDictionary; }
            set { storageSpellDictionary = value; }
        }

        public static GUIFramework.CommunicatorManager CommunicatorManager
        {
            get { return Framework.communicatorManager; }
            set { Framework.communicatorManager = value; }
        }

        public static AbstractObvetorHyperlinkManager HyperlinkManager
        {
            get { return Framework.hyperlinkManager; }
            set { Framework.hyperlinkManager = value; }
        }

        public static bool ShowFormType
        {
            get { return Framework.showFormType; }
            set { Framework.showFormType = value; }
        }

        public static GUIFramework.IContextSensitiveHelp ContextSensitiveHelp
        {
            get { return Framework.contextSensitiveHelp; }
            set { Framework.contextSensitiveHelp = value; }
        }

        public static IRolesManager RolesManager
        {
            get { return DataFramework.RolesManager; }
        }

        /// <summary>
        /// Reads through DataFramework.RolesManager on each access, so it reflects whatever that
        /// manager currently holds.
        /// </summary>
        public static IList<Model.Entities.Roles.ApplicationRoleInfo> ApplicationRoles
        {
            get { return DataFramework.RolesManager.ApplicationRoles; }
        }

        public static GUIFramework.IOpenWindowsManager OpenWindowsManager
        {
            get { return openWindowsManager; }
            set { openWindowsManager = value; }
        }

        public static IFactoryProvider FactoryProvider
        {
            get { return DataFramework.FactoryProvider; }
        }

        public static ISystemSequence SystemSequence
        {
            get { return systemSequence; }
            set { systemSequence = value; }
        }

        /// <summary>
        /// Certificate manager and current user's certificate data are whatever DictionaryFramework
        /// holds at the moment of the read.
        /// </summary>
        public static ICertManager CertManager
        {
            get { return DictionaryFramework.CertManager; }
        }

        public static IUserCertData CertUserData
        {
            get { return DictionaryFramework.CertUserData; }
        }

        /// <summary>
        /// The as cast yields null instead of throwing when DictionaryFramework.ServicesFactory is
        /// not an IServicesFactory, so callers must handle null.
        /// </summary>
        public static IServicesFactory ServicesFactory
        {
            get
            {
                return DictionaryFramework.ServicesFactory as IServicesFactory;
            }
        }

         public static Obvetor.XACCv3.IXACC XACC
        {
            get { return DictionaryFramework.XACC; }
        }

        public static IDAOFactory DAOFactory
        {
            get { return DataFramework.DAOFactory; }
        }

        public static SimpleLogWriter Logger
        {
            get { return DataFramework.Logger; }
        }

        public static DataFramework.LoggedUserRecord LoggedUser
        {
            get { return DataFramework.LoggedUser; }
        }

        public static IGenericDictionaryFramework GenericDictionaryFramework
        {
            get { return DataFramework.GenericDictionaryFramework; }
        }

        public static IADMDictionaryFramework ADMDictionaryFramework
        {
            get { return DataFramework.AdmDictionaryFramework; }
        }

        public static IOUDictionaryFramework OUDictionaryFramework
        {
            get { return DataFramework.OUDictionaryFramework; }
        }

        public static IKOGDictionaryFramework KOGDictionaryFramework
        {
            get { return DataFramework.KOGDictionaryFramework; }
        }

        public static ISystemParameters SystemParameters
        {
            get { return DataFramework.SystemParameters; }
        }

        public static IDeviceManager DeviceManager
        {
            get { return DataFramework.DeviceManager; }
        }

        public static int DBProd
        {
            get { return DataFramework.DBProd; }
        }

        /// <summary>
        /// The first read builds the list, and later reads return that same ImageList instance.
        /// </summary>
        public static ImageList IconCollection
        {
            get { return GetIconCollection(); }
        }

        public static ImageList MsgIconCollection
        {
            get { return GetMsgIconCollection(); }
        }

        public static string SHA1Encrypt(string phrase)
        {
            return DataFramework.SHA1Encrypt(phrase);
        }

        /// <summary>
        /// The link name travels to the hyperlink manager in the options dictionary under the key
        /// "linkName". The value goes to HyperlinkManager only when it is non-null, its lower-cased
        /// form starts with ObvetorHyperlinkPrefix, and XACC exists with a Win client type.
        /// Everything else, including a null value, is passed to Process.Start.
        /// </summary>
        public static void OpenURI(URILink uri)
        {
            try
            {
                IDictionary<string, string> options = new Dictionary<string, string>();
                options.Add("linkName", uri.Name);

                if (uri.LinkValue != null
                   && uri.LinkValue.ToLower().StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix)
                   && XACC != null && XACC.ClientType == XClientType.Win)
                {
                    // A null HyperlinkManager field makes this throw, and the catch below turns
                    // that into the same error box.
                    HyperlinkManager.Open(uri.LinkValue, options);
                }
                else
                {
                    Process.Start(uri.LinkValue);
                }
            }
            catch (Exception)
            {
                // Every exception from either branch ends here. Only a fixed message box is shown,
                // and the exception is neither logged nor rethrown, so callers cannot tell that
                // the link failed.
                XtraMessageBox.Show("Nie udało się otworzyć podanego załącznika. Sprawdź poprawność nazwy lub upewnij się czy podana lokalizacja istnieje.",
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Routes a raw string by the same rule as the URILink overload but sends no options. A
        /// null string goes to Process.Start, which throws, and the error box appears.
        /// </summary>
        public static void OpenURI(string uri)
        {
            try
            {                
                if (uri != null
                        && uri.ToLower().StartsWith(ObvetorHyperlink.ObvetorHyperlinkPrefix)
                        && XACC != null && XACC.ClientType == XClientType.Win)
                {
                    HyperlinkManager.Open(uri);
                }
                else
                {
                    Process.Start(uri);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("Nie udało się otworzyć podanego załącznika. Sprawdź poprawność nazwy lub upewnij się czy podana lokalizacja istnieje.",
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prefers the time from DataFramework.ServicesFactory when one is set. Otherwise it
        /// returns the local clock, built from DateTime.Now ticks and marked DateTimeKind.Local, so
        /// it equals DateTime.Now.
        /// </summary>
        public static DateTime GetBusinessTime()
        {
            if (DataFramework.ServicesFactory != null)
                return DataFramework.ServicesFactory.GetBusinessTime();            

            return new DateTime(DateTime.Now.Ticks, DateTimeKind.Local);
        }

        public static System.Drawing.Icon GetAppIcon()
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            if (assembly != null)
            {
                string swdIco = "swd_icon.ico";
                // The else belongs to the inner if. OBRATIX.EXE keeps swd_icon.ico, MAPASTV3.EXE
                // gets swd_map_icon.ico, and any other entry module, such as OTHER.EXE, gets
                // swd_zest_icon.ico. The comparison is on the upper-cased module name, so letter
                // case of the file name does not matter.
                if(!Assembly.GetEntryAssembly().ManifestModule.Name.ToUpper().Equals("OBRATIX.EXE"))
                    if(Assembly.GetEntryAssembly().ManifestModule.Name.ToUpper().Equals("MAPASTV3.EXE"))
                        swdIco = "swd_map_icon.ico";
                    else
                        swdIco = "swd_zest_icon.ico";
                
                // Icons are always read from the assembly that holds this class, whichever
                // executable is running.
                return new System.Drawing.Icon(GUIFramework.BlankResources.IconStream(assembly, @"Obvetor.ObraTix.GUIFramework.Icons.App."+ swdIco));
            }
            else
            {
                return null;
            }
        }

        public static System.Drawing.Icon GetAppErrorIcon()
        {
            return new System.Drawing.Icon(GUIFramework.BlankResources.IconStream(System.Reflection.Assembly.GetExecutingAssembly(), @"Obvetor.ObraTix.GUIFramework.Icons.App.swd_error_icon.ico"));
        }

        /// <summary>
        /// Images are keyed by their position as a string: "0" is page_add.png, "1" is
        /// page_edit.png, and so on. Callers therefore address images by index, and inserting or
        /// removing a name shifts the key of every name after it, so new names belong at the end.
        /// </summary>
        private static ImageList GetIconCollection()
        {
            if (Framework.iconCollection == null)
            {
                Framework.iconCollection = new System.Windows.Forms.ImageList();
                // With this setting, fuchsia pixels are treated as transparent, which matters for
                // the .bmp entries.
                Framework.iconCollection.TransparentColor = System.Drawing.Color.Fuchsia;

                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                string[] imgNames = new string[] { "page_add.png", "page_edit.png", "page_delete.png",
                                                  "accept.png", "cancel.png", "disk.png", "page_paste.png", "find.png", 
                                                  "folder_edit.png", "telephone.png", "phone.png", "email.png",
                                                  "page_world.png","world_go.png",
                                                  "building_add.png","building_edit.png","building_delete.png",
                                                  "cog_edit.png","cross.png","magnifier.png",
                                                  "select_all.bmp","deselect_all.bmp","invert_selection.bmp",
                                                  "arrow_switch.png","arrow_down.png","arrow_up.png",
                                                  "arrow_redo.png","arrow_undo.png","book_open.png",
                                                  "group.png", "lorry.png", "table_refresh.png",
                                                  "arrow_in.png", "printer.png","eye.png","application_view_list.png",
                                                  "page_white_put.png", "folder_find.png", "Postaw w gotowosc 16.png", "Anuluj gotowosc 16.png", 
                                                  "map.png", "vector.png","car.png", "car_add.png", "car_delete.png", 
                                                  "1.bmp", "2.bmp", "error.png",
                                                  "bin_empty.png","calendar.png","group_add.png",
                                                  "text_signature.png","time.png","user_add.png",
                                                  "user_delete.png","user_edit.png","user_go.png",
                                                  "vcard_add.png", "email_go.png","email_go_red.png",
                                                  "report.png", 
                                                  "table.png", "application_view_icons.png",
                                                  "arrow_divide.png", "arrow_join.png",
                                                  "chart_bar.png", "database_add.png", "database_go.png", 
                                                  "house_go.png", "page_find.png", "page_refresh.png", "vcard.png", 
                                                  "arrow_refresh.png", "book.png", "table_save.png", 
                                                  "arrow_left.png", "information.png", "chart_line.png" ,
                                                  "page_find_red.png", "bell_link.png", "bell.png", 
                                                  "bomb.png", "book_link.png", "wand.png", "ewid.png", 
                                                  "page_white_get.png", "map_magnify.png", "page.png",
                                                  "filter_delete.png", "group_key.png", "group_link.png"
                                            };


                for (int i = 0; i < imgNames.Length; i++)
                {
                    // Each image is read from the embedded resource named by the Buttons prefix
                    // plus the file name. No ImageSize is set, so every image is drawn at the
                    // ImageList default of 16x16.
                    Framework.iconCollection.Images.Add(i.ToString(), Image.FromStream(GUIFramework.BlankResources.ImageStream(assembly, @"Obvetor.ObraTix.GUIFramework.Icons.Buttons." + imgNames[i])));
                }
            }
            return Framework.iconCollection;
        }

        /// <summary>
        /// Built on first use just like GetIconCollection, with the index as a string again serving
        /// as the key.
        /// </summary>
        private static ImageList GetMsgIconCollection()
        {
            if (Framework.msgIconCollection == null)
            {
                Framework.msgIconCollection = new System.Windows.Forms.ImageList();
                // ImageList scales every image to this size, so the 64_ files are also stored at
                // 32x32.
                Framework.msgIconCollection.ImageSize = new Size(32, 32);

                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // There are 13 names with the 32_ prefix followed by the same 13 with the 64_
                // prefix, so a 64_ image's key is its 32_ key plus 13; for example "0" is
                // 32_Arch.png and "13" is 64_Arch.png.
                string[] imgNames = new string[] { "32_Arch.png", "32_Nowy.png", "32_Odpowiedz.png", 
                                                   "32_Odrzuc.png", "32_Przekaz.png", "32_Specjalny.png", 
                                                   "32_Ustawienia.png", "32_Widok.png", "32_Wyjscie.png", 
                                                   "32_Wykonaj.png", "32_Wyslij.png", "32_Zapisz.png", "32_Zatwierdz.png",
                                                   "64_Arch.png", "64_Nowy.png", "64_Odpowiedz.png", 
                                                   "64_Odrzuc.png", "64_Przekaz.png", "64_Specjalny.png", 
                                                   "64_Ustawienia.png", "64_Widok.png", "64_Wyjscie.png", 
                                                   "64_Wykonaj.png", "64_Wyslij.png", "64_Zapisz.png", "64_Zatwierdz.png"
                                             };


                for (int i = 0; i < imgNames.Length; i++)
                {
                    Framework.msgIconCollection.Images.Add(i.ToString(), Image.FromStream(GUIFramework.BlankResources.ImageStream(assembly, @"Obvetor.ObraTix.GUIFramework.Icons.Buttons." + imgNames[i])));
                }
            }
            return Framework.msgIconCollection;
        }

        #region Nested Types

        /// <summary>
        /// Thin wrappers over user32 calls. The getters and setters go through SystemParametersInfo
        /// with the SPI action codes below, and KillScreenSaver closes screen saver windows by
        /// posting them WM_CLOSE.
        /// </summary>
        public static class ScreenSaverManager
        {
            #region Private Variables

            /// <summary>
            /// These are the Win32 SPI action codes for screen saver active state, timeout and
            /// running state. SpiSendWinIniChange is passed as the flags argument on sets so the
            /// change is broadcast to other windows.
            /// </summary>
            const int SpiGetScreenSaverActive = 16;
            const int SpiSetScreenSaverActive = 17;
            const int SpiGetScreenSaverTimeout = 14;
            const int SpiSetScreenSaverTimeout = 15;
            const int SpiGetScreenSaverRunning = 114;
            const int SpiSendWinIniChange = 2;
            /// <summary>
            /// Desktop access rights that OpenDesktop needs to list and post to the windows on the
            /// screen saver desktop; WMClose is the Win32 WM_CLOSE message.
            /// </summary>
            const UInt32 DesktopWriteObjects = 0x00000080;
            const UInt32 DesktopReadObjects = 0x00000001;

            private const int WMClose = 0x0010;

            /// <summary>
            /// Two overloads bind the same entry point with an int or a bool reference, so the
            /// getters can read the type that each action fills in.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool SystemParametersInfo(int uaction, int uparam, ref int lpvParam, int flags);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool SystemParametersInfo(int uaction, int uparam, ref bool lpvParam, int flags);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern int PostMessage(IntPtr hwnd, int wmsg, int wparam, int lparam);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr OpenDesktop(string hdesktop, int flags, bool inherit, uint desiredAccess);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern Boolean CloseDesktop(IntPtr hdesktop);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool EnumDesktopWindows(IntPtr hdesktop, EnumDesktopWindowsProc callback, IntPtr lparam);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern bool IsWindowVisible(IntPtr hwnd);

            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr GetForegroundWindow();

            #endregion Private Variables

            #region Public Methods

            /// <summary>
            /// The return value of SystemParametersInfo is ignored, so a failed call shows up as
            /// false.
            /// </summary>
            public static bool GetScreenSaverActive()
            {
                bool isActive = false;

                SystemParametersInfo(SpiGetScreenSaverActive, 0, ref isActive, 0);

                return isActive;
            }

            /// <summary>
            /// The new state goes in uiParam as 1 or 0 from Convert.ToInt32, and the referenced int
            /// is not used by this action.
            /// </summary>
            public static void SetScreenSaverActive(bool active)
            {
                int change = 0;

                SystemParametersInfo(SpiSetScreenSaverActive, Convert.ToInt32(active), ref change, SpiSendWinIniChange);

            }

            /// <summary>
            /// Windows reports this timeout in seconds. A failed call leaves the value at 0.
            /// </summary>
            public static int GetScreenSaverTimeout()
            {
                int value = 0;

                SystemParametersInfo(SpiGetScreenSaverTimeout, 0, ref value, 0);

                return value;
            }

            /// <summary>
            /// The timeout is passed in uiParam in seconds, for example 600 for ten minutes, and
            /// the flags broadcast the change.
            /// </summary>
            public static void SetScreenSaverTimeout(int value)
            {
                int change = 0;

                SystemParametersInfo(SpiSetScreenSaverTimeout, value, ref change, SpiSendWinIniChange);
            }

            /// <summary>
            /// Reports whether a screen saver is running at this moment; it returns false when the
            /// call fails.
            /// </summary>
            public static bool GetScreenSaverRunning()
            {
                bool isRunning = false;

                SystemParametersInfo(SpiGetScreenSaverRunning, 0, ref isRunning, 0);

                return isRunning;
            }

            public static void KillScreenSaver()
            {
                // Tries the desktop named "Screen-saver" with read and write object rights; a zero
                // handle means it could not be opened.
                IntPtr hdesktop = OpenDesktop("Screen-saver", 0, false, DesktopReadObjects | DesktopWriteObjects);
                if (hdesktop != IntPtr.Zero)
                {
                    // Every visible window on that desktop is sent WM_CLOSE through the callback.
                    // The handle is closed only in this branch, which is the only one that opened
                    // it.
                    EnumDesktopWindows(hdesktop, new EnumDesktopWindowsProc(KillScreenSaverFunc), IntPtr.Zero);
                    CloseDesktop(hdesktop);
                }
                else
                {
                    // When that desktop is not available, WM_CLOSE goes to whatever window is in
                    // the foreground.
                    PostMessage(GetForegroundWindow(), WMClose, 0, 0);
                }
            }

            #endregion Public Methods

            #region Private Methods

            /// <summary>
            /// Returns true on every call so the enumeration visits all windows on the desktop.
            /// </summary>
            static bool KillScreenSaverFunc(IntPtr hwnd, IntPtr lparam)
            {
                if (IsWindowVisible(hwnd)) PostMessage(hwnd, WMClose, 0, 0);
                return true;
            }

            #endregion Private Methods

            #region Private Delegates

            /// <summary>
            /// Callback shape for EnumDesktopWindows; the first argument receives each window
            /// handle and the second the lparam passed to the enumeration.
            /// </summary>
            delegate bool EnumDesktopWindowsProc(IntPtr hdesktop, IntPtr lparam);

            #endregion Private Delegates
        }

        #endregion Nested Types
    }
}
