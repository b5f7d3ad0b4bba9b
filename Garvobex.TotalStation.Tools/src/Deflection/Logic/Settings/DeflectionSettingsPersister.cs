/*
 * Reads and writes DeflectionSettings as an XML document whose settings root holds a prisms
 * element and a rigdistances element. Prism settings are stored under the keys boom and feed
 * through PrismSettingsXmlHandler, and rig distances through RigDistanceParser, so Load and Save
 * use matching element names and keys.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Deflection.Model;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Garvobex.TotalStation.Tools.Deflection.Logic.Settings
{
    public class DeflectionSettingsPersister
    {
        /// <summary>
        /// A single fixed file in the all-users application data folder, used for both loading and
        /// saving.
        /// </summary>
        public static string SettingsFilePath
        {
            get
            {
                var allUsersAppDataPath = ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder;
                return Path.Combine(allUsersAppDataPath, "DeflectionToolSettings.xml");
            }
        }

        public DeflectionSettings Load(string filePath)
        {
            // A missing or malformed file throws here; DeflectionSettings catches this and falls
            // back to defaults.
            var document = XDocument.Load(filePath);
            return Load(document);
        }

        public DeflectionSettings Load(XDocument xDocument)
        {
            var loadedSettings = new DeflectionSettings();
            // If no settings element exists this is null, and the next line throws.
            var settingsNode = xDocument.Descendants("settings").FirstOrDefault();

            var prismsNode = settingsNode.Descendants("prisms").First();
            var loadedPrismSettings = PrismSettingsXmlHandler.ParsePrisms(prismsNode);
            // These keys must match the ones written in Save.
            loadedSettings.PrismSettingsBoom = loadedPrismSettings.GetByPosition("boom");
            loadedSettings.PrismSettingsFeed = loadedPrismSettings.GetByPosition("feed");

            var rigDistancesNode = settingsNode.Descendants("rigdistances").First();
            var parser = new RigDistanceParser();
            var rigDistances = parser.Parse(rigDistancesNode);
            // The file contents become the custom sets only; built-in defaults are not stored in
            // the file.
            loadedSettings.CustomRigDistances = rigDistances;

            return loadedSettings;
        }

        public void Save(DeflectionSettings loadedDeflectionSettings)
        {
            var prisms = new PrismSettingsCollection
            {
                { "boom", loadedDeflectionSettings.PrismSettingsBoom },
                { "feed", loadedDeflectionSettings.PrismSettingsFeed },
            };
            var prismsElement = PrismSettingsXmlHandler.CreatePrismsElement(prisms);

            var rigDistanceParser = new RigDistanceParser();
            var rigDistancesElement = rigDistanceParser.CreateRigDistancesElement(loadedDeflectionSettings.CustomRigDistances);

            var settingsNode = new XElement("settings");
            settingsNode.Add(prismsElement);
            settingsNode.Add(rigDistancesElement);

            var xDocument = new XDocument();
            xDocument.Add(settingsNode);
            // Replaces the whole file at SettingsFilePath.
            xDocument.Save(SettingsFilePath);
        }
    }
}
