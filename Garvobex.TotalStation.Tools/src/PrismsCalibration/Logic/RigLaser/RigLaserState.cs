namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    /// <summary>
    /// The RigLaserState represent the current state of the measure on the rig laser. 
    /// </summary>
    public enum RigLaserState
    {
        /// <summary>
        /// Default value of the enum, so an unset state reads as CheckBubble.
        /// </summary>
        CheckBubble,
        LeftConsole,
        RightConsole,
        Laser,
        FindingPoint,
        AdjustLaserOnRig,
        MeasureFinished
    }
}
