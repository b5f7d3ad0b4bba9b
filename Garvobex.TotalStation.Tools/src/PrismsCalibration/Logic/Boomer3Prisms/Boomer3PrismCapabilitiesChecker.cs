/*
 * Reports the three-prism calibration measure as supported in every case, by overriding the base
 * capability check to return true.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
