using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    /// <summary>
    /// This class encapsulates the responsibilities of checking if the currently connected
    /// Total Station is capable of performing the Scooptram tool func. 
    /// </summary>
    public class ScooptramCapabilitiesChecker : CapabilitiesCheckerBase
    {
        /// <summary>
        /// Always true: this measurement needs no particular instrument capability.
        /// </summary>
        protected override bool HasCapabilitiesForThisMeasure()
        {
            return true;
        }
    }
}
