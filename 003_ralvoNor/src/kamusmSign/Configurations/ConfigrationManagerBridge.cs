using System.Configuration;

namespace kamusmSign.Configurations
{
    /// <summary>
    /// The signing settings of the application, read from its appSettings (the given
    /// Configuration, or the running application's own config file when none is given).
    /// Keys carry the names of the properties.
    /// </summary>
    public static class ConfigrationManagerBridge
    {
        /// <summary>Optional card-type xml for SmartCardConfigParser.</summary>
        public static string SmartCardConfigFilePath { get; private set; }

        /// <summary>Base of the XML-signature Context (where references are resolved).</summary>
        public static string ContextPath { get; private set; }

        /// <summary>The XML-signature config file (algorithms, resolvers, validation, timestamp).</summary>
        public static string XmlSignConfFilePath { get; private set; }

        /// <summary>Folder of the *.pfx files of the PFX manager.</summary>
        public static string SignPfxFilesDir { get; private set; }

        /// <summary>
        /// Loads the settings; ContextPath and XmlSignConfFilePath are needed by every signing
        /// path, so their absence throws ConfigurationErrorsException.
        /// </summary>
        public static void checkConfigurations(Configuration config)
        {
            SmartCardConfigFilePath = read(config, "SmartCardConfigFilePath");
            ContextPath = read(config, "ContextPath");
            XmlSignConfFilePath = read(config, "XmlSignConfFilePath");
            SignPfxFilesDir = read(config, "SignPfxFilesDir");
            if (string.IsNullOrEmpty(ContextPath))
                throw new ConfigurationErrorsException("appSettings key missing: ContextPath");
            if (string.IsNullOrEmpty(XmlSignConfFilePath))
                throw new ConfigurationErrorsException("appSettings key missing: XmlSignConfFilePath");
        }

        private static string read(Configuration config, string key)
        {
            if (config == null)
                return ConfigurationManager.AppSettings[key];
            KeyValueConfigurationElement e = config.AppSettings.Settings[key];
            return e == null ? null : e.Value;
        }
    }
}
