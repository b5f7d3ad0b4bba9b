/*
 * Reports that this measurement type has the required capabilities; the override makes no checks
 * at all.
 */
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
  public class BoomerFaro3PrismsCapabilitiesChecker : CapabilitiesCheckerBase
  {
    protected override bool HasCapabilitiesForThisMeasure()
    {
      return true;
    }


  }
}
