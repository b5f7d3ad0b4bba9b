/*
 * Limits the precision measure's capability check to the one base-class check it delegates to.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
	public class PrecisionCapabilitiesChecker : CapabilitiesCheckerBase
	{
		protected override bool HasCapabilitiesForThisMeasure()
		{
			return CheckForPowerSearchAndAddToListIfMissing();
		}
	}
}
