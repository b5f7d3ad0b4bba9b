namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    /// <summary>
    /// The LaserState represent the current state of the measure on Scooptram Laser machine. 
    /// </summary>
    public enum ScooptramLaserState
    {
        /// <summary>
        /// Default value. Wheel states are declared before laser states, each back then front.
        /// </summary>
        AttachAllTapes,
        CheckTotalStation,
        MeasureWheelBack,
        MeasureWheelFront,
        MeasureLaserBack,
        MeasureLaserFront,
        Finished
    }
}
