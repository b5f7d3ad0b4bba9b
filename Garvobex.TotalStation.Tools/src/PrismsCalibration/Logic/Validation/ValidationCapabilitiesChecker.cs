/*
 * Capability hook for validation that always answers true, so this hook never blocks the measure.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
