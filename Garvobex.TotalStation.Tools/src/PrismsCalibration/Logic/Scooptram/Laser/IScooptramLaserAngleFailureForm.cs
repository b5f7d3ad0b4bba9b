namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    /// <summary>
    /// The angle passed to RetryTake is in degrees, unlike the radian diffs of the validation
    /// calculators.
    /// </summary>
    public interface IScooptramLaserAngleFailureForm
    {
        /// <summary>
        /// Show scooptram laser angle failure retry form.
        /// </summary>
        /// <param name="angleDifferenceBetweenWheelAndLaser">The angle difference between wheel and laser in degrees.</param>
        bool RetryTake(double angleDifferenceBetweenWheelAndLaser);
    }
}
