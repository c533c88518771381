/*
 * Keeps licensing settings in one shared object whose key-value table is stored in
 * lic_settings.xml. Instance loads that file through Deserialize on first use and otherwise
 * creates a fresh object seeded with the cskDB storage kind; Serialize writes the shared object
 * back to the same folder. Both take the folder from CustomSettingsPath when it is set, otherwise
 * from the common application data path with its version folder removed. WebServiceUrl and
 * CustomerId are typed views over entries of that table, filled with defaults on first access.
 */
using System;
using System.Text;
using Obvetor.Shared.Licencing.Management;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Sockets;
using System.IO;
using System.Management;
using Obvetor.Shared.Licencing.Properties;

namespace Obvetor.Shared.Licencing
{
    [Serializable]
    public class LicSettings
    {
        private string certConfigFile;
        private string WS_KEY = "WEB_SERVICE_URL";
        private string CID_KEY = "CUSTOMER_ID";
        /// <summary>
        /// The only persisted state: XmlSerializer writes public read-write properties, and every
        /// other public property here is marked XmlIgnore.
        /// </summary>
        private HashtableSerializable settings;
        /// <summary>
        /// Folder ending in a backslash, or empty to use the default folder; shared by every
        /// instance.
        /// </summary>
        private static string customSettingsPath;


        private LicSettings()
        {
            settings = new HashtableSerializable();
            // Stores the enum member's name, not its number, so new settings start with the cskDB
            // storage kind.
            settings.Add(BaseCertStorage.CERT_PARAM_KEY_STORAGE_KIND, Enum.GetName(typeof(CertStorageKind), CertStorageKind.cskDB));
        }

        public static string CustomSettingsPath
        {
            get
            {
                return LicSettings.customSettingsPath;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The backslash is added so callers can append the file name directly, e.g.
                    // D:\lic becomes D:\lic\.
                    LicSettings.customSettingsPath = value.EndsWith("\\") ? value : value + "\\";
                }
                else
                {
                    // Null and empty both become empty, which sends Serialize and Deserialize to
                    // the default folder.
                    LicSettings.customSettingsPath = string.Empty;
                }
            }
        }

        private static LicSettings instance;
        public static LicSettings Instance
        {
            get
            {
                if (LicSettings.instance == null)
                    LicSettings.instance = Deserialize() ?? new LicSettings();

                return LicSettings.instance;
            }
            set { LicSettings.instance = value; }
        }

        #region Serialize/Deserialize

        /// <summary>
        /// Writes the shared instance to lic_settings.xml in the folder that Deserialize reads.
        /// </summary>
        public static void Serialize()
        {
            string settingsPath = LicSettings.customSettingsPath;
            if (string.IsNullOrEmpty(settingsPath))
            {
                int appVersLength = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
                settingsPath = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - appVersLength);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(LicSettings));
            using (StringWriter writer = new StringWriter())
            {
                // Serializing Instance rather than a passed object loads or creates the shared
                // settings if none exist yet.
                serializer.Serialize(writer, Instance);
                File.WriteAllText(settingsPath + "lic_settings.xml", writer.ToString());
            }
        }

        /// <summary>
        /// Returns null when the file is absent or empty; otherwise the parsed object with
        /// CertConfigFile set.
        /// </summary>
        public static LicSettings Deserialize()
        {
            LicSettings licSettings = null;
            string settingsPath = string.Empty;
            string xml = string.Empty;

            #region Чтение файла settings из папки с сертификатами
            if (string.IsNullOrEmpty(LicSettings.customSettingsPath))
            {
                int appVersLength = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Length;
                settingsPath = Application.CommonAppDataPath.Substring(0, Application.CommonAppDataPath.Length - appVersLength);

                if (File.Exists(settingsPath + "lic_settings.xml"))
                    xml = File.ReadAllText(settingsPath + "lic_settings.xml");
            }
            else
            {
                if (File.Exists(LicSettings.customSettingsPath + "lic_settings.xml"))
                {
                    // This branch records the full file path, while the default branch records
                    // only the folder.
                    settingsPath = LicSettings.customSettingsPath + "lic_settings.xml";
                    xml = File.ReadAllText(LicSettings.customSettingsPath + "lic_settings.xml");
                }
            }
            #endregion

            if (!string.IsNullOrEmpty(xml))
            {
                #region Lic exists
                XmlSerializer serializer = new XmlSerializer(typeof(LicSettings));
                // The text is re-encoded as UTF-16 bytes for the serializer.
                using (MemoryStream memStream = new MemoryStream(UnicodeEncoding.Unicode.GetBytes(xml)))
                {
                    licSettings = serializer.Deserialize(memStream) as LicSettings;
                }
                #endregion
            }

            #region Already create lic
            if (licSettings != null)
                licSettings.certConfigFile = settingsPath;
            #endregion
            return licSettings;
        }
        #endregion

        #region public

        public HashtableSerializable Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        [XmlIgnore]
        public string WebServiceUrl
        {
            get
            {
                // Both accessors work on the shared instance rather than this object and add a
                // localhost default before the first read or write.
                if (!instance.settings.ContainsKey(instance.WS_KEY))
                {
                    instance.settings.Add(instance.WS_KEY, "http://localhost:1634/WSCertificates.asmx");
                }

                return instance.settings[WS_KEY].ToString();
            }
            set
            {
                if (!instance.settings.ContainsKey(instance.WS_KEY))
                {
                    instance.settings.Add(instance.WS_KEY, "http://localhost:1634/WSCertificates.asmx");
                }

                instance.settings[WS_KEY] = value;
            }
        }

        [XmlIgnore]
        public long CustomerId
        {
            get
            {
                if (!instance.settings.ContainsKey(instance.CID_KEY))
                {
                    instance.settings.Add(instance.CID_KEY, 0);
                }

                // The entry is seeded with an int 0; Convert.ToInt64 turns that, a later long or a
                // numeric string into a long.
                return Convert.ToInt64(instance.settings[CID_KEY]);
            }
            set
            {
                if (!instance.settings.ContainsKey(instance.CID_KEY))
                {
                    instance.settings.Add(instance.CID_KEY, 0);
                }

                instance.settings[CID_KEY] = value;
            }
        }

        [XmlIgnore]
        public string CertConfigFile
        {
            get { return certConfigFile; }
            set { certConfigFile = value; }
        }

        #endregion

    }
}
