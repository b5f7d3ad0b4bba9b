/*
 * Converts radians to gon by division, so 1.5707963 radians gives 100.
 */
namespace Garvobex.TotalStation.Lib.Common
{
    public class TsMath
    {
        public static double RadiansToGon(double radians)
        {
            return radians / 0.015707963267948967;
        }
    }
}
