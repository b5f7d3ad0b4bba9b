/*
 * Plain data holders that carry what LicenseInfoCollector gathers to the display: one LicenseInfo
 * for the running license, one for the stored offline license, and flags about offline license
 * presence, validity, creation rights and tab visibility.
 */
using System;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;

namespace Garvobex.TotalStation.Tools.Common
{
    public class LicenseInfoResult
    {
        public LicenseInfoResult()
        {
            // Both sections are created up front, so the collector can assign their properties
            // without null checks, and Offline stays non-null with default values when nothing is
            // stored.
            Current = new LicenseInfo();
            Offline = new LicenseInfo();
        }

        public bool ShowExtendedLicenseInformation { get; set; }

        public LicenseInfo Current { get; set; }
        public LicenseInfo Offline { get; set; }
        public bool HasOfflineLicense { get; set; }
        public bool IsOfflineLicenseValid { get; set; }
        public bool IsCurrentlyOnOfflineLicense { get; set; }
        /// <summary>
        /// Only set when an offline license is stored; otherwise it keeps default(DateTime).
        /// </summary>
        public DateTime OfflineLicenseExpireDate { get; set; }
        public bool IsAllowedToCreateOfflineLicense { get; set; }
        public bool ShouldShowOfflineLicenseTab { get; set; }
    }

    public class LicenseInfo
    {
        public LicenseType LicenseType { get; set; }
        public string LicenseTypeName { get; set; }
        public string LicenseTypeNameInEnglish { get; set; }
        public uint KeyHardwareId { get; set; }
        public string ApplicationNameForLicense { get; set; }
        public bool HasApplicationLicense { get; set; }
        public bool HasRigCalibrationToolLicense { get; set; }
        public bool HasDeflectionLicense { get; set; }
        public bool HasPrecisionLicense { get; set; }
        public bool HasTotalStationCalibrationLicense { get; set; }
    }
}
