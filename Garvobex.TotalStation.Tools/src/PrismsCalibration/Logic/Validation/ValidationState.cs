namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    /// <summary>
    /// The ValidationState represent the current state of the validation measure. 
    /// </summary>
    public enum ValidationState
    {
        /// <summary>
        /// Default value of the type, so validation starts at CheckBubble unless set.
        /// </summary>
        CheckBubble,
        ChoosePrism,
        MeasurePrism,
        MeasureFinished
    }
}
