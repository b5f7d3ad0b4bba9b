/*
 * Values are distinct powers of two, so they can be combined as bit flags.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
  public enum ENUM_SERVER_FLAG
  {
    NSPRO_RET_ON_FIRST = 1,
    NSPRO_GET_ALL_SERVERS = 2,
    NSPRO_RET_ON_FIRST_AVAILABLE = 4
  }
}
