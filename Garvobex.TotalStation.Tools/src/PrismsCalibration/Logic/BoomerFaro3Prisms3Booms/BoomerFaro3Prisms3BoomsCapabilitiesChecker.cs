/*
 * Reports that the capabilities this measure needs are present in every case, without any check.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
