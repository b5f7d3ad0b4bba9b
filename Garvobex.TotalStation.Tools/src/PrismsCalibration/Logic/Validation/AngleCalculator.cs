/*
 * Accumulates total station angle readings in order and compares each later reading with the first
 * one. Horizontal differences treat odd-indexed readings as half a turn away from the first and
 * wrap the sum into one revolution. Vertical differences fold each zenith reading onto the range
 * up to π before subtracting. Averages convert the radian differences into arc seconds, and a
 * separate method gives the first reading's distance from the horizontal plane in degrees.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class AngleCalculator : IAngleCalculator
    {
        private readonly List<MeasureAngleResult> _measureAngleResults;

        public AngleCalculator()
        {
            _measureAngleResults = new List<MeasureAngleResult>();
        }

        public void AddMeasuredAngle(MeasureAngleResult measuredAngleResult)
        {
            _measureAngleResults.Add(measuredAngleResult);
        }

        public IEnumerable<double> CalculateHorizontalDiffInRadians()
        {
            var diffHorizontalRadAngles = new List<double>();

            for (int i = 1; i < _measureAngleResults.Count; i++)
            {
                var firstHorizontalAngle = _measureAngleResults.First().HorizontalAngle;
                var CurrentHorizAngle = _measureAngleResults[i].HorizontalAngle;

                double CurrentHorizAngleRad = AdjustForRevolution(i, CurrentHorizAngle);
                // Example: with a first reading of 1.0, reading 1 at 4.1416 gives π − 4.1416 ≈
                // −1.0, and adding 1.0 gives a difference of 0. Reading 2 at 1.0001 gives −1.0001
                // + 1.0 = −0.0001, which is stored as 0.0001.
                double RadDiffHorizontalAngle = Math.IEEERemainder(Math.Abs(firstHorizontalAngle) + CurrentHorizAngleRad, 2 * Math.PI);

                diffHorizontalRadAngles.Add(Math.Abs(RadDiffHorizontalAngle));
            }

            return diffHorizontalRadAngles;
        }

        /// <summary>
        /// 648000 / π is the number of arc seconds per radian. With fewer than two readings the
        /// difference sequence is empty and Average throws InvalidOperationException.
        /// </summary>
        public double CalculateAverageHorizontalDeviationInArcSeconds()
        {
            return CalculateHorizontalDiffInRadians().Select(x => x * 648000 / Math.PI).Average();
        }

        /// <summary>
        /// Odd i gives π − |angle|. Even i gives −|angle|, and the caller adds the first angle and
        /// wraps the sum into [−π, π].
        /// </summary>
        private static double AdjustForRevolution(int i, double currentAngle)
        {
            return ((i % 2) * Math.PI) - Math.Abs(currentAngle);
        }

        public IEnumerable<double> CalculateVerticalDiffInRadians()
        {
            var diffVerticalRadAngles = new List<double>();

            for (int i = 1; i < _measureAngleResults.Count; i++)
            {
                var firstVerticalAngle = _measureAngleResults.First().VerticalAngle;
                var currentVerticalAngle = _measureAngleResults[i].VerticalAngle;

                // Folds face-two zenith angles onto face one: 4.7830 becomes 2π − 4.7830 ≈ 1.5002,
                // so against a first reading of 1.5 the difference is 0.0002.
                var verticalRadAngle1 = Math.Min(2 * Math.PI - firstVerticalAngle, firstVerticalAngle);
                var verticalRadAngle2 = Math.Min(2 * Math.PI - currentVerticalAngle, currentVerticalAngle);

                var vertikalDiff = Math.Abs(verticalRadAngle1 - verticalRadAngle2);

                diffVerticalRadAngles.Add(vertikalDiff);
            }

            return diffVerticalRadAngles;
        }

        public double CalculateAverageVerticalDeviationInArcSeconds()
        {
            return CalculateVerticalDiffInRadians().Select(x => x * 648000 / Math.PI).Average();
        }

        public double CalculateAngleDiffInDegreesFromHorizontalPlane()
        {
            return AdjustAngleBetween0And180Degrees(AcCalculations2D.ConvertToDegrees(_measureAngleResults.First().VerticalAngle));
        }

        private static double AdjustAngleBetween0And180Degrees(double verticalAngle)
        {
            // 90° and 270° are the horizontal zenith directions. For 95° the two differences are 5
            // and −175, so the result is 5; for 268° they are 178 and −2, so the result is 2.
            var diffFromBothZeroPoints = Math.Abs(AcCalculations2D.AdjustAngleToMinus179And180Degrees((verticalAngle - 90)));
            var diffFromBothMaxPoints = Math.Abs(AcCalculations2D.AdjustAngleToMinus179And180Degrees((verticalAngle - 270)));

            return Math.Min(diffFromBothZeroPoints, diffFromBothMaxPoints);
        }
    }
}
