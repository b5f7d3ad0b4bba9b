using System.IO;
using Garvobex.TotalStation.Tools.Deflection.Logic;

namespace Garvobex.TotalStation.Tools.Deflection.AutoBackup
{
    /// <summary>
    /// Class defining the settings regarding the automatic backup for deflection measurements
    /// </summary>
    public class DeflectionAutoBackupSettings
    {

        /// <summary>
        /// Get the folder path used to store the automatic backup
        /// </summary>
        public static string BackupPath => Path.Combine(DeflectionBackupCreator.BackupFolder, "AutoBackup");

        /// <summary>
        /// Get the extension for the backup files including the dot
        /// </summary>
        public static string FileExtensionWithDot => ".rctdab";
        
    }
}
