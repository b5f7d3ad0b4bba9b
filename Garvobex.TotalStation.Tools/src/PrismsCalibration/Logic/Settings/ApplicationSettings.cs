/*
 * Holds the per-tool settings groups of the prisms-calibration tool and exposes one process-wide
 * instance through Current, which is loaded from file the first time it is read. If loading
 * throws, the exception is swallowed. A fresh instance is then filled with defaults, written back
 * to file, and the user is told the settings were restored. Current can also be replaced by
 * assignment. CopyNonEditableSettings carries over a setting that is not part of editing from one
 * instance to another.
 */
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings
{
    public class ApplicationSettings : IApplicationSettings
    {
        /// <summary>
        /// Null until the first read of Current or an assignment to it; after that Current returns
        /// this same object every time.
        /// </summary>
        private static ApplicationSettings _loadedApplicationSettings;

        public static ApplicationSettings Current
        {
            get
            {
                if (_loadedApplicationSettings == null)
                {
                    LoadSettings();
                }

                return _loadedApplicationSettings;
            }
            set
            {
                _loadedApplicationSettings = value;
            }
        }

        private static void LoadSettings()
        {
            try
            {
                _loadedApplicationSettings = new ApplicationSettingsPersistence().LoadSettingsFromFile();
            }
            catch
            {
                _loadedApplicationSettings = new ApplicationSettings();
                // Defaults are applied before saving, so the file written holds the default values
                // rather than whatever the groups start with when constructed.
                new ApplicationSettingsDefaults().SetDefaults(_loadedApplicationSettings);
                new ApplicationSettingsPersistence().SaveFile(_loadedApplicationSettings);
                MessageBox.Show(Resources.MSG_SETTINGS_RESTORED);
            }
        }

        public void CopyNonEditableSettings(ApplicationSettings source)
        {
            // Only the most recently used measurement model storage path of the
            // BoltecCabletecSimba group is copied; every other setting keeps this instance's own
            // value.
            BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath = source.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath;
        }

        /// <summary>
        /// Each group is created once with the instance and has no setter, so callers change
        /// settings through the group objects rather than by replacing them.
        /// </summary>
        public BoltecSettings Boltec { get; } = new BoltecSettings();
        public ScaletecSettings Scaletec { get; } = new ScaletecSettings();
        public BoltecCabletecSimbaSettings BoltecCabletecSimba { get; } = new BoltecCabletecSimbaSettings();
        public BoomerSettings Boomer { get; } = new BoomerSettings();
        public Boomer3PrismsSettings Boomer3Prisms { get; } = new Boomer3PrismsSettings();
        public BoomerFaro3PrismsSettings BoomerFaro3Prisms { get; } = new BoomerFaro3PrismsSettings();
        public DirectionSettings Direction { get; } = new DirectionSettings();
        public RigLaserSettings RigLaser { get; } = new RigLaserSettings();
    }
}
