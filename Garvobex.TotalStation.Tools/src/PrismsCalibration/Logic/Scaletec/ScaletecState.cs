namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    /// <summary>
    /// The ScaletecState represent the current state of the measure on Scaletec machine. 
    /// </summary>
    public enum ScaletecState
    {
        /// <summary>
        /// First member, so a default-initialized ScaletecState is CheckBubble.
        /// </summary>
        CheckBubble,
        RearLaser,
        FrontLaser,
        SideLaser,
        LeftPrism,
        RightPrism,
        MeasureFinished
    }
}
