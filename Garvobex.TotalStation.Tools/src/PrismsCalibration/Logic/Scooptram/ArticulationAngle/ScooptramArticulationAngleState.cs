namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle
{
    /// <summary>
    /// The ArticulationAngleState represent the current state of the measure on Scooptram  ArticulationAngle machine. 
    /// </summary>
    public enum ScooptramArticulationAngleState
    {
        /// <summary>
        /// Default value. Each wheel is measured at a back and a front point.
        /// </summary>
        AttachAllTapes,
        CheckTotalStation,
        MeasureBackWheelBack,
        MeasureBackWheelFront,
        MeasureFrontWheelBack,
        MeasureFrontWheelFront,
        Finalize
    }
}
