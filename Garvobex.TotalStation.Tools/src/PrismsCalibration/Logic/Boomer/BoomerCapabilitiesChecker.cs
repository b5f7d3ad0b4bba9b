/*
 * Reports that this measurement type has the required capabilities, with no checks made.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerCapabilitiesChecker : CapabilitiesCheckerBase
  {
    protected override bool HasCapabilitiesForThisMeasure()
    {
      return true;
    }

  }
}
