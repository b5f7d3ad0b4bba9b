/*
 * Pair of ToleranceHz and ToleranceV values that IGeoComHandler.AUT_ReadTol returns.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct AUT_ReadTol
    {
        public double ToleranceHz;
        public double ToleranceV;
    }
}
