/*
 * Accumulates total station angle measurements and derives horizontal and vertical differences
 * from them.
 */
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public interface IAngleCalculator
    {
        /// <summary>
        /// Each result added here feeds the calculations below.
        /// </summary>
        void AddMeasuredAngle(Lib.GeoCom.TotalStation.MeasureAngleResult measuredAngleResult);
        IEnumerable<double> CalculateHorizontalDiffInRadians();
        IEnumerable<double> CalculateVerticalDiffInRadians();
        /// <summary>
        /// Averages come in arc seconds, while the series above are in radians.
        /// </summary>
        double CalculateAverageHorizontalDeviationInArcSeconds();
        double CalculateAverageVerticalDeviationInArcSeconds();
        double CalculateAngleDiffInDegreesFromHorizontalPlane();
    }
}
