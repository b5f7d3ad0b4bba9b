/*
 * Holds the IApplicationType that ApplicationStarter assigns at startup, for global access.
 */
using Garvobex.TotalStation.Tools.ApplicationTypes;

namespace Garvobex.TotalStation.Tools.Common
{
    public static class ApplicationTypeSingleton
    {
        public static IApplicationType Instance { get; set; }
    }
}
