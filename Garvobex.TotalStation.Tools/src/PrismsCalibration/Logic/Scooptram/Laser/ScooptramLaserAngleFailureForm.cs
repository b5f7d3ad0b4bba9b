/*
 * Shows a yes/no warning when the measured laser angle is out of tolerance, telling the user which
 * way and by how much to turn the laser. It returns whether they want to measure again.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Windows;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    public class ScooptramLaserAngleFailureForm : IScooptramLaserAngleFailureForm
    {
        public bool RetryTake(double angleDifferenceBetweenWheelAndLaser)
        {
            // Only the magnitude is shown, with two decimals; the sign instead picks the direction
            // text below. Example: -0.734 shows "0.73" with the counterclockwise message.
            var angleDifference = $"{Math.Abs(angleDifferenceBetweenWheelAndLaser):0.00}";
            // The 0.5 here is a separate literal equal to MaximumLaserAngleOffsetInDegrees in
            // ScooptramLaserStateHandler, so changing one does not change the other.
            var offset = $"{0.5:0.0}";

            // A negative difference selects the counterclockwise text, and zero or positive
            // selects clockwise. Only a Yes answer returns true.
            return MessageBox.Show(
                       angleDifferenceBetweenWheelAndLaser < 0
                           ? string.Format(Resources.THE_LASER_IS_ROTATED_MORE_THAN_THE_ALLOWED_OFFSET_OF__OFFSET__DEGREES_ADJUST_THE_LASER__ANGLE__DEGREES_COUNTERCLOCKWISE_DO_YOU_WANT_TO_MEASURE_AGAIN,
                               offset, angleDifference)
                           : string.Format(Resources.THE_LASER_IS_ROTATED_MORE_THAN_THE_ALLOWED_OFFSET_OF__OFFSET__DEGREES_ADJUST_THE_LASER__ANGLE__DEGREES_CLOCKWISE_DO_YOU_WANT_TO_MEASURE_AGAIN,
                               offset, angleDifference),
                       Resources.INVALID_ANGLE,
                       MessageBoxButton.YesNo,
                       MessageBoxImage.Warning) ==
                   MessageBoxResult.Yes;
        }
    }
}
