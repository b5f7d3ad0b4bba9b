/*
 * Loads and saves the ToolsSettings of the tools.
 */
namespace Garvobex.TotalStation.Tools.Common
{
    public interface IToolsSettingsRepository
    {
        ToolsSettings Load();

        void Save(ToolsSettings toolsSettings);
    }
}
