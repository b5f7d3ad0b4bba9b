/*
 * Pairs a license server address with a number of licenses, as a plain value type with public
 * fields.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
    public struct SentinelServerInfo
    {
        public string ServerAddress;
        public ushort NumberOfLicenses;

        public SentinelServerInfo(string serverAddress, ushort numberOfLicenses)
        {
            this.ServerAddress = serverAddress;
            this.NumberOfLicenses = numberOfLicenses;
        }
    }
}
