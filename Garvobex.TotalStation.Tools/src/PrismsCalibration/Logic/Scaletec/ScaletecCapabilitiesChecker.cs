/*
 * Accepts any instrument for the Scaletec calibration, because this override makes no capability
 * check and returns true.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
