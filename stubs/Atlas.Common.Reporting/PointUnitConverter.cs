// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.Reporting
{
    /// <summary>
    /// Converts lengths to points, the unit Word measures in (72 points per inch).
    /// </summary>
    public class PointUnitConverter
    {
        public float MillimetersToPoints(float millimeters)
        {
            return millimeters * 72f / 25.4f;
        }
    }
}
