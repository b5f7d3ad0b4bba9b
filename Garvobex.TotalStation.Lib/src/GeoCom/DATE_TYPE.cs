/*
 * Calendar date returned by CSV_GetMaintenanceEnd, with a two-byte year.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct DATE_TYPE
    {
        public ushort Year;
        public byte Month;
        public byte Day;

    }
}
