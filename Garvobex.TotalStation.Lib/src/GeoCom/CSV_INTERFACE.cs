/*
 * Interface choice for CSV_SetInterfacePort, numbered 0 and 1.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum CSV_INTERFACE
    {
        CSV_INTF_GEOCOM = 0,
        CSV_INTF_RCS = 1
    }
}
