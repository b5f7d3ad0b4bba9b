/*
 * Builds a license key install controller for one instrument, wiring in the user interface to
 * prompt through, a logger and file access.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Firmware.Forms;
using Garvobex.TotalStation.Tools.Firmware.IO;

namespace Garvobex.TotalStation.Tools.Firmware.Logic
{
    public interface IInstallLicenseKeyControllerFactory
    {
        IInstallLicenseKeyController Create(ITotalStation totalStation,
            IUserInterface userInterface, ILogger logger, IIo io);
    }
}
