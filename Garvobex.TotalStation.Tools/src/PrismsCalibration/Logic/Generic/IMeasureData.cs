namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    /// <summary>
    /// Interface to use as constraint for the measure data generic parameter,
    /// useful when sharing state handlers between type of measurements.
    /// </summary>
    public interface IMeasureData
    {
        /// <summary>
        /// The state enum value as an int, so shared code can handle any measure type.
        /// </summary>
        int StateNumber { get; }
    }
}
