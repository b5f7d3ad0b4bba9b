using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Firmware.Logic;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    /// <summary>
    /// Interface to split out as much non-UI business logic as possible from firmware upgrade
    /// dialog forms or controls.  When this interface exists we can test both forms based and
    /// WPF user controls firmware upgrade dialogs with the same automated tests.
    /// </summary>
    public interface IUserInterface
    {
        /// <summary>
        /// Displays a warning that battery power in the instrument is not enough to ensure
        /// the upgrade can execute to completion.
        /// </summary>
        /// <param name="powerInfo">Results of the CheckPower check from the instrument</param>
        /// <returns>True if the user wants to proceed with an upgrade.</returns>
        bool WarnForLowBattery(CheckPowerResult powerInfo);

        /// <summary>
        /// Prompts the user to confirm that a firmware file is installed on the CF card and that
        /// its filename matches.
        /// </summary>
        /// <returns>True if the user wants to proceed with an upgrade</returns>
        bool ConfirmFirmwareFileIsOnCfCard();

        /// <summary>
        /// Builds a form that displays configured text and its state is controlled by whether
        /// the firmware upgrade is executing or not.
        /// </summary>
        IForm CreateUpgradeActivityForm();

        /// <summary>
        /// Displays a dialog box to ask if the process should attempt to load firmware again
        /// on an exception.
        /// </summary>
        /// <param name="ex">The exception that the automation might want to retry</param>
        /// <returns>True if it is OK to retry the load</returns>
        bool QueryRetryFirmwareLoadOnException(System.Exception ex);

        /// <summary>
        /// Prompts the user to proceed with installing a maintenance license.
        /// </summary>
        /// <returns>True if the user accepts</returns>
        bool QueryInstallMaintenanceLicense();

        /// <summary>
        /// Prompts the user to select a V1 license key from a *.mkl file provided by Leica
        /// that will be used to unlock options on a TS15.  Note that this method can not
        /// use a sending control because List View Item state is not set until after its
        /// selection process is complete.
        /// </summary>
        /// <param name="licenseKeyHint">string indicating the name of a license present on the instrument</param>
        /// <param name="parseLicenseFile">
        /// function to convert license key text from a *.mkl file 
        /// that is a valid Leica firmware license key.  
        /// </param>
        /// <returns>
        /// A Leica V1 license that can be installed.  
        /// A null value indicates that the user cancelled the operation.
        /// </returns>
        string QueryLicenseKey(string licenseKeyHint,
            System.Func<string, LicenseKey[]> parseLicenseFile);

        /// <summary>
        /// Displays a dialog box to ask if the process should attempt to load license key again
        /// on an exception.
        /// </summary>
        /// <param name="ex">The exception that the automation might want to retry</param>
        /// <returns>True if it is OK to retry the load</returns>
        bool QueryRetryLicenseInstallOnException(System.Exception ex);

        /// <summary>
        /// Notification that a file has been loaded in the instrument
        /// </summary>
        void NotifyFirmwareLoaded();
    }
}
