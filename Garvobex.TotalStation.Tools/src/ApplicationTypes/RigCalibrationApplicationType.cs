/*
 * Rig calibration variant. It keeps its data, backups and logs under a fixed 2.0 folder in
 * machine-wide application data. Each measuring right needs the matching license from
 * ServiceToolsLicenseHandler.Instance together with membership of the domain checked by
 * DomainNameReader, or a debug build on a developer machine. Starting needs only a developer
 * machine or domain membership. Offline and network licenses are both accepted, and extended
 * license information is shown.
 */
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Drawing;
using System.IO;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Licensing;
using Atlas.Common.Utils.Attributes;

namespace Garvobex.TotalStation.Tools.ApplicationTypes
{
    public class RigCalibrationApplicationType : ApplicationType, IApplicationType
    {
        public RigCalibrationApplicationType(IEntryAssemblyAttributeReader attributeReader) : base(attributeReader)
        {
        }

        public string Name
        {
            get { return "Rig Calibration Tool"; }
        }

        public string PrecisionBackupFolder
        {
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
            // CommonApplicationData is the machine-wide data folder; after it come a fixed company
            // folder, the tool name and a fixed 2.0 segment, not the assembly version.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Garvobex", @"Rig Calibration Tool", "2.0"); }
        }

        public string LegacyAllUsersAppDataFolder
        {
            // Older location of this tool's data, kept apart from AllUsersAppDataFolder.
            get { return TotalStationAppFolders.RigCalibrationTool; }
        }

        public bool HasRigCalibrationRights
        {
            get
            {
                // License and domain must both hold. For example, a license held by a user outside
                // the domain gives false here, so the right then depends only on IsDeveloper. The
                // other three rights repeat this pattern with their own license flag.
                var hasInDomain = ServiceToolsLicenseHandler.Instance.HasRigCalibrationToolLicense && DomainNameReader.IsUserInGarvobexDomain;
                return IsDeveloper || hasInDomain;
            }
        }

        public bool HasPrecisionRights
        {
            get
            {
                var hasInDomain = ServiceToolsLicenseHandler.Instance.HasPrecisionToolLicense && DomainNameReader.IsUserInGarvobexDomain;
                return IsDeveloper || hasInDomain;
            }
        }

        public bool HasDeflectionRights
        {
            get
            {
                var hasInDomain = ServiceToolsLicenseHandler.Instance.HasDeflectionToolLicense && DomainNameReader.IsUserInGarvobexDomain;
                return IsDeveloper || hasInDomain;
            }
        }
        public bool HasTotalStationCalibrationRights
        {
            get
            {
                var hasInDomain = ServiceToolsLicenseHandler.Instance.HasTotalStationCalibrationLicense && DomainNameReader.IsUserInGarvobexDomain;
                return IsDeveloper || hasInDomain;
            }
        }

        public Icon Icon
        {
            get { return Resources.RigCalibrationTool; }
        }

        public string ManualFileName
        {
            get { return "RigCalibrationToolManual.pdf"; }
        }

        /// <summary>
        /// Unlike the prism variant, this one asks for extended license information to be shown.
        /// </summary>
        public bool ShowExtendedLicenseInformation
        {
            get { return true; }
        }

        /// <summary>
        /// Unlike the rights, this check needs only the developer machine flag and not a debug
        /// build, so a release build on a developer machine may start even outside the domain.
        /// </summary>
        public bool IsAllowedToStart
        {
            get
            {
                //This is here to not break the developers machines with an updates!!
                return AcEnvironment.IsDeveloperMachine || DomainNameReader.IsUserInGarvobexDomain;
            }
        }

        public string StartErrorMessage
        {
            // Text comes from resources, whereas the prism variant returns an empty string.
            get { return Resources.RIG_CALIBRATION_TOOL_START_UP_ERROR_MESSAGE; }
        }

        public bool IsAllowedToUseOfflineLicense
        {
            get { return true; }
        }

        public bool IsAllowedToUseNetworkLicense
        {
            get { return true; }
        }

        public bool CanSendErrorReports
        {
            get { return false; }
        }

        /// <summary>
        /// Both flags are required: a debug build elsewhere, or a release build on a developer
        /// machine, gets no bypass of the license and domain checks.
        /// </summary>
        private static bool IsDeveloper => AcEnvironment.IsDebug && AcEnvironment.IsDeveloperMachine;
    }
}
