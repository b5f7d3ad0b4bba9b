namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic
{
    /// <summary>
    /// None is value 0 and so the default.
    /// </summary>
    public enum MeasureTypeAdditionalInfo
    {
        /// <summary>
        /// No additional information for the selected measurement type.
        /// </summary>
        None,
        /// <summary>
        /// Additional information for the prism calibration application type.
        /// </summary>
        PrismCalibration,
    }
}
