// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.AcMath
{
    public static class AngleExtensions
    {
        public static double ToDegrees(this double radians)
        {
            return AcCalculations2D.ConvertToDegrees(radians);
        }
    }
}
