/*
 * Persists ToolsSettings as ToolsSettings.xml in the application type's legacy all-users app data
 * folder, through an XML serializer over a file gateway.
 */
using System.IO;
using Atlas.Common.Io;
using Atlas.Common.Io.SettingsPersistence;
using Atlas.Common.Io.Serialization;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ToolsSettingsPersister : ObjectPersister<ToolsSettings>
    {
        public ToolsSettingsPersister()
            : base(new XmlFileSerializer<ToolsSettings>(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())), new ErrorLoggerAdapter(new ErrorLogger())))
        {
            FileName = "ToolsSettings.xml";
            FolderPath = ApplicationTypeSingleton.Instance.LegacyAllUsersAppDataFolder;
            // Creates the folder if it is missing and does nothing when it already exists.
            Directory.CreateDirectory(FolderPath);
        }
    }
}
