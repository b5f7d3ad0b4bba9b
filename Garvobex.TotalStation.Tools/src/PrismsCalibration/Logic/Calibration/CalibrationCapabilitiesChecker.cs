/*
 * Overrides the base capability check for this measure to return true unconditionally.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
