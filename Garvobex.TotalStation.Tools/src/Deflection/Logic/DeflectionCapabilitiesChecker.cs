/*
 * Makes the deflection measure's capability check depend only on the base class's power-search
 * check.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class DeflectionCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return CheckForPowerSearchAndAddToListIfMissing();
        }
    }
}
