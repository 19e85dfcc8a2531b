/*
 * Typed access to the assistant's settings through one synchronized instance. User-scoped values
 * have setters, so the program can change language, theme and control states. Application-scoped
 * values are read-only properties holding the help links, the agent folder, the download server
 * and two network addresses. Each property goes through the base class's indexer under its own
 * name, and each default text is converted to the property's type.
 */
namespace welviBex.Backup.BackupAssistant.SettingsLibary
{
    using System.Configuration;

    /// <summary>
    /// The assistant's settings; user-scoped where the program writes them, the addresses application-scoped (app.config).
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized serializes access from several threads, and Default always returns this one
        /// object.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// App turns this into a CultureInfo on startup, so it must be a culture name such as
        /// "de-DE".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("de-DE")]
        public string languageCode
        {
            get { return (string)this["languageCode"]; }
            set { this["languageCode"] = value; }
        }

        /// <summary>
        /// Parsed into a ThemeType on startup, so the text must name a member such as Light.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Light")]
        public string themeCode
        {
            get { return (string)this["themeCode"]; }
            set { this["themeCode"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the bool false.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool agentFuncEnabled
        {
            get { return (bool)this["agentFuncEnabled"]; }
            set { this["agentFuncEnabled"] = value; }
        }

        /// <summary>
        /// Opacities are kept as text, for example "0.4", not as numbers.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0.4")]
        public string agentFuncOpacity
        {
            get { return (string)this["agentFuncOpacity"]; }
            set { this["agentFuncOpacity"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool installAgentEnable
        {
            get { return (bool)this["installAgentEnable"]; }
            set { this["installAgentEnable"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public string installAgentOpacity
        {
            get { return (string)this["installAgentOpacity"]; }
            set { this["installAgentOpacity"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Hidden")]
        public string splashVisible
        {
            get { return (string)this["splashVisible"]; }
            set { this["splashVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFFFFFF")]
        public string hoverBackground
        {
            get { return (string)this["hoverBackground"]; }
            set { this["hoverBackground"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FF000000")]
        public string textForeground
        {
            get { return (string)this["textForeground"]; }
            set { this["textForeground"] = value; }
        }

        /// <summary>
        /// Application-scoped settings have no setter here; the tests change them through the
        /// indexer instead.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://wiki.vendor.example/index.php/Backup#Image_Plug-in")]
        public string imagePluginWiki
        {
            get { return (string)this["imagePluginWiki"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://wiki.vendor.example/index.php/Backup#SQL_Plug-in")]
        public string sqlPluginWiki
        {
            get { return (string)this["sqlPluginWiki"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://wiki.vendor.example/index.php/Backup#Oracle_Plug-in")]
        public string oraclePluginWiki
        {
            get { return (string)this["oraclePluginWiki"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://wiki.vendor.example/index.php/Backup#Exchange_Plug-in")]
        public string exchangePluginWiki
        {
            get { return (string)this["exchangePluginWiki"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("https://wiki.vendor.example/index.php/Backup#Cluster_Plug-in")]
        public string clusterPluginWiki
        {
            get { return (string)this["clusterPluginWiki"]; }
        }

        /// <summary>
        /// The trailing separator is harmless, since consumers join file names with Path.Combine.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("C:\\Program Files\\WELROLOR Cloud Backup\\Agent\\")]
        public string agentInstallPath
        {
            get { return (string)this["agentInstallPath"]; }
        }

        /// <summary>
        /// The trailing slash is needed, since consumers append file names directly, as in
        /// downloadServer + "agent.txt".
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://download.vendor.example/backup/")]
        public string downloadServer
        {
            get { return (string)this["downloadServer"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("portal.example:443")]
        public string portalAddress
        {
            get { return (string)this["portalAddress"]; }
        }

        /// <summary>
        /// Also gives the host and port for agent re-registration.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("backup.vendor.example:8086")]
        public string ampAddress
        {
            get { return (string)this["ampAddress"]; }
        }
    }
}
