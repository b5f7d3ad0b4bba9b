/*
 * Gathers license details into a LicenseInfoResult for display: the running license from the
 * shared license handler, plus, when one is stored in isolated storage, the offline application
 * license read from there. CollectData creates a fresh result in a field, and the private steps
 * fill it in a fixed order: current license details, then offline status and validity, then the
 * offline license's type, key id and feature flags. Localized and English type names come from the
 * same enum through two parallel switches.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Licensing;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common
{
    public class LicenseInfoCollector
    {
        /// <summary>
        /// Shared by the private steps during one CollectData call and replaced on each call, so a
        /// result returned earlier is not touched by a later call.
        /// </summary>
        private LicenseInfoResult _result;

        public LicenseInfoResult CollectData()
        {
            // The new result already holds non-null Current and Offline objects, so the steps
            // assign their properties directly.
            _result = new LicenseInfoResult();
            CollectLicenseType();
            return _result;
        }

        private void CollectLicenseType()
        {
            // Fetched once and passed to the two steps that read from the handler;
            // GetOfflineLicense reads from isolated storage instead.
            ServiceToolsLicenseHandler handler = ServiceToolsLicenseHandler.Instance;
            GetCurrentLicense(handler);
            GetOfflineLicenseStatus(handler);
            GetOfflineLicense();
        }

        private void GetCurrentLicense(ServiceToolsLicenseHandler handler)
        {
            // The type and key hardware id come from the handler's inner LicenseHandler, while the
            // feature flags below come from the handler itself.
            LicenseType licenseType = ServiceToolsLicenseHandler.Instance.LicenseHandler.CurrentLicenseType;
            uint keyHardwareId = ServiceToolsLicenseHandler.Instance.LicenseHandler.CurrentKeyHardwareId;
            bool hasApplicationLicense = handler.HasApplicationLicense;
            bool hasDeflectionToolLicense = handler.HasDeflectionToolLicense;
            bool hasPrecisionToolLicense = handler.HasPrecisionToolLicense;
            bool hasRigCalibrationToolLicense = handler.HasRigCalibrationToolLicense;
            bool hasTotalStationCalibrationLicense = handler.HasTotalStationCalibrationLicense;

            _result.Current.LicenseType = licenseType;
            _result.Current.LicenseTypeName = GetLicenseTypeName(licenseType);
            _result.Current.LicenseTypeNameInEnglish = GetLicenseTypeNameInEnglish(licenseType);
            _result.Current.KeyHardwareId = keyHardwareId;
            // This flag comes from the application type, not from the license, but travels with
            // the result for the display.
            _result.ShowExtendedLicenseInformation = ApplicationTypeSingleton.Instance.ShowExtendedLicenseInformation;

            // For example, without an application license the name is the Resources.NONE text;
            // with one, it is the running application's name.
            _result.Current.ApplicationNameForLicense = GetApplicationNameForLicense(hasApplicationLicense);
            _result.Current.HasApplicationLicense = hasApplicationLicense;
            _result.Current.HasRigCalibrationToolLicense = hasRigCalibrationToolLicense;
            _result.Current.HasDeflectionLicense = hasDeflectionToolLicense;
            _result.Current.HasPrecisionLicense = hasPrecisionToolLicense;
            _result.Current.HasTotalStationCalibrationLicense = hasTotalStationCalibrationLicense;
        }

        private void GetOfflineLicense()
        {
            // Without a stored offline license the Offline section keeps its defaults: null names,
            // key id 0 and every flag false.
            if (!OfflineApplicationLicense.ExistsOfflineApplicationLicenseInIsolatedStorage)
            {
                return;
            }

            var license = new OfflineApplicationLicense(ApplicationType.TotalStationServiceTool);
            // Opened for the service tool application type, and ReadLicenseData runs before any
            // license property is read.
            license.ReadLicenseData();
            // The type shown is the license's CopiedFromLicenseType, not LicenseType.Offline, so
            // both name lookups below describe that type.
            LicenseType licenseType = license.CopiedFromLicenseType;

            _result.Offline.LicenseType = licenseType;
            _result.Offline.LicenseTypeName = GetLicenseTypeName(licenseType);
            _result.Offline.LicenseTypeNameInEnglish = GetLicenseTypeNameInEnglish(licenseType);
            _result.Offline.KeyHardwareId = license.KeyHardwareId;

            // Only LicenseCheckStatus.Ok counts as licensed; every other status gives false for
            // that feature.
            bool hasApplicationLicense = license.GetLicenseStatus(FeatureCheck.TotalStationServiceTool) == LicenseCheckStatus.Ok;
            bool hasRigCalibrationToolLicense = license.GetLicenseStatus(FeatureCheck.RigCalibrationTool) == LicenseCheckStatus.Ok;
            bool hasDeflectionLicense = license.GetLicenseStatus(FeatureCheck.Deflection) == LicenseCheckStatus.Ok;
            bool hasPrecisionLicense = license.GetLicenseStatus(FeatureCheck.Precision) == LicenseCheckStatus.Ok;
            bool hasTotalStationCalibrationLicense = license.GetLicenseStatus(FeatureCheck.TotalStationCalibration) == LicenseCheckStatus.Ok;

            _result.Offline.ApplicationNameForLicense = GetApplicationNameForLicense(hasApplicationLicense);
            _result.Offline.HasApplicationLicense = hasApplicationLicense;
            _result.Offline.HasRigCalibrationToolLicense = hasRigCalibrationToolLicense;
            _result.Offline.HasDeflectionLicense = hasDeflectionLicense;
            _result.Offline.HasPrecisionLicense = hasPrecisionLicense;
            _result.Offline.HasTotalStationCalibrationLicense = hasTotalStationCalibrationLicense;
        }

        /// <summary>
        /// Used for both the Current and the Offline section, so both show the same application
        /// name when licensed.
        /// </summary>
        private string GetApplicationNameForLicense(bool hasApplicationLicense)
        {
            if (!hasApplicationLicense)
            {
                return Resources.NONE;
            }

            return ApplicationTypeSingleton.Instance.Name;
        }

        private string GetLicenseTypeName(LicenseType licenseType)
        {
            switch (licenseType)
            {
                case LicenseType.Offline:
                    return Resources.OFFLINE_LICENSE;
                case LicenseType.Demo:
                    return Resources.DEMO_LICENSE;
                case LicenseType.Rockey_Network:
                    // The network and local cases join a fixed prefix word, a space and a
                    // localized suffix; for example, each local case ends in the
                    // Resources.LOCAL_LICENSE text.
                    return "Rockey " + Resources.NETWORK_LICENSE;
                case LicenseType.Sentinel_Network:
                    return "Sentinel " + Resources.NETWORK_LICENSE;
                case LicenseType.Rockey_Local:
                    return "Rockey " + Resources.LOCAL_LICENSE;
                case LicenseType.Sentinel_Local:
                    return "Sentinel " + Resources.LOCAL_LICENSE;
                default:
                    // Any enum value not listed above falls back to the localized unknown text.
                    return Resources.UNKNOWN_LICENSE;
            }
        }

        private string GetLicenseTypeNameInEnglish(LicenseType licenseType)
        {
            // Same cases as GetLicenseTypeName but with fixed English text that does not depend on
            // the resources, so a new license type must be added to both switches.
            switch (licenseType)
            {
                case LicenseType.Offline:
                    return "Offline License";
                case LicenseType.Demo:
                    return "Demo License";
                case LicenseType.Rockey_Network:
                    return "Rockey Network License";
                case LicenseType.Sentinel_Network:
                    return "Sentinel Network License";
                case LicenseType.Rockey_Local:
                    return "Rockey Local License";
                case LicenseType.Sentinel_Local:
                    return "Sentinel Local License";
                default:
                    return "Unknown License";
            }
        }

        private void GetOfflineLicenseStatus(ServiceToolsLicenseHandler handler)
        {
            bool existsOfflineApplicationLicenseInIsolatedStorage = OfflineApplicationLicense.ExistsOfflineApplicationLicenseInIsolatedStorage;
            _result.HasOfflineLicense = existsOfflineApplicationLicenseInIsolatedStorage;

            // Because && short-circuits, the domain check only runs when the application type
            // allows offline licenses.
            _result.ShouldShowOfflineLicenseTab = ApplicationTypeSingleton.Instance.IsAllowedToUseOfflineLicense &&
                                                  DomainNameReader.IsUserInGarvobexDomain;

            // Comes from the handler and is independent of whether a file is stored, so a stored
            // offline license can exist while another license is running.
            _result.IsCurrentlyOnOfflineLicense = handler.IsOfflineLicense;

            _result.IsAllowedToCreateOfflineLicense = OfflineLicenseCreationAuthenticator.IsAllowedToCreateOfflineLicense;

            if (existsOfflineApplicationLicenseInIsolatedStorage)
            {
                var license = new OfflineApplicationLicense(ApplicationType.TotalStationServiceTool);
                // This read is separate from the one in GetOfflineLicense, which opens and reads
                // the stored license again.
                license.ReadLicenseData();
                _result.IsOfflineLicenseValid = license.IsValid;
                _result.OfflineLicenseExpireDate = license.ExpireDate;
            }
            else
            {
                // OfflineLicenseExpireDate stays at default(DateTime) in this branch, so readers
                // should check HasOfflineLicense first.
                _result.IsOfflineLicenseValid = false;
            }
        }
    }
}
