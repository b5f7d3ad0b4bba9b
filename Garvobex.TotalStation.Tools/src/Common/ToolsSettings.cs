/*
 * Holds the persisted tool settings for the COM port and the language code.
 */
using Atlas.Common.Io.SettingsPersistence;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ToolsSettings : IPersistedObject<ToolsSettings>
    {
        public static string DefaultLanguageCode
        {
            get { return "eng"; }
        }

        public string ComPort { get; set; }
        public string LanguageCode { get; set; }

        /// <summary>
        /// Returns a new instance with COM1 and the eng language code; this instance is left
        /// unchanged.
        /// </summary>
        public ToolsSettings CreateDefaultSettings()
        {
            return new ToolsSettings
            {
                ComPort = "COM1",
                LanguageCode = DefaultLanguageCode
            };
        }
    }
}
