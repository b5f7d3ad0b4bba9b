/*
 * Holds the two prism settings used for laser navigation and for boom measurement. They are loaded
 * once, on first access of Current, and kept in a static field. If loading throws for any reason,
 * default settings are created, written back to disk, and the user is told they were restored.
 */
namespace Garvobex.TotalStation.Tools.Precision.Logic.Settings
{
    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Lib.GeoCom;
    using Garvobex.TotalStation.Tools.Properties;
    using System.Windows.Forms;

    public class ApplicationSettings
    {
        private static ApplicationSettings _loadedApplicationSettings = null;

        internal ApplicationSettings()
        {
        }

        public PrismSettings PrismSettingsNavigateLaser { get; set; }
        public PrismSettings PrismSettingsBoom { get; set; }

        public static ApplicationSettings Current
        {
            get
            {
                // Loads only on first access. Later reads return the same instance, since nothing
                // here resets the field.
                if (_loadedApplicationSettings == null)
                {
                    LoadSettings();
                }
                
                return _loadedApplicationSettings;
            }
        }

        private static void LoadSettings()
        {
            ApplicationSettingsPersister applicationSettingsPersister = new ApplicationSettingsPersister();
            
            try
            {
                _loadedApplicationSettings = applicationSettingsPersister.Load(ApplicationSettingsPersister.SettingsFilePath);
            }
            catch
            {
                _loadedApplicationSettings = CreateDefaultSettings();
                _loadedApplicationSettings.Save();
                MessageBox.Show(Resources.MSG_SETTINGS_RESTORED);
            }
        }

        private static ApplicationSettings CreateDefaultSettings()
        {
            // Defaults use the round prism type for the navigation laser and the wide prism type
            // for the boom.
            return new ApplicationSettings
            {
                PrismSettingsNavigateLaser = new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_ROUND),
                PrismSettingsBoom = new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_WIDE)
            };
        }

        /// <summary>
        /// Writes the instance held in the static field, which is the one Current returns.
        /// </summary>
        public void Save()
        {
            ApplicationSettingsPersister applicationSettingsPersister = new ApplicationSettingsPersister();
            applicationSettingsPersister.Save(_loadedApplicationSettings);
        }
    }
}
