/*
 * Implements the firmware tool's user prompts with modal message boxes built from resource
 * strings, turning each Yes/No answer into a bool. The prompts cover a low-battery warning,
 * confirming the firmware file is on the CF card, retrying a failed firmware load or license
 * install, an expired maintenance license, license key entry and a success notice. It also hands
 * out the threaded upgrade-activity form driver.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Firmware.Logic;
using System;
using System.Windows.Forms;

using Res = Garvobex.TotalStation.Tools.Properties.Resources;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    class UserInterfaceImplementation : IUserInterface
    {
        public bool WarnForLowBattery(CheckPowerResult powerInfo)
        {
            // Unlike the other Yes/No prompts, this returns true only for a No answer. The battery
            // capacity and Constants.MinimumBatteryPowerLevel fill the two format placeholders, in
            // that order.
            return
                DialogResult.No ==
                   MessageBox.Show(
                              string.Format(Res.TOO_LOW_BATTERY_FOR_FIRMWARE_UPGRADE, powerInfo.Capacity, Constants.MinimumBatteryPowerLevel),
                              Res.WARNING,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Warning
                              );
        }

        public bool ConfirmFirmwareFileIsOnCfCard()
        {
            // The fixed file name "tracker.fw" is inserted into the resource text, and true means
            // the user answered Yes.
            return
                DialogResult.Yes ==
                   MessageBox.Show(
                              string.Format(Res.CONFIRM_FIRMWARE_FILE_IS_ON_CF_CARD, "tracker.fw"),
                              Res.CONFIRM,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Question
                              );
        }

        public IForm CreateUpgradeActivityForm()
        {
            // Each call returns a new driver, and the form itself is only created when Show is
            // called on it.
            return new UpgradeActivityFormDriver();
        }

        public bool QueryRetryFirmwareLoadOnException(Exception ex)
        {
            // Only the exception's Message is shown. Yes means the caller should retry the load.
            return
                DialogResult.Yes ==
                   MessageBox.Show(
                              string.Format(Res.QUERY_RETRY_FIRMWARE_UPGRADE, ex.Message),
                              Res.ERROR,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Error
                              );
        }

        public bool QueryInstallMaintenanceLicense()
        {
            return
                DialogResult.Yes ==
                   MessageBox.Show(Res.MAINTENANCE_LICENSE_HAS_EXPIRED,
                              Res.WARNING,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Warning
                              );
        }

        public string QueryLicenseKey(string licenseKey, Func<string, LicenseKey[]> parseLicenseFile)
        {
            // The given key prefills the entry form, and parseLicenseFile is passed through to it.
            // The using block disposes the form once the dialog closes.
            using(var form = new LicenseKeyEntryForm(licenseKey, parseLicenseFile))
                if(DialogResult.OK == form.ShowDialog())
                    return form.LicenseKey;

            // Any result other than OK, such as a cancel, yields null rather than a key.
            return null;
        }

        public bool QueryRetryLicenseInstallOnException(Exception ex)
        {
            return
                DialogResult.Yes ==
                   MessageBox.Show(
                              string.Format(Res.QUERY_RETRY_LICENSE_KEY_INSTALLATION, ex.Message),
                              Res.ERROR,
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Error
                              );

        }

        public void NotifyFirmwareLoaded()
        {
            // This notice is informational only: it has just an OK button, and its result is
            // ignored.
            MessageBox.Show(
                       Res.FIRMWARE_UPGRADED,
                       Res.INFORMATION,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information
                       );
        }

    }
}
