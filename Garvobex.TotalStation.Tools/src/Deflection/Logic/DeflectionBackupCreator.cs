/*
 * Returns the deflection backup folder from the application singleton. Each read creates the
 * directory first if it is missing, along with any missing parent folders.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    using System.IO;
    using Garvobex.TotalStation.Tools.Common;


    public class DeflectionBackupCreator
    {
        public static string BackupFolder
        {
            get
            {
                var backupFolder = ApplicationTypeSingleton.Instance.DeflectionBackupFolder;

                if (Directory.Exists(backupFolder) == false)
                {
                    Directory.CreateDirectory(backupFolder);
                }

                return backupFolder;
            }
        }
    }
}
