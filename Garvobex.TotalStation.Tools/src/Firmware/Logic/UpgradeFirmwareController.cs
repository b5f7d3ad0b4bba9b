/*
 * Runs a firmware upgrade on a total station as a sequence of checks followed by a load with
 * retries, and holds the limits both controllers use. The checks run in order: battery level, then
 * the maintenance license end date, then user confirmation that the firmware file is on the CF
 * card. An expired license hands off to a license install controller built by the factory. Any
 * declined step logs a reason and returns without loading. Execute wraps the run in log section
 * headers and logs any exception before rethrowing it. Collaborators left null in the constructor
 * get the default file reader, user interface and factory.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Firmware.Forms;
using Garvobex.TotalStation.Tools.Firmware.IO;
using System;

namespace Garvobex.TotalStation.Tools.Firmware.Logic
{
    public class Constants
    {
        public const string FirmwareFilename = "tracker.fw";
        /// <summary>
        /// A percentage compared with the station's reported capacity: a reading of 79 triggers the
        /// low-battery warning, 80 does not.
        /// </summary>
        public const int MinimumBatteryPowerLevel = 80;
        public const int MaxLicenseFileSize = 1048576; // One megabyte.
    }
    public class UpgradeFirmwareController
    {
        private readonly IInstallLicenseKeyControllerFactory _installLicenseKeyControllerFactory;
        private readonly ITotalStation _totalStation;
        private readonly ILogger _logger;
        private readonly IIo _io;
        private readonly IUserInterface _userInterface;

        /// <summary>
        /// totalStation and logger have no defaults; each optional collaborator replaces its
        /// default when passed.
        /// </summary>
        public UpgradeFirmwareController(ITotalStation totalStation, ILogger logger, IIo io = null, IUserInterface userInterface = null, IInstallLicenseKeyControllerFactory installLicenseKeyControllerFactory = null)
        {
            _installLicenseKeyControllerFactory = installLicenseKeyControllerFactory ?? new InstallLicenseKeyControllerFactory();
            _totalStation = totalStation;
            _logger = logger;
            _io = io ?? new IoImplementation();
            _userInterface = userInterface ?? new UserInterfaceImplementation();
        }

        /// <summary>
        /// Compares only the year, month and day of local time, ignoring time of day. An end date
        /// of yesterday returns true, while an end date equal to today returns false, so a license
        /// ending today still counts as current.
        /// </summary>
        private bool IsBeforeToday(DateTime dateTime)
        {
            var today = DateTime.Now;
            if (dateTime.Year < today.Year)
            {
                return true;
            }
            if (dateTime.Year > today.Year)
            {
                return false;
            }
            if (dateTime.Month < today.Month)
            {
                return true;
            }
            if (dateTime.Month > today.Month)
            {
                return false;
            }
            return dateTime.Day < today.Day;
        }

        public void Execute()
        {
            _logger.LogSectionHeader("Upgrade Firmware Starts");
            try
            {
                this.ExecuteAux();
            }
            catch (Exception ex)
            {
                _logger.LogSectionHeader("Upgrade Firmware Exception");
                _logger.FormatLogLine("Exception details: {0}", ex);
                throw;
            }
            finally
            {
                // Also runs after the exception header, so every run ends with this header whether
                // it completed, was declined or threw.
                _logger.LogSectionHeader("Upgrade Firmware Ends");
            }
        }

        private void ExecuteAux()
        {
            var powerStatus = _totalStation.CheckPower(LogMode.IncompleteMovements);
            _logger.FormatLogLine("Current battery power: {0}%", powerStatus.Capacity);
            if (powerStatus.Capacity < Constants.MinimumBatteryPowerLevel)
            {
                _logger.FormatLogLine("Battery power less than recommended: {0}%", Constants.MinimumBatteryPowerLevel);
                // A low battery does not stop the upgrade by itself; only a false answer here
                // does.
                var okToContinue = _userInterface.WarnForLowBattery(powerStatus);
                if (!okToContinue)
                {
                    _logger.LogLine("User declined to perform upgrade with current battery status.");
                    return;
                }
                _logger.LogLine("User insists on performing upgrade with current battery status.");
            }

            var maintenanceEndDate = _totalStation.GetMaintenanceEnd();
            _logger.FormatLogLine("Current maintenance license ends at {0}", maintenanceEndDate.ToShortDateString());
            // Only an expired license triggers installation. A declined or failed install aborts
            // before the CF card prompt is shown.
            if (this.IsBeforeToday(maintenanceEndDate))
            {
                _logger.FormatLogLine("Maintenance license has expired. Current date is interpreted as: {0}", DateTime.Now.ToShortDateString());
                var installLicenseKeyController = _installLicenseKeyControllerFactory.Create(_totalStation, _userInterface, _logger, _io);
                if (!installLicenseKeyController.Execute())
                {
                    _logger.LogLine("User failed to install license key. Aborting firmware upgrade.");
                    return;
                }
            }
            if (!_userInterface.ConfirmFirmwareFileIsOnCfCard())
            {
                _logger.LogLine("User cannot confirm that firmware file is on the total station's CF disk. Aborting firmware upgrade.");
                return;
            }

            // The form is disposed when the loop ends, whatever the outcome. It is hidden in both
            // branches before any further user prompt.
            using (var form = _userInterface.CreateUpgradeActivityForm())
            {
                bool retry;
                do
                {
                    // Reset on each pass; only the catch sets it, from the user's answer, so a
                    // load without exceptions ends the loop.
                    retry = false;
                    form.Show();
                    try
                    {
                        _logger.LogLine("Loading firmware...");
                        // The same fixed filename is sent on every attempt.
                        _totalStation.LoadFirmware(Constants.FirmwareFilename);
                        _logger.LogLine("Finished!");
                        form.Hide();
                        _userInterface.NotifyFirmwareLoaded();
                    }
                    catch (Exception ex)
                    {
                        _logger.FormatLogLine("Failed to load firmware: {0}", ex);
                        form.Hide();
                        // This catch also covers NotifyFirmwareLoaded, so a failure there offers a
                        // reload too. A false answer ends the loop, and Execute then returns
                        // normally.
                        retry = _userInterface.QueryRetryFirmwareLoadOnException(ex);
                    }
                }
                while (retry);
            }
        }
    }
}
