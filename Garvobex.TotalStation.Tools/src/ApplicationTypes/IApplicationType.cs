/*
 * Describes everything that differs between the tool variants, so shared code can ask the running
 * variant for its names, versions, folder paths, icon and manual. It also gives feature rights,
 * start permission and license and error report options without branching on the tool type.
 */
using System.Drawing;

namespace Garvobex.TotalStation.Tools.ApplicationTypes
{
    /// <summary>
    /// Interface for all differences in the application logic of the different Tools
    /// </summary>
    public interface IApplicationType
    {
        string Name { get; }

        string Version { get; }

        string PrecisionBackupFolder { get; }

        string DeflectionBackupFolder { get; }

        string LogFilePath { get; }

        string AllUsersAppDataFolder { get; }
        
        /// <summary>
        /// Older data location of the tool; both implementations return a path from
        /// TotalStationAppFolders, separate from AllUsersAppDataFolder.
        /// </summary>
        string LegacyAllUsersAppDataFolder { get; }
        
        bool HasRigCalibrationRights { get; }

        bool HasPrecisionRights { get; }

        bool HasDeflectionRights { get; }

        bool HasTotalStationCalibrationRights { get; }

        Icon Icon { get; }

        string ManualFileName { get; }
        
        string FileVersionNumber { get; }
        
        bool ShowExtendedLicenseInformation { get; }

        /// <summary>
        /// Paired with StartErrorMessage, which holds the text for the case where starting is not
        /// allowed.
        /// </summary>
        bool IsAllowedToStart { get; }

        string StartErrorMessage { get; }

        bool IsAllowedToUseOfflineLicense { get; }

        bool IsAllowedToUseNetworkLicense { get; }

        bool CanSendErrorReports { get; }
    }
}
