using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Capabilities
{
    /// <summary>
    /// Outcome of a capability check. MissingCapabilities holds the descriptions of every missing
    /// capability, shown joined with ", " in the missing capabilities notice.
    /// </summary>
    public class CapabilitiesCheckerResult
    {
        public bool HasCapabilities { get; set; }
        public List<string> MissingCapabilities { get; set; }
    }
}
