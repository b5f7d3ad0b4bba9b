/*
 * Checks reported device capabilities against one measurement's needs and returns a pass flag with
 * the missing capability descriptions.
 */
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Tools.Capabilities
{
    public interface ICapabilitiesChecker
    {
        CapabilitiesCheckerResult HasCapabilitiesToDoMeasure(CapabilitiesResult capabilities);
    }
}
