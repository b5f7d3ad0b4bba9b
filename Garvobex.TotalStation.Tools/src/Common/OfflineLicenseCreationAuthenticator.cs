/*
 * Allows offline license creation only outside debug, when the application type permits offline
 * licenses, an application license exists but is not itself offline, and the user is in the
 * domain.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Licensing;

namespace Garvobex.TotalStation.Tools.Common
{
    public class OfflineLicenseCreationAuthenticator
    {
        public static bool IsAllowedToCreateOfflineLicense
        {
            get
            {
                return !AcEnvironment.IsDebug
                    && ApplicationTypeSingleton.Instance.IsAllowedToUseOfflineLicense
                    && ServiceToolsLicenseHandler.Instance.HasApplicationLicense
                    && !ServiceToolsLicenseHandler.Instance.IsOfflineLicense
                    && DomainNameReader.IsUserInGarvobexDomain;
            }
        }
    }
}
