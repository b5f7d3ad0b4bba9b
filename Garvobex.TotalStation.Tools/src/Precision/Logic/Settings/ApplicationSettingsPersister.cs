/*
 * Reads and writes the settings file as XML: a settings root holding one prisms element, whose
 * entries are keyed by the position names navigatelaser and boom. PrismSettingsXmlHandler parses
 * and creates the prism entries. Load reads whatever path it is given, while Save always writes
 * the fixed file in the all-users application data folder.
 */
namespace Garvobex.TotalStation.Tools.Precision.Logic.Settings
{
    using Garvobex.TotalStation.Tools.Common;
    using Garvobex.TotalStation.Lib.Common;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public class ApplicationSettingsPersister
    {
        public static string SettingsFilePath
        {
            get
            {
                return Path.Combine(ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder, "PrecisionToolSettings.xml");
            }
        }

        public ApplicationSettings Load(string settingsFilePath)
        {
            ApplicationSettings loadedApplicationSettings = new ApplicationSettings();

            // Takes the first settings element and the first prisms element below it. If either is
            // missing or the file cannot be read, Load throws, and
            // ApplicationSettings.LoadSettings answers that by restoring defaults.
            XElement prismsElement = 
                XDocument.Load(settingsFilePath).Descendants("settings").FirstOrDefault()
                    .Descendants("prisms").First();

            PrismSettingsCollection loadedPrismSettings =
                PrismSettingsXmlHandler.ParsePrisms(prismsElement);

            // These position names must match the ones Save writes.
            loadedApplicationSettings.PrismSettingsNavigateLaser = loadedPrismSettings.GetByPosition(
                "navigatelaser");
            loadedApplicationSettings.PrismSettingsBoom = loadedPrismSettings.GetByPosition(
                "boom");

            return loadedApplicationSettings;
        }

        /// <summary>
        /// Rebuilds the document from scratch and overwrites the file, so only these two prism
        /// entries are kept.
        /// </summary>
        public void Save(ApplicationSettings loadedApplicationSettings)
        {                        
            PrismSettingsCollection prismSettingsCollection = new PrismSettingsCollection();

            prismSettingsCollection.Add("boom", loadedApplicationSettings.PrismSettingsBoom);
            prismSettingsCollection.Add("navigatelaser", loadedApplicationSettings.PrismSettingsNavigateLaser);

            XElement prismsElement = PrismSettingsXmlHandler.CreatePrismsElement(prismSettingsCollection);

            XElement settingsElement = new XElement("settings");

            settingsElement.Add(prismsElement);

            XDocument xmlDoc = new XDocument();
            xmlDoc.Add(settingsElement);
            xmlDoc.Save(SettingsFilePath);
        }
    }
}
