/*
 * Reports whether Environment.UserDomainName matches one of a fixed list of domain names, ignoring
 * case; CommonLicenseHandler uses it to allow offline licenses.
 */
using System;
using System.Linq;

namespace Garvobex.TotalStation.Licensing
{
    public static class DomainNameReader
    {
        private static readonly string[] InternalDomainNames = { "GARVOBEX", "INTERNALNA", "EMEA", "NASA", "APAC" };

        public static bool IsUserInGarvobexDomain
        {
            get
            {
                return InternalDomainNames.Any(s => s.Equals(Environment.UserDomainName, StringComparison.InvariantCultureIgnoreCase));
            }
        }
    }
}
