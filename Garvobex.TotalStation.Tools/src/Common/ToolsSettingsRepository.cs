/*
 * Loads and saves tool settings through a new persister on each call, so the folder check reruns
 * every time.
 */
namespace Garvobex.TotalStation.Tools.Common
{
    public class ToolsSettingsRepository : IToolsSettingsRepository
    {
        public ToolsSettings Load()
        {
            return new ToolsSettingsPersister().LoadFromFile();
        }

        public void Save(ToolsSettings toolsSettings)
        {
            new ToolsSettingsPersister().SaveToFile(toolsSettings);
        }
    }
}
