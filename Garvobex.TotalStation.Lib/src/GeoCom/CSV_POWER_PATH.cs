/*
 * Power paths reported by CSV_CheckPower; no member is 0, so default(CSV_POWER_PATH) has no name.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum CSV_POWER_PATH
    {
        CSV_EXTERNAL_POWER = 1,
        CSV_INTERNAL_POWER = 2
    }
}
