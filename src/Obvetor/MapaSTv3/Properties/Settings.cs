namespace Obvetor.MapaSTv3.Properties
{
    /// <summary>
    /// The map client's application settings (app.config, section of this class). The defaults keep
    /// what the code does without them: 8 WMS tiles downloaded at a time (WmsClient's own
    /// default), a 15 s database command timeout (ObvetorDBAccess's own default) and no limit of
    /// the SWD layers' object count of its own (0: the layers factory's limit stays).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int TILES_DWN_COUNT
        {
            get { return ((int)(this["TILES_DWN_COUNT"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int DBACCESS_TIMEOUT
        {
            get { return ((int)(this["DBACCESS_TIMEOUT"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MAX_ROWS_COUNT
        {
            get { return ((int)(this["MAX_ROWS_COUNT"])); }
        }
    }
}
