/*
 * Reads appSettings values; a null or empty key gives "", and a key that is not configured gives
 * null.
 */
using System.Configuration;

namespace PdfSignerCoreLibrary.Helper
{
    public static class ConfigHelper
    {
        public static string AppSetting(string key)
        {
            return string.IsNullOrEmpty(key) ? "" : ConfigurationManager.AppSettings[key];
        }
    }
}
