/*
 * Predicts where the total station should search for the boom and feed prisms at the current grid
 * position of a deflection series, using earlier measurements from the same series. Each public
 * method picks a reference point: the stored first point itself at (0,0), the previous boom row's
 * first point when a new row starts, or the previous feed point otherwise. Where a shift applies,
 * the reference is moved by the rig distance step along the horizontal direction from the first
 * boom prism to the first feed prism. The result gives center angles and a search range sized by
 * distance.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Deflection.Model;
using System;
using static Atlas.Common.AcMath.AcCalculations2D;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class PositionCalculations
    {
        private readonly MeasureData _measureData;

        public PositionCalculations(MeasureData measureData)
        {
            _measureData = measureData;
        }

        /// <summary>
        /// Centers the window on the boom prism. The boom reference is moved along the direction
        /// vector only when a new boom row starts; within a row, the previous feed point's boom
        /// angles and distance are reused unchanged.
        /// </summary>
        public SearchWindow CalculateBoomPrismSearchWindow()
        {
            var searchWindow = new SearchWindow();
            // Placeholder only; each of the three branches below assigns the real distance before
            // the range is set.
            var distanceToPoint = double.MinValue;

            // At the first grid point the stored (0,0) boom measurement is used as is, so it must
            // already hold angles and a position.
            if (_measureData.CurrentBoomIndex == 0 && _measureData.CurrentFeedIndex == 0)
            {
                var boomData = _measureData.CurrentSeries.Measures[0][0].BoomData;
                searchWindow.CenterHorizontalAngle = boomData.Angles.HorizontalAngle;
                searchWindow.CenterVerticalAngle = boomData.Angles.VerticalAngle;
                distanceToPoint = boomData.Position.Length;
            }
            else if (_measureData.CurrentFeedIndex == 0)
            {
                // A new boom row starts, so the reference is the first point of the previous row;
                // this requires CurrentBoomIndex to be at least 1 here.
                var movementVector = CalculateMovementDirectionVector();
                var measurementDataReference = _measureData.CurrentSeries.Measures[_measureData.CurrentBoomIndex - 1][0].BoomData;

                // Step is the difference between consecutive boom distances: with 0, 0.625, 1.25,
                // moving to boom index 2 gives 1.25 - 0.625 = 0.625 along the direction vector.
                double distanceFromRefToCurrent = _measureData.MeasureInfo.RigDistances.BoomDistances[_measureData.CurrentBoomIndex] - _measureData.MeasureInfo.RigDistances.BoomDistances[_measureData.CurrentBoomIndex - 1];
                var currentPoint = measurementDataReference.Position + movementVector.NormalizeToLength(distanceFromRefToCurrent);
                distanceToPoint = currentPoint.Length;

                // The change in XY-plane angle is subtracted from the reference horizontal angle,
                // so a larger XY-plane angle gives a smaller instrument angle; the vertical angle
                // is copied without adjustment.
                double angleDiff = measurementDataReference.Position.GetAngleInXYplane() - currentPoint.GetAngleInXYplane();
                searchWindow.CenterHorizontalAngle = measurementDataReference.Angles.HorizontalAngle + angleDiff;
                // The sum can leave the normal range near zero or a full turn, so it is passed
                // through the range-adjusting helper.
                searchWindow.CenterHorizontalAngle = AdjustAngleToZeroAnd359Radians(searchWindow.CenterHorizontalAngle);
                searchWindow.CenterVerticalAngle = measurementDataReference.Angles.VerticalAngle;
            }
            else
            {
                var referenceValues = _measureData.CurrentSeries.Measures[_measureData.CurrentBoomIndex][_measureData.CurrentFeedIndex - 1].BoomData;
                searchWindow.CenterHorizontalAngle = referenceValues.Angles.HorizontalAngle;
                searchWindow.CenterVerticalAngle = referenceValues.Angles.VerticalAngle;
                distanceToPoint = referenceValues.Position.Length;
            }
            SetSearchWindowRange(searchWindow, distanceToPoint);
            return searchWindow;
        }

        /// <summary>
        /// Uses the same three cases as the boom window, but on feed prism data, and within a boom
        /// row the feed reference is also shifted by the feed distance step.
        /// </summary>
        public SearchWindow CalculateFeedPrismSearchWindow()
        {
            var searchWindow = new SearchWindow();
            // Computed before branching, so the (0,0) boom and feed positions are read even at the
            // first grid point, where the vector is not used.
            var movementVector = CalculateMovementDirectionVector();
            var distanceToPoint = double.MinValue;

            if (_measureData.CurrentBoomIndex == 0 && _measureData.CurrentFeedIndex == 0)
            {
                var feedData = _measureData.CurrentSeries.Measures[0][0].FeedData;

                searchWindow.CenterHorizontalAngle = feedData.Angles.HorizontalAngle;
                searchWindow.CenterVerticalAngle = feedData.Angles.VerticalAngle;
                distanceToPoint = feedData.Position.Length;
            }
            else if (_measureData.CurrentFeedIndex == 0)
            {
                var measurementDataReference = _measureData.CurrentSeries.Measures[_measureData.CurrentBoomIndex - 1][0].FeedData;

                double distanceFromRefToCurrent = _measureData.MeasureInfo.RigDistances.BoomDistances[_measureData.CurrentBoomIndex] - _measureData.MeasureInfo.RigDistances.BoomDistances[_measureData.CurrentBoomIndex - 1];
                var currentPoint = measurementDataReference.Position + movementVector.NormalizeToLength(distanceFromRefToCurrent);
                distanceToPoint = currentPoint.Length;

                double angleDiff = measurementDataReference.Position.GetAngleInXYplane() - currentPoint.GetAngleInXYplane();
                searchWindow.CenterHorizontalAngle = measurementDataReference.Angles.HorizontalAngle + angleDiff;
                searchWindow.CenterHorizontalAngle = AdjustAngleToZeroAnd359Radians(searchWindow.CenterHorizontalAngle);
                searchWindow.CenterVerticalAngle = measurementDataReference.Angles.VerticalAngle;
            }
            else
            {
                var measurementDataReference = _measureData.CurrentSeries.Measures[_measureData.CurrentBoomIndex][_measureData.CurrentFeedIndex - 1].FeedData;
                // Feed step between consecutive feed distances: 0.450 to 0.900 gives 0.45, applied
                // along the same direction vector as boom steps.
                double distanceFromRefToCurrent = _measureData.MeasureInfo.RigDistances.FeedDistances[_measureData.CurrentFeedIndex] - _measureData.MeasureInfo.RigDistances.FeedDistances[_measureData.CurrentFeedIndex - 1];
                var movementVectorNormalized = movementVector.NormalizeToLength(distanceFromRefToCurrent);
                var currentPoint = measurementDataReference.Position + movementVectorNormalized;
                distanceToPoint = currentPoint.Length;

                double angleDiff =  measurementDataReference.Position.GetAngleInXYplane() - currentPoint.GetAngleInXYplane();
                searchWindow.CenterHorizontalAngle = measurementDataReference.Angles.HorizontalAngle + angleDiff;
                searchWindow.CenterHorizontalAngle = AdjustAngleToZeroAnd359Radians(searchWindow.CenterHorizontalAngle);
                searchWindow.CenterVerticalAngle = measurementDataReference.Angles.VerticalAngle;
            }
            SetSearchWindowRange(searchWindow, distanceToPoint);
            return searchWindow;
        }

        /// <summary>
        /// Converts fixed linear window sizes into angles in radians via atan(size / distance). At
        /// a distance of 10 this gives about 0.0798 horizontally and 0.0997 vertically, so nearer
        /// prisms get wider angular windows.
        /// </summary>
        private void SetSearchWindowRange(SearchWindow searchWindow, double distanceToPoint)
        {
            double horizontalWindow = 0.8;
            double verticalWindow   = 1.0;

            searchWindow.HorizontalRange = Math.Atan(horizontalWindow / distanceToPoint);
            searchWindow.VerticalRange   = Math.Atan(verticalWindow   / distanceToPoint);
        }

        /// <summary>
        /// Takes the direction of travel from the first grid point, from boom prism to feed prism,
        /// projected onto the horizontal plane by zeroing Z before subtracting.
        /// </summary>
        private AcPoint CalculateMovementDirectionVector()
        {
            AcPoint point1 = _measureData.CurrentSeries.Measures[0][0].BoomData.Position;
            AcPoint point2 = _measureData.CurrentSeries.Measures[0][0].FeedData.Position;

            point1.Z = 0;
            point2.Z = 0;

            var movementVector = point2 - point1;
            return movementVector;
        }
    }
}
