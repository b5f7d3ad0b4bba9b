namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer
{
    /// <summary>
    /// The Scooptram Odometer State represent the current state of the measure on Scooptram machine. 
    /// </summary>
    public enum ScooptramOdometerState
    {
        /// <summary>
        /// Default value. The start and end readings bracket the measured odometer distance.
        /// </summary>
        AttachTape,
        CheckTotalStation,
        MeasureOdometerStart,
        MeasureOdometerEnd,
        Finalize
    }
}
