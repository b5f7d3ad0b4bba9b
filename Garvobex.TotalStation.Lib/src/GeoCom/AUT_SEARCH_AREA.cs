/*
 * Search window centre and range in Hz and V, plus an enable flag, passed to AUT_SetSearchArea.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct AUT_SEARCH_AREA
    {
        public double dCenterHz;
        public double dCenterV;
        public double dRangeHz;
        public double dRangeV;
        public bool bEnabled;
    }
}
