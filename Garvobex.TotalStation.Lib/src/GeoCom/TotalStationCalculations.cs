/*
 * Computes the horizontal angle, vertical angle and slope distance that a point in total station
 * coordinates corresponds to.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Lib.GeoCom {
    public class TotalStationCalculations {
        public static MeasureAngleResult CalculateAnglesBasedOnPoint(AcPoint pointInTotalStationSystem) {
            var measureAngleResult = new MeasureAngleResult {
                SlopeDistance = pointInTotalStationSystem.Length,
                SlopeDistanceIsValid = true,
                HorizontalAngle = -pointInTotalStationSystem.GetAngleInXYplane()
            };
            // The horizontal angle is the negated XY-plane angle, matching the negated easting
            // used for y in MeasurePoint, and is then normalised.
            measureAngleResult.HorizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(measureAngleResult.HorizontalAngle);

            // The vertical angle is π/2 minus the point's vertical angle; for example, a point
            // whose vertical angle is 0 gives π/2.
            measureAngleResult.VerticalAngle = System.Math.PI / 2 - pointInTotalStationSystem.GetVerticalAngle();
            measureAngleResult.VerticalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(measureAngleResult.VerticalAngle);
            return measureAngleResult;
        }
    }
}
