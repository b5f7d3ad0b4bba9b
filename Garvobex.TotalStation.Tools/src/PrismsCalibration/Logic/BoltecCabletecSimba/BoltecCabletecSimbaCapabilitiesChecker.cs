/*
 * The base checker sees the capability check for this measurement as always passing.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
