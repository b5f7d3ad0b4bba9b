/*
 * Decides whether the instrument can run the rig laser calibration, which needs both a laser
 * pointer and an extended-range reflectorless EDM.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            // Both checks go into locals first, so the second check still runs even when the first
            // returns false; writing the calls directly with && would skip it.
            bool hasLaser = CheckForLaserPointerAndAddToListIfMissing();
            bool hasReflectorless = CheckForReflectorlessEdmWithExtendedRangeAndAddToListIfMissing();

            return hasLaser && hasReflectorless;
        }
    }
}
