/*
 * Protocol selection values, each a distinct bit, so several can be combined.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
  public enum PROTOCOL_FLAG
  {
    NSPRO_TCP_PROTOCOL = 1,
    NSPRO_IPX_PROTOCOL = 2,
    NSPRO_NETBEUI_PROTOCOL = 4,
    NSPRO_SAP_PROTOCOL = 8
  }
}
