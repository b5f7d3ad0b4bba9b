using Atlas.Common.AcMath;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    /// <summary>
    /// Transforms a coordinate system that is left handed, x axis to the north and y axis to the west
    /// to the coordinate system that is right handed, x axis to north and y axis to east.
    /// </summary>
    public class AxisInverter
    {
        public AcPoint InverteYAxis(AcPoint point)
        {
            // Only Y changes sign, which flips the handedness. Example: (3, 2) becomes (3, −2).
            point.Y = -point.Y;
            return point;
        }
    }
}
