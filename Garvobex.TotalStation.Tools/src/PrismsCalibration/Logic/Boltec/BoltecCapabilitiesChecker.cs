/*
 * Boltec capability checker whose measure-specific test answers true unconditionally, without
 * querying the instrument or any settings.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecCapabilitiesChecker : CapabilitiesCheckerBase
    {
        protected override bool HasCapabilitiesForThisMeasure() => true;
    }
}
