/*
 * Holds the deflection tool settings: prism settings for the boom and feed prisms, plus
 * user-defined rig distance sets combined with a built-in table of defaults. Current is a lazily
 * created shared instance loaded from the settings file through DeflectionSettingsPersister. If
 * loading throws for any reason, defaults are created, written back to the file and the user is
 * shown a message. Save writes that shared instance, and only CustomRigDistances go to the file;
 * the defaults are built once into a static list and are never saved.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Deflection.Logic.Settings
{
    public class DeflectionSettings
    {
        public PrismSettings PrismSettingsBoom { get; set; }
        public PrismSettings PrismSettingsFeed { get; set; }
        /// <summary>
        /// User-defined sets; these are the only rig distances loaded from and saved to the file,
        /// and RigDistances requires this list to be non-null.
        /// </summary>
        public List<RigDistances> CustomRigDistances { get; set; }

        /// <summary>
        /// Backing field for Current; it stays null until first access, the setter or
        /// LoadDefaultsForUnitTesting assigns it.
        /// </summary>
        private static DeflectionSettings _instance;

        internal DeflectionSettings()
        {

        }

        /// <summary>
        /// Static cache shared by every instance, filled on the first DefaultRigDistances read.
        /// </summary>
        private static List<RigDistances> _defaultRigDistances;

        /// <summary>
        /// This is what's written in the Deflection tool manual
        /// </summary>
        public List<RigDistances> DefaultRigDistances
        {
            get
            {
                if (_defaultRigDistances == null)
                {
                    InitializeDefaultRigDistances();
                }

                // On a developer machine, each read builds a new list with a small development set
                // first. Otherwise the cached list itself is returned, so changes made to it
                // affect all later reads.
                if (AcEnvironment.IsDeveloperMachine)
                {
                    var developmentRigDistances = new RigDistances
                    {
                        BoomType = "Development",
                        RhsEnabled = false,
                        BoomDistances = new List<double>() { 0, 0.6 },
                        FeedDistances = new List<double>() { 0, 0.6, 1.2 },
                    };

                    var all = new List<RigDistances> { developmentRigDistances };
                    all.AddRange(_defaultRigDistances);
                    return all;
                }
                return _defaultRigDistances;
            }
        }

        /// <summary>
        /// Defaults first, then custom sets, in a new list on each read.
        /// </summary>
        public List<RigDistances> RigDistances
        {
            get
            {
                var all = new List<RigDistances>();
                all.AddRange(DefaultRigDistances);
                all.AddRange(CustomRigDistances);
                return all;
            }
        }

        public static DeflectionSettings Current
        {
            get
            {
                if (_instance == null)
                {
                    LoadApplicationSettingsFromFile();
                }
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        /// Any exception from reading or parsing, such as a missing file or a missing element, is
        /// caught here and replaced by defaults.
        /// </summary>
        private static void LoadApplicationSettingsFromFile()
        {
            var reader = new DeflectionSettingsPersister();
            try
            {
                _instance = reader.Load(DeflectionSettingsPersister.SettingsFilePath);
            }
            catch
            {
                // _instance must be set before Save, because Save writes the static instance
                // rather than a local object.
                _instance = CreateDefaultSettings();
                _instance.Save();
                MessageBox.Show(Resources.MSG_SETTINGS_RESTORED);
            }
        }

        /// <summary>
        /// Writes _instance rather than this, so calling Save on a copy persists whatever Current
        /// holds.
        /// </summary>
        public void Save()
        {
            var writer = new DeflectionSettingsPersister();
            writer.Save(_instance);
        }

        /// <summary>
        /// Copies the prism settings and each custom set through their Copy methods; default sets
        /// are static and are not copied. Throws if either prism setting or the custom list is
        /// null.
        /// </summary>
        public DeflectionSettings Copy()
        {
            var copy = new DeflectionSettings();
            copy.PrismSettingsBoom = PrismSettingsBoom.Copy();
            copy.PrismSettingsFeed = PrismSettingsFeed.Copy();
            copy.CustomRigDistances = new List<RigDistances>();
            foreach (var item in CustomRigDistances)
            {
                var itemCopy = item.Copy();
                copy.CustomRigDistances.Add(itemCopy);
            }
            return copy;
        }

        /// <summary>
        /// Round prisms for both positions and an empty custom list.
        /// </summary>
        private static DeflectionSettings CreateDefaultSettings()
        {
            return new DeflectionSettings
            {
                PrismSettingsBoom = new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_ROUND),
                PrismSettingsFeed = new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_ROUND),
                CustomRigDistances = new List<RigDistances>()
            };
        }

        /// <summary>
        /// When running NUnit tests the settings file is not written in the correct location, use the default values instead
        /// </summary>
        public static void LoadDefaultsForUnitTesting()
        {
            // Does not read the settings file, so tests get the same values every time.
            _instance = CreateDefaultSettings();
        }

        /// <summary>
        /// Builds nine built-in sets, each with five boom and five feed distances starting at 0.
        /// </summary>
        private void InitializeDefaultRigDistances()
        {
            _defaultRigDistances = new List<RigDistances>
            {
                // Values from RCS trimdrill spec, Measure dimension G4,TD,MP,MM
                new RigDistances()
                {
                    BoomType = "BUT28",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.313, 0.625, 0.938, 1.250 },
                    FeedDistances = new List<double> { 0, 0.313, 0.625, 0.938, 1.250 },
                },
                new RigDistances()
                {
                    BoomType = "BUT29",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.3625, 0.725, 1.0875, 1.450 },
                    FeedDistances = new List<double> { 0, 0.3125, 0.625, 0.9375, 1.250 },
                },
                new RigDistances()
                {
                    BoomType = "BUT29HD",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.3625, 0.725, 1.0875, 1.450 },
                    FeedDistances = new List<double> { 0, 0.3125, 0.625, 0.9375, 1.250 },
                },
                new RigDistances()
                {
                    BoomType = "BUT32",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.300, 0.600, 0.900, 1.200 },
                    FeedDistances = new List<double> { 0, 0.450, 0.900, 1.350, 1.800 },
                },
                new RigDistances()
                {
                    BoomType = "BUT35",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.400, 0.800, 1.200, 1.600 },
                    FeedDistances = new List<double> { 0, 0.450, 0.900, 1.350, 1.800 },
                },
                new RigDistances()
                {
                    BoomType = "BUT35SL",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.400, 0.800, 1.200, 1.600 },
                    FeedDistances = new List<double> { 0, 0.450, 0.900, 1.350, 1.800 },
                },
                new RigDistances()
                {
                    BoomType = "BUT36",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.400, 0.800, 1.200, 1.600 },
                    FeedDistances = new List<double> { 0, 0.450, 0.900, 1.350, 1.800 },
                },
                new RigDistances()
                {
                    BoomType = "BUT45",
                    RhsEnabled = true,
                    BoomDistances = new List<double> { 0, 0.625, 1.25, 1.875, 2.50 },
                    FeedDistances = new List<double> { 0, 0.450, 0.9, 1.35, 1.80 },
                },
                new RigDistances()
                {
                    BoomType = "BUT S",
                    RhsEnabled = false,
                    BoomDistances = new List<double> { 0, 0.3625, 0.725, 1.0875, 1.450 },
                    FeedDistances = new List<double> { 0, 0.3125, 0.625, 0.9375, 1.250 },
                },
            };
        }
    }
}
