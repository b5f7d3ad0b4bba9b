/*
 * Answers the demo fixpoint measure's own capability check with true unconditionally.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure() => true;
    }
}
