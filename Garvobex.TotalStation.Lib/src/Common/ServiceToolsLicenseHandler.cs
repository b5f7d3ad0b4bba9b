/*
 * Wraps a shared license handler for the ServiceTools application and turns its license checks
 * into boolean properties. Initialize builds the handler with fixed and caller-chosen license
 * sources, sets up the failure dialog and the license-lost event, and records whether the handler
 * started. Each Has* property passes one ServiceToolsOptions value through HasLicenseForOption,
 * which asks the handler afresh on every read. Losing the license at runtime shows a message and
 * then exits the application. The offline-license members call the handler directly.
 */
using Atlas.Common;
using Atlas.Common.Threading;
using Garvobex.TotalStation.Licensing;
using Garvobex.TotalStation.Licensing.ApplicationLicenses;
using Garvobex.TotalStation.Licensing.LicenseFailure;
using System;
using System.IO;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// One shared instance, created on first access to Instance; Initialize must run on it before
    /// any license property is read.
    /// </summary>
    public class ServiceToolsLicenseHandler
    {
        /// <summary>
        /// Created on the first read of Instance and never cleared afterwards.
        /// </summary>
        private static ServiceToolsLicenseHandler _instance;
        /// <summary>
        /// Null until Initialize runs; each Initialize call replaces it with a new handler.
        /// </summary>
        private CommonLicenseHandler _commonLicenseHandler;

        /// <summary>
        /// Only Initialize sets this, copying the common handler's own Initialize result.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public static ServiceToolsLicenseHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ServiceToolsLicenseHandler();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns null if read before Initialize has run.
        /// </summary>
        public CommonLicenseHandler LicenseHandler
        {
            get
            {
                return _commonLicenseHandler;
            }
        }

        /// <summary>
        /// Returns false when the common handler fails to initialize, and then every Has* property
        /// throws.
        /// </summary>
        public bool Initialize(bool isAllowedToUseOfflineLicense, bool isAllowedToUseNetworkLicense, string licenseFailureTitle, Atlas.Common.Logging.ILogger logger, IWin32Window mainWindow)
        {
            _commonLicenseHandler = new CommonLicenseHandler(logger, mainWindow);
            // The local Rockey source is always on and Sentinel always off, while network and
            // offline use follow the caller. The ini path is built from the executable's folder,
            // not the current directory. IsDebug is true only when both the debug flag and the
            // developer-machine flag hold.
            _commonLicenseHandler.Settings = new CommonLicenseHandlerSettings
            {
                UseLocalRockeyLicense = true,
                UseNetworkRockeyLicense = isAllowedToUseNetworkLicense,
                UseLocalSentinelLicense = false,
                UseOfflineLicense = isAllowedToUseOfflineLicense,
                RockeyIniFilePath = Path.Combine(Application.StartupPath, "CliCfg.ini"),
                IsDebug = (AcEnvironment.IsDebug && AcEnvironment.IsDeveloperMachine)
            };

            // The server button appears only when network licensing is allowed, and the demo
            // button is always hidden.
            var licenseFailureDialogSettings = new LicenseFailureDialogSettings
            {
                ShowServerButton = isAllowedToUseNetworkLicense, 
                ShowDemoButton = false, 
                Title = licenseFailureTitle
            };

            _commonLicenseHandler.ApplicationLicenseLost += Instance_ApplicationLicenseLost;

            _commonLicenseHandler.DebugApplicationLicense = new DebugApplicationLicense();

            _commonLicenseHandler.SetLicenseFailureDialogSettings(licenseFailureDialogSettings);
            // The settings, dialog settings, event handler and debug license are all assigned
            // before this call, so they are already in place when the handler initializes with the
            // invoke handler and the ServiceTools type.
            IsInitialized = _commonLicenseHandler.Initialize(InvokeHandlerSingleton.Instance, ApplicationType.ServiceTools);
            return IsInitialized;
        }

        private void Instance_ApplicationLicenseLost()
        {
            // The message box runs through the invoke handler, and the application exits after
            // that call.
            InvokeHandlerSingleton.Instance.Invoke(new Action(() =>
            {
                MessageBox.Show(Properties.Resources.LICENSE_LOST_APPLICATION_WILL_CLOSE);
            }));
            Application.Exit();
        }

        private bool HasLicenseForOption(ServiceToolsOptions option)
        {
            // IsInitialized stays false after a failed Initialize, so the check throws rather than
            // reporting no license.
            if (IsInitialized)
            {
                // The enum is cast to int, so the handler receives the option's numeric value.
                LicenseCheckStatus licenseStatus = _commonLicenseHandler.CheckLicense((int)option);
                // A debug license counts as licensed, and every other status is treated as
                // unlicensed.
                return licenseStatus == LicenseCheckStatus.OK || licenseStatus == LicenseCheckStatus.DebugLicense;
            }
            else
            {
                throw new System.ApplicationException("LicenseHandler not initialized.");
            }
        }

        #region Primary Application license
        /// <summary>
        /// Each read queries the common handler again; nothing is cached.
        /// </summary>
        public bool HasApplicationLicense
        {
            get 
            {
                return HasLicenseForOption(ServiceToolsOptions.ApplicationLicense);
            }
        }
        #endregion

        #region Secondary Application licenses
        /// <summary>
        /// Each secondary property checks only its own option and does not also require
        /// HasApplicationLicense.
        /// </summary>
        public bool HasDeflectionToolLicense
        {
            get
            {
                return HasLicenseForOption(ServiceToolsOptions.Deflection);
            }
        }

        public bool HasPrecisionToolLicense
        {
            get
            {
                return HasLicenseForOption(ServiceToolsOptions.Precision);
            }
        }

        public bool HasRigCalibrationToolLicense
        {
            get
            {
                return HasLicenseForOption(ServiceToolsOptions.RigCalibration);
            }
        }

        public bool HasTotalStationCalibrationLicense
        {
            get
            {
                return HasLicenseForOption(ServiceToolsOptions.TotalStationCalibration);
            }
        }
        #endregion

        #region Offline license
        /// <summary>
        /// Unlike the Has* properties, this does not check IsInitialized. After a failed Initialize
        /// it still answers from the handler's CurrentLicenseType.
        /// </summary>
        public bool IsOfflineLicense
        {
            get
            {
                return _commonLicenseHandler.CurrentLicenseType == LicenseType.Offline;
            }
        }

        /// <summary>
        /// Passes the handler's int result through unchanged and, like IsOfflineLicense, does not
        /// check IsInitialized.
        /// </summary>
        public int CreateOfflineLicense()
        {
            return _commonLicenseHandler.CreateOfflineLicense(ApplicationType.ServiceTools);
        }
        #endregion
    }
}
