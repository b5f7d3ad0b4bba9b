/*
 * Prism calibration variant. It keeps its backups and logs in subfolders of a fixed machine-wide
 * data folder and grants none of the rig, precision, deflection or total station calibration
 * rights. It may always start and uses neither offline nor network licenses. Extended license
 * information and error reports are off.
 */
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Drawing;
using System.IO;
using Atlas.Common.Utils.Attributes;

namespace Garvobex.TotalStation.Tools.ApplicationTypes
{
    public class PrismsCalibrationApplicationType : ApplicationType, IApplicationType
    {
        public PrismsCalibrationApplicationType(IEntryAssemblyAttributeReader attributeReader) : base(attributeReader)
        {
        }

        public string Name
        {
            get { return "Prism Calibration Tool"; }
        }

        public string PrecisionBackupFolder
        {
            // Backup and log folders are built as subfolders of AllUsersAppDataFolder, so moving
            // that folder moves all three.
            get { return Path.Combine(AllUsersAppDataFolder, "PrecisionBackups"); }
        }

        public string DeflectionBackupFolder
        {
            get { return Path.Combine(AllUsersAppDataFolder, "DeflectionBackups"); }
        }

        public string LogFilePath
        {
            get { return Path.Combine(AllUsersAppDataFolder, "Logs"); }
        }

        public string AllUsersAppDataFolder
        {
            // The path is rebuilt on each read from the machine-wide CommonApplicationData folder,
            // a fixed company folder, the tool name and a fixed 2.0 segment that does not follow
            // the assembly version.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Garvobex", @"Prism Calibration Tool", "2.0"); }
        }

        public string LegacyAllUsersAppDataFolder
        {
            get { return TotalStationAppFolders.PrismCalibrationTool; }
        }

        /// <summary>
        /// All four rights are hard-coded false, so this variant never unlocks those tool features.
        /// </summary>
        public bool HasRigCalibrationRights => false;

        public bool HasPrecisionRights => false;

        public bool HasDeflectionRights => false;

        public bool HasTotalStationCalibrationRights => false;

        public Icon Icon
        {
            get { return Resources.PrismsCalibrationTool; }
        }

        public string ManualFileName
        {
            get { return "PrismCalibrationToolManual.pdf"; }
        }

        public bool ShowExtendedLicenseInformation => false;

        /// <summary>
        /// Start is unconditional here, which is why StartErrorMessage can be an empty string.
        /// </summary>
        public bool IsAllowedToStart
        {
            get
            {
                return true;
            }
        }

        public string StartErrorMessage
        {
            get { return ""; }
        }

        /// <summary>
        /// Both license kinds are refused and error reports are off.
        /// </summary>
        public bool IsAllowedToUseOfflineLicense
        {
            get { return false; }
        }

        public bool IsAllowedToUseNetworkLicense
        {
            get { return false; }
        }

        public bool CanSendErrorReports
        {
            get { return false; }
        }
    }
}
