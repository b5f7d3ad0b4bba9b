/*
 * Runs a license key install and returns its boolean outcome.
 */
namespace Garvobex.TotalStation.Tools.Firmware.Logic
{
    public interface IInstallLicenseKeyController
    {
        bool Execute();
    }
}
